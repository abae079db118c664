namespace GameProtocol
{
    /// <summary>
    /// 时时彩大厅内部的请求协议
    /// </summary>
    public class LotteryProtocol
    {
        /// <summary>
        /// 请求进入房间
        /// </summary>
        public const int ENTER_CREQ = 0;

        /// <summary>
        /// 服务器响应进入房间请求
        /// </summary>
        public const int ENTER_SRES = 1;

        /// <summary>
        /// 服务器广播其他玩家角色
        /// </summary>
        public const int ENTER_EXBRO = 2;

        /// <summary>
        /// 请求退出
        /// </summary>
        public const int LEAVE_CREQ = 3;

        /// <summary>
        /// 服务器响应退出
        /// </summary>
        public const int LEAVE_SRES = 4;

        /// <summary>
        /// 聊天
        /// </summary>
        public const int TALK_SRES = 10;

        /// <summary>
        /// 发送聊天
        /// </summary>
        public const int TALK_CREQ = 11;

        /// <summary>
        /// 服务器广播聊天
        /// </summary>
        public const int TALK_BRO = 12;

        /// <summary>
        /// 发送烟花
        /// </summary>
        public const int TALK_FIREWORKS_CREQ = 13;

        /// <summary>
        /// 服务器广播烟花
        /// </summary>
        public const int TALK_FIREWORKS_BRO = 14;
        /// <summary>
        /// 请求购买彩票（投注，下注）
        /// </summary>
        public const int BUYLOTTERY_CREQ = 15;
        /// <summary>
        /// 响应购买彩票（投注，下注）
        /// </summary>
        public const int BUYLOTTERY_SRES = 16;

        /// <summary>
        /// 广播玩家购买彩票
        /// </summary>
        public const int BUYLOTTERY_BRO = 17;
        /// <summary>
        /// 返回开奖结果广播
        /// </summary>
        public const int LOTTERY_BRO = 18;
        /// <summary>
        /// 响应开奖结果
        /// </summary>
        public const int LOTTERY_SRES = 19;

        /// <summary>
        /// 请求时时彩代币
        /// </summary>
        public const int LOTTERY_COIN_CREQ = 25;
        /// <summary>
        /// 响应时时彩代币
        /// </summary>
        public const int LOTTERY_COIN_SRES = 26;
        /// <summary>
        /// 请求时时彩计时器
        /// </summary>
        public const int LOTTERY_TIME_CREQ = 30;
        /// <summary>
        /// 响应时时彩计时器
        /// </summary>
        public const int LOTTERY_TIME_SRES = 31;
        /// <summary>
        /// 请求时时彩结果
        /// </summary>
        public const int LOTTERY_RESULTS_CREQ = 35;
        /// <summary>
        /// 响应时时彩结果
        /// </summary>
        public const int LOTTERY_RESULTS_SRES = 36;
    }
}
