using System;

namespace AwardCertificateWinForm.Helper
{
    static class Tools
    {
        /// <summary>
        /// 在地址后追加查询参数
        /// </summary>
        /// <param name="uri">地址</param>
        /// <param name="query">参数,如 a=1</param>
        public static Uri GetJumpUri(Uri uri, string query)
        {
            return new Uri(uri.AbsoluteUri + (string.IsNullOrEmpty(uri.Query) ? "?" : "&") + query);
        }
    }
}
