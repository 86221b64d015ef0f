/*
 * Activity row. UserAwardForm copies Id and GroupId into its award query and shows ActivityName as
 * its title.
 */
using System;

namespace AwardCertificateWinForm.Model
{
    /// <summary>
    /// 活动
    /// </summary>
    public class ActivityDatum
    {
        public int Id { get; set; }

        public string ActivityName { get; set; }

        public int GroupId { get; set; }

        public string GroupName { get; set; }

        public DateTime BeginDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
