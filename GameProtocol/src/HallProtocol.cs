namespace GameProtocol
{
    /// <summary>
    /// 大厅内部的请求协议
    /// </summary>
    public class HallProtocol
    {
        /// <summary>
        /// 请求进入房间
        /// </summary>
        public const int ENTER_CREQ = 0;

        /// <summary>
        /// 响应请求进入房间
        /// </summary>
        public const int ENTER_SRES = 1;

        /// <summary>
        /// 请求退出房间
        /// </summary>
        public const int LEAVE_CREQ = 2;

        /// <summary>
        /// 响应退出房间
        /// </summary>
        public const int LEAVE_SRES = 3;

        /// <summary>
        /// 签到请求协议
        /// </summary>
        public const int SIGNIN_CREQ = 5;

        /// <summary>
        /// 签到响应协议
        /// </summary>
        public const int SIGNIN_SRES = 6;

        /// <summary>
        /// 服务器广播在线人数
        /// </summary>
        public const int ONLINE_BRO = 10;

        /// <summary>
        /// 请求幸运抽奖
        /// </summary>
        public const int LUCKYDRAW_CREQ = 15;

        /// <summary>
        /// 响应幸运抽奖
        /// </summary>
        public const int LUCKYDRAW_SRES = 16;

        /// <summary>
        /// 破产补助请求协议
        /// </summary>
        public const int RELIEF_CREQ = 20;
        /// <summary>
        /// 破产补助响应协议
        /// </summary>
        public const int RELIEF_SRES = 21;

        /// <summary>
        /// 玩家修改头像请求协议
        /// </summary>
        public const int HEAD_CREQ = 25;
        /// <summary>
        /// 玩家修改头像响应协议
        /// </summary>
        public const int HEAD_SRES = 26;


        /// <summary>
        /// 请求进入大厅
        /// </summary>
        public const int ENTER_ALL_CREQ = 0;
        /// <summary>
        /// 响应请求进入大厅
        /// </summary>
        public const int ENTER_ALL_SRES = 1;
        /// <summary>
        /// 请求个人信息
        /// </summary>
        public const int ENTER_SINGLE_CREQ = 10;
        /// <summary>
        /// 响应请求个人信息
        /// </summary>
        public const int ENTER_SINGLE_SRES = 11;
        /// <summary>
        /// 请求升级数据
        /// </summary>
        public const int LEVEL_SINGLE_CREQ = 20;
        /// <summary>
        /// 响应请求升级数据
        /// </summary>
        public const int LEVEL_SINGLE_SRES = 21;
        /// <summary>
        /// 发起对战邀请
        /// </summary>
        public const int BATTLE_CREQ = 31;
        /// <summary>
        /// 发送对战邀请
        /// </summary>
        public const int BATTLE_CONFIRM_SRES = 32;
        /// <summary>
        /// 发送对战邀请失败
        /// </summary>
        public const int BATTLE_ESRES = 33;
        /// <summary>
        /// 确认接受对战邀请
        /// </summary>
        public const int BATTLE_CONFIRM_CREQ = 34;
        /// <summary>
        /// 两个玩家开始游戏
        /// </summary>
        public const int BATTLE_GAMESTART_SRES = 34;
    }
}
