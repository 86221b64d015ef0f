/*
 * Award row. The award grid binds AwardNum, AuthorName, OrganizationName and AwardName to its
 * columns by property name.
 */
using System;

namespace AwardCertificateWinForm.Model
{
    /// <summary>
    /// 奖状
    /// </summary>
    public class UserAwardData
    {
        public Guid Id { get; set; }

        public string AwardNum { get; set; }

        public string AuthorName { get; set; }

        public string OrganizationName { get; set; }

        public string AwardName { get; set; }
    }
}
