using System.IO;
using System.Linq;
using ContratoZennono.Control;
using Xunit;

namespace ContratoZennono.Tests
{
    [Collection("site")]
    public class SignInTests
    {
        /// <summary>
        /// The address is upper-case here. Signing in with it in lower case must also work.
        /// </summary>
        public const string AdminEmail = "ADMIN@CONTRATOS.EXAMPLE", AdminPassword = "Admin@123";

        [Fact]
        public void FirstAdministratorSignsInWithTheEmailInAnyCase()
        {
            var browser = new WebSession();
            browser.SignIn(AdminEmail.ToLower(), AdminPassword);
            Assert.EndsWith("/View/Index.aspx", browser.Url.AbsolutePath);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var browser = new WebSession();
            browser.SignIn(AdminEmail, AdminPassword + "x");
            Assert.EndsWith("/View/Login.aspx", browser.Url.AbsolutePath);
            Assert.Contains("Usuário ou senha não está correto.", browser.Html);
        }
    }

    /// <summary>
    /// These tests carry no collection, so they run without starting the site.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void GeneratedPasswordsFollowTheRules()
        {
            var user = new User();
            // Many draws make a rule that depends on random picks likely to fail at least once.
            for (int i = 0; i < 300; i++)
            {
                string password = user.RandoPassword(user);
                Assert.InRange(password.Length, 8, 12);
                Assert.Contains("_", password);
                Assert.Contains(" ", password);
                Assert.Contains(password, char.IsLower);
                Assert.Contains(password, char.IsUpper);
                Assert.Contains(password, char.IsDigit);
                Assert.Contains(password, c => "~!@#$%^&*():;[]{}<>,.?/\\|".Contains(c));
                // The screens trim the typed password, so a mailed one must not start or end with a space.
                Assert.Equal(password.Trim(), password);
            }
        }

        [Fact]
        public void RandomIntegerCoversBothBounds()
        {
            // Both bounds are inclusive: 500 draws from 3..5 must include 3 and 5.
            var drawn = Enumerable.Range(0, 500).Select(_ => Crypt.RandomInteger(3, 5)).Distinct().OrderBy(n => n);
            Assert.Equal(new[] { 3, 4, 5 }, drawn);
        }
    }

    public class HtmlWordTests
    {
        [Fact]
        public void ConvertWritesAWordDocument()
        {
            string html = Path.GetTempFileName() + ".html", doc = Path.ChangeExtension(html, ".doc");
            File.WriteAllText(html, "<html><body><h1>Contrato</h1><p>Cliente</p></body></html>");
            HtmlWord.Convert(html, doc, true);
            byte[] header = new byte[8];
            using (var file = File.OpenRead(doc))
                file.Read(header, 0, 8);
            // A Word 97-2003 document is an OLE compound file.
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }, header);
        }

        [Fact]
        public void ConvertRefusesAMissingSource()
        {
            // Assert.Throws needs the exact type, so a subclass such as FileNotFoundException
            // would fail the test.
            var ex = Assert.Throws<System.Exception>(() => HtmlWord.Convert("/nonexistent/contrato.html", "/tmp/x.doc", true));
            Assert.EndsWith(" doesn't exist.", ex.Message);
        }
    }
}
