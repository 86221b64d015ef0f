/*
 * Sends HTTP requests through HttpWebRequest and turns the responses into byte arrays or
 * JSON-deserialized objects. GetStream does the transfer: it sends a UTF-8 JSON body as POST when
 * one is given and GET otherwise, and it records any exception in its result instead of throwing.
 * SubmitJson and SubmitGetData wrap the request in an HttpDataRes and pass it to _Submit, which
 * decodes the bytes as UTF-8 and deserializes them with Json.NET. The remaining types carry
 * request data, response data and name/value pairs.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace AwardCertificateWinForm
{
    class CertInfo
    {
        public CertInfo()
        {

        }

        /// <summary>
        /// Keeps the certificate path and password exactly as given.
        /// </summary>
        public CertInfo(string path, string pwd)
        {

            this.CertPath = path;
            this.CertPwd = pwd;
        }
        public string CertPath
        {
            get;
            set;
        }

        public string CertPwd
        {
            get;
            set;
        }
    }

    class HttpDataRes
    {
        private readonly string _Uri;
        private readonly string _Post;

        public string Uri => _Uri;

        public string Post => _Post;

        /// <summary>
        /// Marks the error as produced on the client side and keeps its message.
        /// </summary>
        internal void SetErrorMsg(string error)
        {
            IsSystemError = true;
            this.ErrorMsg = error;
        }

        public HttpDataRes(string uri, string post)
        {
            this._Uri = uri;
            this._Post = post;
            IsSystemError = false;
        }

        //客户端产生的错误
        public bool IsSystemError
        {

            get;
            set;
        }
        //客户端产生的错误
        public string ErrorMsg
        {
            set;
            get;
        }

        //HTTP状态
        public HttpStatusCode StatusCode
        {
            set;
            get;
        }

        public byte[] Content
        {
            set;
            get;
        }
        public object Arg
        {
            set;
            get;
        }

        public string GetStr()
        {
            if (Content != null)
            {
                // The bytes are decoded as UTF-8 and NUL characters are removed. With no content
                // the result is null.
                return System.Text.Encoding.UTF8.GetString(Content).Replace("\0", string.Empty);
            }
            return null;
        }


    }

    struct HttpResponseRes
    {
        public HttpStatusCode StatusCode { get; set; }

        public String Content { get; set; }

        public Exception Error { get; set; }

        public KeValue[] Cookies { get; set; }
    }

    /// <summary>
    /// A name/value pair, used for cookies and headers.
    /// </summary>
    struct KeValue
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    class HttpStreamRes
    {
        /// <summary>
        /// 请求结果
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        public string ContentType { get; set; }
        /// <summary>
        /// 数据流
        /// </summary>
        public byte[] Stream { get; set; }
        /// <summary>
        /// 请求过程产生的错误
        /// </summary>
        public Exception Error { get; set; }
        /// <summary>
        /// COOKIE
        /// </summary>
        public KeValue[] Cookies { get; set; }

        /// <summary>
        /// Http头
        /// </summary>
        public KeValue[] HeadList { get; set; }

        public void SaveStream(string savePath)
        {
            // FileMode.Create replaces any existing file, and FileShare.Delete lets others delete
            // the file while it is open.
            using (var writer = System.IO.File.Open(savePath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite,
                System.IO.FileShare.Delete))
            {
                writer.Write(Stream, 0, Stream.Length);
                writer.Flush();
            }
        }
    }

    static class HttpHelper
    {
        /// <summary>
        /// POST JSON,返回结果按JSON解析
        /// </summary>
        public static bool SubmitJson<T, TResult>(Uri uri, T post, out TResult result)
        {
            return _Submit(new HttpDataRes(uri.AbsoluteUri, JsonConvert.SerializeObject(post)), out result);
        }

        /// <summary>
        /// GET,返回结果按JSON解析
        /// </summary>
        public static bool SubmitGetData<TResult>(Uri uri, out TResult result)
        {
            return _Submit(new HttpDataRes(uri.AbsoluteUri, null), out result);
        }

        /// <summary>
        /// 请求数据流,post为null时GET
        /// </summary>
        public static HttpStreamRes GetStream(string uri, string post = null)
        {
            var res = new HttpStreamRes();
            try
            {
                // Without a body, the request keeps HttpWebRequest's default GET method.
                var request = (HttpWebRequest)WebRequest.Create(uri);
                if (post != null)
                {
                    var body = System.Text.Encoding.UTF8.GetBytes(post);
                    request.Method = "POST";
                    request.ContentType = "application/json; charset=utf-8";
                    using (var stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }

                // GetResponse throws a WebException for error status codes. Those end up in
                // res.Error, and StatusCode keeps its default value.
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var memory = new MemoryStream())
                {
                    // The whole body is buffered in memory before the response is closed.
                    response.GetResponseStream().CopyTo(memory);
                    res.StatusCode = response.StatusCode;
                    res.ContentType = response.ContentType;
                    res.Stream = memory.ToArray();
                }
            }
            catch (Exception ex)
            {
                // Any failure while sending or reading is stored here, so callers test Error
                // rather than catching.
                res.Error = ex;
            }
            return res;
        }

        private static bool _Submit<TResult>(HttpDataRes data, out TResult result)
        {
            result = default(TResult);
            var res = GetStream(data.Uri, data.Post);
            // A transport failure returns false, with result left at its default.
            if (res.Error != null)
            {
                return false;
            }

            data.Content = res.Stream;
            try
            {
                // Only Json.NET parse errors are caught here.
                result = JsonConvert.DeserializeObject<TResult>(data.GetStr());
            }
            catch (JsonException)
            {
                return false;
            }
            // Deserialization can give null, for example for a body of null or an empty string,
            // and that also counts as failure.
            return result != null;
        }
    }
}
