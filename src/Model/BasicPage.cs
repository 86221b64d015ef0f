/*
 * Page request. DataGridView computes Index from the rows it has already loaded.
 */
namespace AwardCertificateWinForm.Model
{
    /// <summary>
    /// 分页,Index从1开始
    /// </summary>
    public class BasicPage
    {
        public int Index { get; set; }

        public int Size { get; set; }
    }
}
