/*
 * Wraps calls to a JSON API whose host comes from the ApiHost app setting. Each helper sends its
 * request through HttpHelper and returns false in two cases: when the transport fails, and when
 * the BasicResult envelope has a nonzero errorcode. On failure it also sets an error message and
 * default outputs. The SubmitLoginApi overloads first append Program.StateManage's accreditId to
 * the URI. They also report a nonzero code to StateManage.AccreditOverdue.
 */
using AwardCertificateWinForm.Helper;
using AwardCertificateWinForm.Result;
using System;
using System.Configuration;

namespace AwardCertificateWinForm.Api
{
    class ApiHelper
    {
        /// <summary>
        /// 服务地址,见App.config
        /// </summary>
        internal static string ApiHost = ConfigurationManager.AppSettings["ApiHost"];

        protected static Uri GetApiUri(string path)
        {
            return new Uri(new Uri(ApiHost), path);
        }

        /// <summary>
        /// Unlike the SubmitLoginApi overloads, this sends no accreditId and does not pass the
        /// error code to StateManage. The post object goes out as JSON, and data is unwrapped from
        /// the envelope.
        /// </summary>
        protected static bool SubmitApi<T, Result>(Uri uri, T post, out Result result, out string error)
        {
            if (!HttpHelper.SubmitJson(uri, post, out BasicResult<Result> mr))
            {
                result = default(Result);
                error = "API请求失败，请稍后重试!";

                return false;
            }

            // The server answered, so its own errmsg is returned instead of the generic failure
            // text.
            if (mr.errorcode != 0)
            {
                result = default(Result);
                error = mr.errmsg;

                return false;
            }

            error = null;
            result = mr.data;

            return true;
        }

        #region 需要授权

        /// <summary>
        /// 处理API数据
        /// </summary>
        /// <param name="uri">资源地址</param>
        /// <param name="error">错误信息</param>
        protected static bool SubmitLoginApi(Uri uri, out string error)
        {
            // Tools.GetJumpUri adds the current accreditId as a query parameter. The uri parameter
            // is reassigned, so the request uses the extended address.
            uri = Tools.GetJumpUri(uri,
                "accreditId=" + Program.StateManage.AccreditId);

            // Issues a GET with no body and reads only the status envelope, with no data.
            if (!HttpHelper.SubmitGetData(uri, out BasicResult mr))
            {
                error = "API请求失败，请稍后重试!";

                return false;
            }

            if (mr.errorcode != 0)
            {
                // Every nonzero code is handed to AccreditOverdue before failing. Which codes
                // matter is decided there.
                Program.StateManage.AccreditOverdue(mr.errorcode);
                error = mr.errmsg;

                return false;
            }

            error = null;

            return true;
        }

        /// <summary>
        /// 处理API数据
        /// </summary>
        /// <param name="uri">资源地址</param>
        /// <param name="result">返回内容</param>
        /// <param name="error">错误信息</param>
        protected static bool SubmitLoginApi<Result>(Uri uri, out Result result, out string error)
        {
            uri = Tools.GetJumpUri(uri,
                "accreditId=" + Program.StateManage.AccreditId);

            // Same GET flow as the first overload, but mr.data is unwrapped into result.
            if (!HttpHelper.SubmitGetData(uri, out BasicResult<Result> mr))
            {
                error = "API请求失败，请稍后重试!";
                result = default(Result);

                return false;
            }

            if (mr.errorcode != 0)
            {
                Program.StateManage.AccreditOverdue(mr.errorcode);
                result = default(Result);
                error = mr.errmsg;

                return false;
            }

            result = mr.data;
            error = null;

            return true;
        }

        /// <summary>
        /// 处理API数据
        /// </summary>
        /// <param name="uri">资源地址</param>
        /// <param name="post">提入数据</param>
        /// <param name="error">错误信息</param>
        protected static bool SubmitLoginApi<T>(Uri uri, T post, out string error)
        {
            uri = Tools.GetJumpUri(uri,
                "accreditId=" + Program.StateManage.AccreditId);

            // Same flow as the GET overload, but post is sent as JSON and only the status is read.
            if (!HttpHelper.SubmitJson(uri, post, out BasicResult mr))
            {
                error = "API请求失败，请稍后重试!";

                return false;
            }

            if (mr.errorcode != 0)
            {
                Program.StateManage.AccreditOverdue(mr.errorcode);
                error = mr.errmsg;

                return false;
            }

            error = null;

            return true;
        }

        /// <summary>
        /// 处理API数据
        /// </summary>
        /// <param name="uri">资源地址</param>
        /// <param name="post">提入数据</param>
        /// <param name="results">返回内容</param>
        /// <param name="count">总条数</param>
        /// <param name="error">错误信息</param>
        protected static bool SubmitLoginApi<T, Result>(Uri uri, T post, out Result[] results, out long count, out string error)
        {
            uri = Tools.GetJumpUri(uri,
               "accreditId=" + Program.StateManage.AccreditId);

            // The envelope's data is itself a paging wrapper holding count and list. One call
            // therefore yields both the items and the count.
            if (!HttpHelper.SubmitJson(uri, post, out BasicResult<BasicResultByPaging<Result>> mr))
            {
                results = null;
                count = 0;
                error = "API请求失败，请稍后重试!";

                return false;
            }

            if (mr.errorcode != 0)
            {
                count = 0;
                results = null;
                Program.StateManage.AccreditOverdue(mr.errorcode);
                error = mr.errmsg;

                return false;
            }

            count = mr.data.count;
            results = mr.data.list;
            error = null;

            return true;
        }

        #endregion
    }
}
