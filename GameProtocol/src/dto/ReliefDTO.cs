/*
 * Serializable relief reply: whether relief is granted, the coin amount and today's relief count.
 */
using System;

namespace GameProtocol.dto
{
    [Serializable]
    public class ReliefDTO
    {
        /// <summary>
        /// 是否发放补助
        /// </summary>
        public bool IsCanGet;

        /// <summary>
        /// 补助代币数量
        /// </summary>
        public int Coin;

        /// <summary>
        /// 今日补助次数
        /// </summary>
        public byte ReliefCount;

        public ReliefDTO()
        {

        }

        /// <summary>
        /// reliefCount is a byte, so the count passed in must fit 0 to 255.
        /// </summary>
        public ReliefDTO(bool isCanGet, int coin, byte reliefCount)
        {
            IsCanGet = isCanGet;
            Coin = coin;
            ReliefCount = reliefCount;
        }
    }
}
