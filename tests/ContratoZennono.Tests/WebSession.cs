using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace ContratoZennono.Tests
{
    /// <summary>A browser's session on the site: cookies, redirects and the page's hidden form fields.</summary>
    public class WebSession
    {
        public const string Base = "http://127.0.0.1:8080/View/";
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        public string Html { get; private set; }
        public Uri Url { get; private set; }

        public string Get(string path)
        {
            return Read(client.GetAsync(new Uri(new Uri(Base), path)).Result);
        }

        /// <summary>Posts the current page's form with its hidden fields and the given ones.</summary>
        public string Post(params string[] nameValues)
        {
            var fields = Regex.Matches(Html, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            for (int i = 0; i < nameValues.Length; i += 2)
                fields[nameValues[i]] = nameValues[i + 1];
            return Read(client.PostAsync(Url, new FormUrlEncodedContent(fields)).Result);
        }

        public void SignIn(string email, string password)
        {
            Get("Login.aspx");
            Post("txbUser", email, "txbPass", password, "btnLogin", "Entrar");
        }

        private string Read(HttpResponseMessage response)
        {
            Url = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
            return Html;
        }
    }
}
