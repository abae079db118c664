namespace GameProtocol
{
    /// <summary>
    /// Codes for the duel module, used under Protocol.TYPE_BATTLEGAME. Enter, bet, continue and
    /// exit sit in separate ranges, so each group has room for new codes without renumbering.
    /// </summary>
    public class BattleProtocol
    {
        
        /// <summary>
        /// 进入对战游戏请求协议
        /// </summary>
        public const int BATTLE_ENTER_CREQ = 0;
        /// <summary>
        /// 进入对战游戏响应协议
        /// </summary>
        public const int BATTLE_ENTER_SRES = 1;


        /// <summary>
        /// 对战下注请求协议
        /// </summary>
        public const int BATTLE_BET_CREQ = 11;
        /// <summary>
        /// 对战下注响应协议
        /// </summary>
        public const int BATTLE_BET_SRES = 12;
        /// <summary>
        /// 对战下注广播协议
        /// </summary>
        public const int BATTLE_BET_RESULT = 13;
        /// <summary>
        /// 继续下注请求
        /// </summary>
        public const int BATTLE_BET_CONTINUE_CREQ = 31;
        /// <summary>
        /// 继续下注响应
        /// </summary>
        public const int BATTLE_BET_CONTINUE_SRES = 32;


        /// <summary>
        /// 退出对战游戏请求协议
        /// </summary>
        public const int BATTLE_EXIT_CREQ = 21;
        /// <summary>
        /// 退出对战游戏响应协议
        /// </summary>
        public const int BATTLE_EXIT_SRES = 22;
        /// <summary>
        /// 其他玩家退出对战游戏广播协议
        /// </summary>
        public const int BATTLE_EXIT_OTHE_SRESR = 23;

    }
}
