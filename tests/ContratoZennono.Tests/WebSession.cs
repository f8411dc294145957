using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace ContratoZennono.Tests
{
    /// <summary>
    /// A browser's session on the site: cookies, redirects, and forms posted with every field the
    /// page shows, as a browser posts them (disabled fields and unticked boxes left out).
    /// </summary>
    public class WebSession
    {
        public const string Base = "http://127.0.0.1:8080/View/";
        private readonly CookieContainer cookies = new CookieContainer();
        private readonly HttpClient client;

        public WebSession(bool followRedirects = true)
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = cookies, AllowAutoRedirect = followRedirects });
        }

        public string Html { get; private set; }
        public Uri Url { get; private set; }

        public string Get(string path)
        {
            return Read(client.GetAsync(new Uri(new Uri(Base), path)).Result);
        }

        /// <summary>Posts the page's form; each name/value pair fills or ticks a field.</summary>
        public string Post(params string[] nameValues)
        {
            var fields = new Dictionary<string, string>();
            // Only double-quoted attributes are read.
            foreach (Match input in Regex.Matches(Html, "<input ([^>]*)>"))
            {
                string attributes = input.Groups[1].Value, type = Attribute(attributes, "type"), name = Attribute(attributes, "name");
                // Submit buttons are skipped, so only the button named in nameValues is sent, as a
                // browser sends only the clicked one.
                if (name == null || type == "submit" || Attribute(attributes, "disabled") != null
                    || (type == "checkbox" && Attribute(attributes, "checked") == null))
                    continue;
                // A checkbox without a value posts "on", as browsers do.
                fields[name] = Attribute(attributes, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // Expects the attribute order ASP.NET renders. Without a selected option, the
                // first option is posted, as a browser would.
                Match option = Regex.Match(select.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!option.Success)
                    option = Regex.Match(select.Groups[2].Value, "<option[^>]* value=\"([^\"]*)\"");
                if (option.Success)
                    fields[select.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
            }
            // nameValues must hold pairs; an odd count throws. Given values replace the page's
            // own.
            for (int i = 0; i < nameValues.Length; i += 2)
                fields[nameValues[i]] = nameValues[i + 1];
            // The form is posted back to the address of the page last read.
            return Read(client.PostAsync(Url, new FormUrlEncodedContent(fields)).Result);
        }

        /// <summary>The session ends on the site (as when it times out) while the open page stays.</summary>
        public void Expire()
        {
            // Expired cookies are dropped from the container, so later requests carry no session
            // cookie.
            foreach (Cookie cookie in cookies.GetCookies(new Uri(Base)))
                cookie.Expired = true;
        }

        public string Label(string id)
        {
            // Only a span whose sole attribute is this id matches. The id goes into the pattern
            // unescaped.
            Match label = Regex.Match(Html, "<span id=\"" + id + "\">(.*?)</span>");
            return label.Success ? WebUtility.HtmlDecode(label.Groups[1].Value) : null;
        }

        public string SignIn(string email, string password)
        {
            Get("Login.aspx");
            return Post("txbUser", email, "txbPass", password, "btnLogin", "Entrar");
        }

        public static WebSession Admin()
        {
            var admin = new WebSession();
            admin.SignIn(SignInTests.AdminEmail, SignInTests.AdminPassword);
            return admin;
        }

        /// <summary>Includes a user through the Users screen of this (administrator's) session.</summary>
        public void AddUser(string name, string email, string cpf, string password, string profile = "VENDEDOR")
        {
            Get("Usuarios.aspx");
            Post("txbNome", name, "txbEmail", email, "txbCPF", cpf, "txbPass", password, "slctPerfil", profile, "btnIncluir", "Incluir");
        }

        private static string Attribute(string attributes, string name)
        {
            // The leading boundary keeps "name" from matching inside a longer attribute name
            // ending in it.
            Match value = Regex.Match(attributes, "(?:^|\\s)" + name + "=\"([^\"]*)\"");
            return value.Success ? WebUtility.HtmlDecode(value.Groups[1].Value) : null;
        }

        private string Read(HttpResponseMessage response)
        {
            // After redirects this is the address finally loaded, which the tests compare with
            // Login or Index.
            Url = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
            return Html;
        }
    }
}
