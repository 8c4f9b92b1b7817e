/*
 * Sends HTTP requests to the cloud service through WebClient and returns each response body as
 * text. HttpGet and HttpPost give the client UTF-8 as its encoding, HttpPost and PostFile set
 * their own Content-Type, and PostFile decodes its reply as UTF-8 itself.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 访问云服务的 HTTP 请求，返回应答的内容
    /// </summary>
    public static class WebApiUtils
    {
        /// <summary>
        /// 云服务地址，取自 App.config 的 CloudServer
        /// </summary>
        public static string CloudServer => ConfigurationManager.AppSettings["CloudServer"];

        public static string HttpGet(string url)
        {
            // Each call uses its own client, disposed afterward; WebClient throws WebException on
            // a failed connection or an error status, so the caller gets no body then.
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(url);
            }
        }

        public static string HttpPost(string url, string json)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(url, json);
            }
        }

        /// <summary>
        /// 以 multipart/form-data 上传文件
        /// </summary>
        public static string PostFile(string url, List<string> files)
        {
            // A GUID in N format is 32 hex digits, so the boundary is 36 characters that file
            // contents are unlikely to contain.
            string boundary = "----" + Guid.NewGuid().ToString("N");
            MemoryStream body = new MemoryStream();
            foreach (string file in files)
            {
                // Every file goes under the same field name, file; each part opens with the
                // boundary line and is followed by CRLF before the next one.
                byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + Path.GetFileName(file) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                byte[] data = File.ReadAllBytes(file);
                body.Write(head, 0, head.Length);
                body.Write(data, 0, data.Length);
                body.Write(Encoding.UTF8.GetBytes("\r\n"), 0, 2);
            }
            // The closing boundary adds two trailing dashes; with an empty list the body is only
            // this line.
            byte[] end = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
            body.Write(end, 0, end.Length);
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "multipart/form-data; boundary=" + boundary;
                return Encoding.UTF8.GetString(client.UploadData(url, body.ToArray()));
            }
        }
    }
}
