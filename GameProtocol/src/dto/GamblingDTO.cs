/*
 * Serializable bet ratio plus two per-area count arrays, sized twelve for ABCD and three for LMR
 * by default.
 */
using System;

namespace GameProtocol.dto
{
    [Serializable]
    public class GamblingDTO
    {

        /// <summary>
        /// 下注倍数
        /// </summary>
        public int BetRatio = 0;
        /// <summary>
        /// 整体区域ABCD
        /// </summary>
        public int[] BetAllCountABCD = new int[12];
        /// <summary>
        /// 整体区域LMR
        /// </summary>
        public int[] BetAllCountLMR = new int[3];

        /// <summary>
        /// Stores the caller's arrays by reference in place of the defaults, so lengths follow the
        /// caller and later edits to those arrays show through.
        /// </summary>
        public GamblingDTO(int betRatio,int[] betABCD,int[] betLMR)
        {
            BetRatio = betRatio;
            BetAllCountABCD = betABCD;
            BetAllCountLMR = betLMR;
        }
    }
}
