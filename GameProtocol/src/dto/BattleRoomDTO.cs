/*
 * Serializable per-player battle room entry: name, coin count, banker flag and bet choice.
 */
using System;

namespace GameProtocol.dto
{
    [Serializable]
    public class BattleRoomDTO
    {
        /// <summary>
        /// 玩家姓名
        /// </summary>
        public string UserName;
        /// <summary>
        /// 金币数量
        /// </summary>
        public int Coin;
        /// <summary>
        /// 是否为庄
        /// </summary>
        public bool IsBanker;
        /// <summary>
        /// 下注的类型（0猜大，1猜小）
        /// </summary>
        public int BetType;

        public BattleRoomDTO()
        {

        }

        /// <summary>
        /// betType defaults to -1, which is neither 0 (big) nor 1 (small), whereas the
        /// parameterless constructor leaves BetType at 0, the big choice.
        /// </summary>
        public BattleRoomDTO(string name, int coin, bool isBanker, int betType = -1)
        {
            UserName = name;
            Coin = coin;
            IsBanker = isBanker;
            BetType = betType;
        }
    }
}
