/*
 * Serializable lucky draw reply: success flag, message code, draws used so far and the player's
 * coin total.
 */
using System;

namespace GameProtocol.dto
{
    [Serializable]
    public class LuckyDrawDTO
    {
        /// <summary>
        /// 幸运抽奖后返回的结果是否抽奖成功
        /// </summary>
        public bool IsSucces;

        /// <summary>
        /// 消息提示结果： 0 表示抽奖成功，1 表示没次数了
        /// </summary>
        public int MsgNum;

        /// <summary>
        /// 已使用幸运抽奖次数
        /// </summary>
        public int LuckyDrawNum;

        /// <summary>
        /// 角色拥有的代币数（局内与局外）
        /// </summary>
        public int Coin;

        public LuckyDrawDTO()
        {

        }

        /// <summary>
        /// Parameter order differs from field order: new LuckyDrawDTO(true, 0, 500, 2) gives Coin
        /// 500 and LuckyDrawNum 2.
        /// </summary>
        public LuckyDrawDTO(bool issucces, int msgNum, int coin,int luckyDrawNum)
        {
            IsSucces = issucces;
            MsgNum = msgNum;
            Coin = coin;
            LuckyDrawNum = luckyDrawNum;
        }
    }
}
