/*
 * Callback type taking index and size, returning success, a data array and a count.
 */
namespace AwardCertificateWinForm.Helper
{
    delegate bool _LoadData<T>(int index, int size, out T[] datas, out long count);
}
