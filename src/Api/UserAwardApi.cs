/*
 * Wraps the award endpoints: a paged award query and a lookup of one award's PDF address, both
 * sent through SubmitLoginApi.
 */
using AwardCertificateWinForm.Model;
using System;

namespace AwardCertificateWinForm.Api
{
    class UserAwardApi : ApiHelper
    {
        /// <summary>
        /// 分页查询奖状
        /// </summary>
        public static bool QueryAward(QueryAward query, BasicPage page, out UserAwardData[] datas, out long count, out string msg)
        {
            // Filter and paging fields are flattened into one anonymous object and sent as a
            // single body.
            var post = new { query.ActivityId, query.GroupId, query.AuthorName, query.OrganizationId, page.Index, page.Size };
            return SubmitLoginApi(GetApiUri("api/award/query"), post, out datas, out count, out msg);
        }

        /// <summary>
        /// 奖状PDF的地址
        /// </summary>
        public static bool GetPdfFileUri(Guid id, out string uri, out string error)
        {
            // The "N" format writes the Guid as 32 hex digits without hyphens.
            return SubmitLoginApi(GetApiUri("api/award/pdf?id=" + id.ToString("N")), out uri, out error);
        }
    }
}
