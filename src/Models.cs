using System;
using System.Net;

namespace AwardCertificateWinForm
{
    /// <summary>
    /// basic is the first member, so it is the value of an unassigned field.
    /// </summary>
    enum HttpReqType
    {
        /// <summary>
        /// GET
        /// </summary>
        basic,
        /// <summary>
        /// Json
        /// </summary>
        Json,
        /// <summary>
        /// 图片
        /// </summary>
        image,
        /// <summary>
        /// 以FORM表单方式POST文件
        /// </summary>
        File,
        /// <summary>
        /// HTML文档格式
        /// </summary>
        Html,
        /// <summary>
        /// XML格式
        /// </summary>
        XML,
    }

    enum AnalogType
    {
        /// <summary>
        /// 无 is pinned to 0 as the default; PC, 手机 and 微信 follow as 1, 2 and 3.
        /// </summary>
        无 = 0,
        PC,
        手机,
        微信,
    }

    public delegate string GetImgExtension(Uri uri, WebResponse response);

    public delegate string GetSaveFileName(Uri uri, string savePath, string extension);
}
