/*
 * Serializable lottery draw outcome: the summed result, a middle/small result, the bet ratio and
 * two integer lists of individual draw results.
 */
using System;
using System.Collections.Generic;

namespace GameProtocol.dto
{
    [Serializable]
    public class LotteryResultDTO
    {
        /// <summary>
        /// 开奖结果总和
        /// </summary>
        public int Result;

        /// <summary>
        /// 中和小结果
        /// </summary>
        public int ResultZHX;

        /// <summary>
        /// 下注倍数
        /// </summary>
        public int BetRatio;

        /// <summary>
        /// 当前结果的ABCDLMR十二个开奖结果
        /// </summary>
        public List<int> LotteryResults = new List<int>();

        /// <summary>
        /// 当前结果总和（中，小）2个开奖结果
        /// </summary>
        public List<int> lotteryResultsZHX = new List<int>();

        /// <summary>
        /// Keeps the field initializers, so both lists start empty rather than null.
        /// </summary>
        public LotteryResultDTO()
        {

        }

        /// <summary>
        /// Assigns the passed lists by reference in place of the empty ones, so a null argument
        /// leaves that list null; the documented twelve and two entry counts are not checked.
        /// </summary>
        public LotteryResultDTO(int result,int resultZHX, int betRatio, List<int> results,List<int> resultsZHX)
        {
            Result = result;
            ResultZHX = resultZHX;
            BetRatio = betRatio;
            LotteryResults = results;
            lotteryResultsZHX = resultsZHX;
        }
    }
}
