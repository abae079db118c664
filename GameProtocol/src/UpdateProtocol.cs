namespace GameProtocol
{
    /// <summary>
    /// Codes for the version-update module under Protocol.TYPE_UPDATE.
    /// </summary>
    public class UpdateProtocol
    {
        /// <summary>
        // 请求游戏版本信息
        /// </summary>
        public const int UPDATEDATA_CREQ = 0;

        /// <summary>
        // 响应游戏版本信息
        /// </summary>
        public const int UPDATEDATA_SRES = 1;
    }
}
