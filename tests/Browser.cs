using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;

namespace ValteLin.Tests
{
    /// <summary>
    /// 像浏览器一样取页面、提交表单（带上隐藏字段），保存 Cookie，跟随跳转。
    /// </summary>
    public sealed class Browser
    {
        private readonly HttpClient client;

        public Browser(string baseUrl)
        {
            Cookies = new CookieContainer();
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies });
            client.BaseAddress = new Uri(baseUrl);
            client.Timeout = TimeSpan.FromMinutes(3);
        }

        public CookieContainer Cookies { get; private set; }

        /// <summary>当前页面的地址</summary>
        public Uri Url { get; private set; }

        /// <summary>当前页面的 HTML</summary>
        public string Html { get; private set; }

        public string Get(string url)
        {
            return Load(client.GetAsync(url).Result);
        }

        /// <summary>点击当前页面上 ID 为 button 的按钮，fields 为要填的 ID 与值</summary>
        public string Click(string button, params string[] fields)
        {
            return Post(null, null, button, fields);
        }

        /// <summary>跨页提交（PostBackUrl）：把当前页面的表单提交到 action</summary>
        public string ClickTo(string action, string button, params string[] fields)
        {
            return Post(action, null, button, fields);
        }

        /// <summary>点击当前页面上 ID 为 control 的 LinkButton（__doPostBack）</summary>
        public string PostBack(string control, params string[] fields)
        {
            return Post(null, Name(control), null, fields);
        }

        /// <summary>当前页面上以 $id 结尾的表单字段名</summary>
        public string Name(string id)
        {
            Match m = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            if (!m.Success)
            {
                throw new InvalidOperationException("页面上没有 " + id + "：" + Url);
            }
            return m.Groups[1].Value;
        }

        /// <summary>当前页面上 ID 为 id 的文本框的值</summary>
        public string Value(string id)
        {
            string tag = Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(Name(id)) + "\"[^>]*>").Value;
            return HttpUtility.HtmlDecode(Attribute(tag, "value") ?? "");
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        private string Post(string action, string eventTarget, string button, string[] fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
            {
                string type = Attribute(m.Value, "type");
                string name = Attribute(m.Value, "name");
                if (name != null && (type == "hidden" || type == "text"))
                {
                    form[name] = HttpUtility.HtmlDecode(Attribute(m.Value, "value") ?? "");
                }
            }
            for (int i = 0; i < fields.Length; i += 2)
            {
                form[Name(fields[i])] = fields[i + 1];
            }
            if (eventTarget != null)
            {
                form["__EVENTTARGET"] = eventTarget;
            }
            if (button != null)
            {
                form[Name(button)] = "";
            }
            if (action == null)
            {
                action = HttpUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            }
            return Load(client.PostAsync(new Uri(Url, action), new FormUrlEncodedContent(form)).Result);
        }

        private string Load(HttpResponseMessage response)
        {
            Url = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
            {
                throw new HttpRequestException((int)response.StatusCode + " " + Url + "\n" + Html);
            }
            return Html;
        }
    }
}
