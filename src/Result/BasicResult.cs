/*
 * Response envelope holding errorcode, errmsg and a typed data payload. For paged queries, count
 * gives the rows across all pages and list gives one page.
 */
namespace AwardCertificateWinForm.Result
{
    /// <summary>
    /// 接口返回结果,errorcode为0表示成功
    /// </summary>
    class BasicResult
    {
        public int errorcode { get; set; }

        public string errmsg { get; set; }
    }

    class BasicResult<T> : BasicResult
    {
        public T data { get; set; }
    }

    /// <summary>
    /// 分页数据,count为所有页的总条数
    /// </summary>
    class BasicResultByPaging<T>
    {
        public long count { get; set; }

        public T[] list { get; set; }
    }
}
