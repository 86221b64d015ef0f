/*
 * Downloads a PDF from an address and saves it as name.pdf in a PdfFile folder beside the program.
 */
using System;
using System.IO;

namespace AwardCertificateWinForm.Helper
{
    static class FileHelper
    {
        /// <summary>
        /// 下载PDF到程序目录的PdfFile文件夹
        /// </summary>
        /// <param name="uri">PDF地址</param>
        /// <param name="name">文件名</param>
        /// <param name="localPath">本地路径</param>
        public static bool DownPdfFile(string uri, string name, out string localPath)
        {
            localPath = null;
            var res = HttpHelper.GetStream(uri);
            // On a failed request it returns false, leaves localPath null and writes nothing.
            if (res.Error != null)
            {
                return false;
            }

            var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PdfFile");
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(dir);
            localPath = Path.Combine(dir, name + ".pdf");
            res.SaveStream(localPath);
            return true;
        }
    }
}
