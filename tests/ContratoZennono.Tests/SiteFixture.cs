using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace ContratoZennono.Tests
{
    /// <summary>Starts the site with the README's start script and stops it afterwards.</summary>
    public class SiteFixture : IDisposable
    {
        private static readonly string Root = FindRoot();
        /// <summary>
        /// A fresh folder per run keeps mails from earlier runs out of MailsTo.
        /// </summary>
        public readonly string MailDir = Path.Combine(Path.GetTempPath(), "contratos-mail-" + Guid.NewGuid().ToString("N"));
        private readonly Process site;

        public SiteFixture()
        {
            var info = new ProcessStartInfo("bash", Path.Combine(Root, "start.sh")) { UseShellExecute = false };
            // start.sh is handed MAIL_DIR as the folder where sent mails are written.
            info.EnvironmentVariables["MAIL_DIR"] = MailDir;
            site = Process.Start(info);
            using (var client = new HttpClient())
            {
                // Pages compile on their first request, which takes a while under Mono.
                DateTime deadline = DateTime.Now.AddMinutes(5);
                while (true)
                {
                    try
                    {
                        // Result wraps connection failures in AggregateException, which is
                        // expected while the server is not listening yet.
                        if (client.GetAsync(WebSession.Base + "Login.aspx").Result.IsSuccessStatusCode)
                            return;
                    }
                    catch (AggregateException) { }
                    // The wait stops early if the start script has already exited.
                    if (site.HasExited || DateTime.Now > deadline)
                        throw new Exception("The site did not start.");
                    Thread.Sleep(1000);
                }
            }
        }

        public void Dispose()
        {
            // SIGTERM lets the start script shut the server down. The fixture then waits up to a
            // minute for it to exit.
            Process.Start("kill", "-TERM " + site.Id).WaitForExit();
            site.WaitForExit(60000);
        }

        /// <summary>The mails sent so far to an address, oldest first, with their bodies decoded.</summary>
        public string[] MailsTo(string address)
        {
            if (!Directory.Exists(MailDir))
                return new string[0];
            // Oldest first holds only as far as the file names sort in send order.
            return Directory.GetFiles(MailDir, "*.eml").OrderBy(f => f).Select(File.ReadAllText).Select(DecodeBody)
                .Where(m => Regex.IsMatch(m, "^To: .*" + Regex.Escape(address), RegexOptions.Multiline | RegexOptions.IgnoreCase)).ToArray();
        }

        private static string DecodeBody(string mail)
        {
            // Headers end at the first blank line. Without one, IndexOf gives -1 and Substring
            // throws. FromBase64String skips the leading line breaks.
            int bodyStart = mail.IndexOf("\r\n\r\n");
            return mail.Substring(0, bodyStart) + "\n" + Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(bodyStart)));
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binaries' folder. The trailing slash is trimmed so
            // GetDirectoryName returns the parent rather than the same folder.
            while (!File.Exists(Path.Combine(dir, "start.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    /// <summary>
    /// Every class in "site" shares one running site, and xUnit runs them one after another.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }
}
