/*
 * Serializable sign-in entry holding a day number, a signed-in flag and a coin reward.
 */
using System;

namespace GameProtocol.dto
{
    /// <summary>
    /// 签到物品数据
    /// </summary>
    [Serializable]
    public class SignInDTO
    {
        public byte SignInDay;
        public bool bSignIn = false;
        public int Coin = 0;
        
        public SignInDTO(){}

        /// <summary>
        /// Replaces the false and 0 initializer values, which the empty constructor keeps.
        /// </summary>
        public SignInDTO(byte signInDay, bool bsignIn, int coin)
        {
            SignInDay = signInDay;
            bSignIn = bsignIn;
            Coin = coin;
        }

    }
}
