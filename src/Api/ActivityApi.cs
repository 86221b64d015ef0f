/*
 * Requests one page of activities from api/activity/query through the base class's SubmitLoginApi,
 * returning the rows, the total count and a message.
 */
using AwardCertificateWinForm.Model;

namespace AwardCertificateWinForm.Api
{
    class ActivityApi : ApiHelper
    {
        /// <summary>
        /// 分页查询活动
        /// </summary>
        public static bool QueryActivity(int index, int size, out ActivityDatum[] datas, out long count, out string msg)
        {
            return SubmitLoginApi(GetApiUri("api/activity/query"), new BasicPage() { Index = index, Size = size }, out datas, out count, out msg);
        }
    }
}
