/*
 * Shared static settings: product model, firmware version, configuration tool version label and
 * language tag.
 */
namespace MODBUS
{
    public class Common
    {
        public static string gsProductModel = null;
        public static string gsProductFirmwareVersion = null;
        public static string gsConfigureToolVerion = "V3.4";
        public static string Language = "zh-CN";

    }

}
