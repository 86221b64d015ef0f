/*
 * Posts the account and password to api/login through the base class's SubmitApi, returning the
 * accredit ID or an error message.
 */
namespace AwardCertificateWinForm.Api
{
    class LoginApi : ApiHelper
    {
        /// <summary>
        /// 登录,成功时返回授权ID
        /// </summary>
        public static bool Login(string account, string password, out string accreditId, out string msg)
        {
            return SubmitApi(GetApiUri("api/login"), new { Account = account, Password = password }, out accreditId, out msg);
        }
    }
}
