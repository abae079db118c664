namespace GameProtocol
{
    /// <summary>
    /// Module type bytes that pick the per-module code class. Codes only have to be unique inside
    /// one module, so a value here must never be reused for another module.
    /// </summary>
    public class Protocol
    {
        /// <summary>
        /// 登录模块类型
        /// </summary>
        public const byte TYPE_LOGIN = 0;

        /// <summary>
        /// 基础*********
        /// 角色模块类型
        /// </summary>
        public const byte TYPE_USER = 1;

        /// <summary>
        /// 大厅模块类型
        /// </summary>
        public const byte TYPE_HALL = 2;

        /// <summary>
        /// 时时彩模块类型
        /// </summary>
        public const byte TYPE_LOTTERY = 3;

        /// <summary>
        /// 对战模块类型
        /// </summary>
        public const byte TYPE_BATTLEGAME = 4;

        /// <summary>
        /// 喇叭模块类型
        /// </summary>
        public const byte TYPE_HORN = 5;

        /// <summary>
        /// 版本更新模块类型
        /// </summary>
        public const byte TYPE_UPDATE = 6;
    }
}
