/*
 * Serializable bet count and coin amount pair whose empty constructor leaves both at 0.
 */
using System;

namespace GameProtocol.dto
{
    [Serializable]
    public class BetObjectDTO
    {
        public int BetNum;

        public int BetCoin;

        public BetObjectDTO()
        {

        }
        public BetObjectDTO(int betnum,int betcoin)
        {
            BetNum = betnum;
            BetCoin = betcoin;
        }
    }
}
