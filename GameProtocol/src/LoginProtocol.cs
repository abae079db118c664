namespace GameProtocol
{
    /// <summary>
    /// Codes for the login module under Protocol.TYPE_LOGIN. One request serves both login and
    /// registration.
    /// </summary>
    public class LoginProtocol
    {
        /// <summary>
        /// 登录、注册请求
        /// </summary>
        public const int LOGIN_CREQ = 0;
        /// <summary>
        /// 登录、注册响应
        /// </summary>
        public const int LOGIN_SRES = 1;
    }
}
