namespace GameProtocol
{
    /// <summary>
    /// Codes for the horn module under Protocol.TYPE_HORN, where only a broadcast is defined.
    /// </summary>
    public class HornProtocol
    {
        
        /// <summary>
        /// 喇叭内容广播
        /// 向客户端发送喇叭内容信息
        /// </summary>
        public const int Horn_BRO = 0;
    }
}
