/*
 * Serializable total of bet count and bet coins, with no parameterless constructor, so both values
 * must be given when it is created.
 */
using System;

namespace GameProtocol.dto
{
    /// <summary>
    /// 汇总5个区域下注总数及金币总额
    /// </summary>
    [Serializable]
    public class BetAllCountDTO
    {
        public int BetNum;

        public int BetCoin;

        public BetAllCountDTO(int betnum,int betcoin)
        {
            BetNum = betnum;
            BetCoin = betcoin;
        }
    }
}
