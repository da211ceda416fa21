/*
 * Implements a small HTTP/1.0 client over raw TCP whose state is the current page: Cookies, Url
 * and Html. Get, Click and ClickTo all end in Send; the two click methods first go through Post,
 * which rebuilds the form from the current Html, so a page must be loaded before them. Send
 * follows redirects, hands every Set-Cookie header to SetCookie and throws for any final status
 * other than 200. Name turns a control ID into the full form or postback name by searching the
 * Html, and Value and Post both rely on it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace ValteLin.Tests
{
    /// <summary>
    /// 像浏览器一样取页面、提交表单（带上隐藏字段与文本框），保存 Cookie，跟随跳转。
    /// 网站的 Cookie 值含有 UTF-8 文字，浏览器原样保存并送回，HttpClient 不肯发送，所以这里直接写 HTTP。
    /// </summary>
    public sealed class Browser
    {
        /// <summary>
        /// ISO-8859-1 maps each byte to one char and back, so request text and response headers
        /// keep their raw bytes; UTF-8 cookie values are stored and sent back byte for byte.
        /// </summary>
        private static readonly Encoding bytes = Encoding.GetEncoding("iso-8859-1");
        private readonly Uri baseUrl;

        public Browser(string baseUrl)
        {
            this.baseUrl = new Uri(baseUrl);
            Cookies = new Dictionary<string, KeyValuePair<string, DateTime>>();
        }

        /// <summary>Cookie：名称 → 值与过期时间（会话 Cookie 为 DateTime.MinValue）</summary>
        public Dictionary<string, KeyValuePair<string, DateTime>> Cookies { get; private set; }

        /// <summary>当前页面的地址</summary>
        public Uri Url { get; private set; }

        /// <summary>当前页面的 HTML</summary>
        public string Html { get; private set; }

        public string Get(string url)
        {
            // Relative addresses resolve against the current page, or against the base address
            // before the first request.
            return Send(new Uri(Url ?? baseUrl, url), null);
        }

        /// <summary>点击当前页面上 ID 为 control 的按钮或 LinkButton，fields 为要填的 ID 与值</summary>
        public string Click(string control, params string[] fields)
        {
            return Post(null, control, fields);
        }

        /// <summary>跨页提交（PostBackUrl）：点击 control，把当前页面的表单提交到 action</summary>
        public string ClickTo(string action, string control, params string[] fields)
        {
            return Post(action, control, fields);
        }

        /// <summary>当前页面上以 $id 结尾的表单字段名</summary>
        public string Name(string id)
        {
            // Finds a name attribute or a postback call whose name ends in $id, the first on the
            // page winning; lbtnNotPaied gives a name such as
            // ctl00$ctl00$cphMain$cphUser$lbtnNotPaied. A control whose name has no $ before the
            // ID is not found.
            Match m = Regex.Match(Html, "(?:name=\"|__doPostBack\\(&#39;|WebForm_DoPostback\\(&quot;)([^\"&]*\\$" + Regex.Escape(id) + ")[\"&]");
            if (!m.Success)
            {
                throw new InvalidOperationException("页面上没有 " + id + "：" + Url);
            }
            return m.Groups[1].Value;
        }

        /// <summary>当前页面上 ID 为 id 的文本框的值</summary>
        public string Value(string id)
        {
            // Takes the value attribute of that input; a missing value gives an empty string.
            string tag = Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(Name(id)) + "\"[^>]*>").Value;
            return HttpUtility.HtmlDecode(Attribute(tag, "value") ?? "");
        }

        private static string Attribute(string tag, string name)
        {
            // Only double-quoted attributes after whitespace are matched.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        private string Post(string action, string control, string[] fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            // Hidden and text inputs are posted as the page holds them, carrying view state and
            // untouched text boxes; password, checkbox and other input types are left out unless
            // given in fields.
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
            {
                string type = Attribute(m.Value, "type");
                string name = Attribute(m.Value, "name");
                if (name != null && (type == "hidden" || type == "text"))
                {
                    form[name] = HttpUtility.HtmlDecode(Attribute(m.Value, "value") ?? "");
                }
            }
            // fields come in ID, value pairs; each pair overwrites the value read from the page.
            for (int i = 0; i < fields.Length; i += 2)
            {
                form[Name(fields[i])] = fields[i + 1];
            }
            // A submit button has its own input and is posted by name with an empty value; a
            // LinkButton has none and is named in __EVENTTARGET, as its postback script does.
            if (Html.Contains("name=\"" + Name(control) + "\""))
            {
                form[Name(control)] = "";
            }
            else
            {
                form["__EVENTTARGET"] = Name(control);
            }
            if (action == null)
            {
                // The action is HTML-decoded because an &amp; in its query is encoded in the page.
                action = HttpUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            }
            string body = string.Join("&", form.Select(f => HttpUtility.UrlEncode(f.Key) + "=" + HttpUtility.UrlEncode(f.Value)));
            return Send(new Uri(Url, action), body);
        }

        private string Send(Uri url, string body)
        {
            // Each pass opens a new connection; HTTP/1.0 lets the server close it after the
            // response, so CopyTo reads to the end.
            for (int redirects = 0; ; redirects++)
            {
                StringBuilder request = new StringBuilder((body == null ? "GET " : "POST ") + url.PathAndQuery + " HTTP/1.0\r\nHost: " + url.Authority + "\r\n");
                if (Cookies.Count > 0)
                {
                    request.Append("Cookie: " + string.Join("; ", Cookies.Select(c => c.Key + "=" + c.Value.Key)) + "\r\n");
                }
                if (body != null)
                {
                    // The URL-encoded body is all ASCII, so its char count equals its byte count.
                    request.Append("Content-Type: application/x-www-form-urlencoded\r\nContent-Length: " + body.Length + "\r\n");
                }
                request.Append("\r\n" + body);

                byte[] response;
                using (TcpClient tcp = new TcpClient(url.Host, url.Port))
                using (NetworkStream stream = tcp.GetStream())
                using (MemoryStream received = new MemoryStream())
                {
                    tcp.ReceiveTimeout = 180000;
                    byte[] sent = bytes.GetBytes(request.ToString());
                    stream.Write(sent, 0, sent.Length);
                    stream.CopyTo(received);
                    response = received.ToArray();
                }
                // Headers end at the first blank line; the status is the second word of the status
                // line, 302 from HTTP/1.1 302 Found.
                string head = bytes.GetString(response).Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None)[0];
                int status = int.Parse(head.Split(' ')[1]);
                string location = null;
                foreach (string line in head.Split(new[] { "\r\n" }, StringSplitOptions.None))
                {
                    if (line.StartsWith("Set-Cookie: ", StringComparison.OrdinalIgnoreCase))
                    {
                        SetCookie(line.Substring(12));
                    }
                    else if (line.StartsWith("Location: ", StringComparison.OrdinalIgnoreCase))
                    {
                        location = line.Substring(10);
                    }
                }

                // Url and Html are set before the status check, so they name the final address
                // after redirects and appear in the exception.
                Url = url;
                // head.Length counts bytes here because each ISO-8859-1 char is one byte; the body
                // starts after it and the four-byte separator.
                Html = Encoding.UTF8.GetString(response, head.Length + 4, response.Length - head.Length - 4);
                // Up to 10 redirects are followed, each as a GET without the form body; an 11th
                // 3xx is not followed and throws as a non-200 status.
                if (location != null && status / 100 == 3 && redirects < 10)
                {
                    url = new Uri(url, location);
                    body = null;
                    continue;
                }
                if (status != 200)
                {
                    throw new InvalidOperationException(status + " " + Url + "\n" + Html);
                }
                return Html;
            }
        }

        private void SetCookie(string header)
        {
            // Only the first name=value pair and an expires attribute are used; path, domain and
            // the rest are ignored, so every cookie goes with every request.
            string[] parts = header.Split(';');
            string[] pair = parts[0].Split(new[] { '=' }, 2);
            DateTime expires = DateTime.MinValue;
            foreach (string part in parts.Skip(1))
            {
                if (part.Trim().StartsWith("expires=", StringComparison.OrdinalIgnoreCase))
                {
                    expires = DateTime.Parse(part.Trim().Substring(8), CultureInfo.InvariantCulture);
                }
            }
            // An expires date already past deletes the cookie; without expires it is kept as a
            // session cookie marked DateTime.MinValue.
            if (expires != DateTime.MinValue && expires < DateTime.Now)
            {
                Cookies.Remove(pair[0].Trim());
            }
            else
            {
                Cookies[pair[0].Trim()] = new KeyValuePair<string, DateTime>(pair[1], expires);
            }
        }
    }
}
