/*
 * Award filters posted by UserAwardApi.QueryAward. UserAwardForm sets AuthorName from its search
 * box.
 */
namespace AwardCertificateWinForm.Model
{
    /// <summary>
    /// 奖状查询条件
    /// </summary>
    public class QueryAward
    {
        public int ActivityId { get; set; }

        public int GroupId { get; set; }

        public string AuthorName { get; set; }

        public int OrganizationId { get; set; }
    }
}
