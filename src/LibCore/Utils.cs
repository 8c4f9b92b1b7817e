/*
 * Printer series and cloud device type enums, plus static properties that the cloud windows share
 * for the life of the process.
 */
using System.Collections.Generic;
using Vellevia.LibCore.CloudModels;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 打印机系列，数值与 CloudHomePage.GetModelFile 中的设备类型对应
    /// </summary>
    public enum PrinterSeries
    {
        XS70 = 0,
        MK20 = 1,
        LS50 = 2,
        ES70 = 3,
        /// <summary>
        /// Values skip 4, so only the first four members have the same number as the DeviceType
        /// member of the same name; the last two are one higher here.
        /// </summary>
        XS45 = 5,
        XS71 = 6
    }

    /// <summary>
    /// 云服务中的设备类型
    /// </summary>
    public enum DeviceType
    {
        XS70,
        MK20,
        LS50,
        ES70,
        XS45,
        XS71
    }

    /// <summary>
    /// 云服务各窗体共享的数据
    /// </summary>
    public static class ShareMemery
    {
        public static string ID { get; set; }
        public static string Tel { get; set; }
        /// <summary>
        /// 当前显示的分类：1文件，2 Excel，3图片，4模板
        /// </summary>
        public static int Number { get; set; }
        /// <summary>
        /// Initialized empty, so readers see null only if a writer assigns it.
        /// </summary>
        public static List<PersonalTemplate> Files { get; set; } = new List<PersonalTemplate>();
        public static List<PersonalTemplate> Templates { get; set; } = new List<PersonalTemplate>();
        public static List<string> ImageUrls { get; set; } = new List<string>();
        public static List<string> ExcelUrls { get; set; } = new List<string>();
    }
}
