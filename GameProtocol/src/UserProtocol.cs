namespace GameProtocol
{
    /// <summary>
    /// Codes for the character module under Protocol.TYPE_USER. Requests take even values and the
    /// matching responses take the next odd value.
    /// </summary>
    public class UserProtocol
    {
        /// <summary>
        /// 请求角色信息
        /// </summary>
        public const int INFO_CREQ = 0;

        /// <summary>
        /// 响应角色信息
        /// </summary>
        public const int INFO_SRES = 1;

        /// <summary>
        /// 创建角色信息请求协议
        /// </summary>
        public const int CREATE_CREQ = 2;

        /// <summary>
        /// 创建角色信息响应协议
        /// </summary>
        public const int CREATE_SRES = 3;


        /// <summary>
        /// 角色上线，服务器广播其他玩家角色
        /// </summary>
        public const int ONLINE_CREQ = 4;

        /// <summary>
        /// 服务器广播在线角色信息
        /// </summary>
        public const int ONLINE_SRES = 5;
    }
}
