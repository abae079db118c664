/*
 * Serializable pair of account and password strings, both null until assigned.
 */
using System;

namespace GameProtocol.dto
{
    [Serializable]
    public class AccountInfoDTO
    {
        public string account;
        // 账号

        public string password;
        // 密码
    }
}
