/*
 * Plain property classes for the cloud data: call results, customers with their login records,
 * personal templates and files, and the list items and pages built from them. They hold no logic
 * of their own; PaintDataPaging filters and sorts FileMessage lists and returns PageBox pages.
 */
using System;
using System.Collections.Generic;

namespace Vellevia.LibCore.CloudModels
{
    /// <summary>
    /// 云服务接口的返回结果，ResultCode 为 0 表示成功
    /// </summary>
    public class Result
    {
        public int ResultCode { get; set; }
        public object ResultValue { get; set; }
    }

    /// <summary>
    /// 云端用户，同时是本地登录记录 SaveCustomerMessage.json 的一项
    /// </summary>
    public class Customer
    {
        public string ID { get; set; }
        public string Tel { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string IndustryId { get; set; }
        public bool LastLogin { get; set; }
        public int LoginCount { get; set; }
        /// <summary>
        /// One entry per recorded login; LoginCount is a separate field, so nothing here keeps it
        /// equal to the list's length.
        /// </summary>
        public List<LoginRecord> LoginTimes { get; set; }
    }

    public class LoginRecord
    {
        public string LoginTime { get; set; }
    }

    /// <summary>
    /// 个人模板或文件，IsTemplate 区分两者；Content 是模板的工程内容
    /// </summary>
    public class PersonalTemplate
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public bool IsTemplate { get; set; }
        public double Height { get; set; }
        public int MaterialType { get; set; }
        public DateTime CreateTime { get; set; }
        public string ThumbnailUrl { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// 文件列表中显示的一项
    /// </summary>
    public class FileMessage
    {
        public string FileName { get; set; }
        public string FileNameAll { get; set; }
        public string FileSize { get; set; }
        public string FileUrl { get; set; }
        /// <summary>
        /// Text, not a DateTime: PaintDataPaging parses it to sort, and a value it cannot parse
        /// sorts as the earliest time.
        /// </summary>
        public string FileTime { get; set; }
        public string FileModuleID { get; set; }
        public string FileType { get; set; }
        public string FileSpecification { get; set; }
        public string ThumbnailUrl { get; set; }
    }

    /// <summary>
    /// 分页后的一页数据
    /// </summary>
    public class PageBox
    {
        /// <summary>
        /// Starts as an empty list, so a new page never has null Data; PaintDataPaging replaces it
        /// with the page's items.
        /// </summary>
        public List<FileMessage> Data { get; set; } = new List<FileMessage>();
        /// <summary>
        /// Number of items on this page, not the total: PaintDataPaging sets it to Data.Count.
        /// </summary>
        public int PageLength { get; set; }
    }

    public class DelMessage
    {
        public string FileName { get; set; }
    }

    public class UploadFile
    {
        public string FilePath { get; set; }
        public string FileName { get; set; }
    }
}
