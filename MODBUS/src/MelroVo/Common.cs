namespace MelroVo
{
    /// <summary>
    /// Common定义了工具共用的变量和方法
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 当前配置工具版本
        /// </summary>
        public static string gsConfigureToolVerion = "V1.0";
        /// <summary>
        /// Language tag for the tool's interface text; the default is Simplified Chinese.
        /// </summary>
        public static string Language = "zh-CN";
        /// <summary>
        /// 初始化终端模块型号
        /// </summary>
        public static string gsProductModel;
        /// <summary>
        /// 初始化终端固件版本
        /// </summary>
        public static string gsProductFirmwareVersion;
    }
}
