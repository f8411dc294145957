using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace ContratoZennono.Tests
{
    [Collection("site")]
    public class AccountTests
    {
        private readonly SiteFixture site;

        public AccountTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void RequestAccessMailsEveryAdministrator()
        {
            var admin = WebSession.Admin();
            // A second administrator is added so the request mail must reach every administrator,
            // not only the first one.
            admin.AddUser("Gerente Dois", "gerente2@contratos.example", "22222222222", "Senha#2", "ADM");
            admin.AddUser("Vendedor Tres", "vendedor3@contratos.example", "33333333333", "Senha#3");

            var visitor = new WebSession();
            visitor.Get("Singin.aspx");
            visitor.Post("txbNome", "Maria Souza", "txbEmail", "maria@cliente.example", "txbCPF", "12345678900", "btnSend", "Enviar");

            Assert.EndsWith("/View/Login.aspx", visitor.Url.AbsolutePath);
            Assert.Equal("Sua solicitação de cadastro foi enviada.", visitor.Label("lbAlert"));
            // The mail found through the second administrator must also name the first
            // administrator, whose address is stored upper-cased. It must not name any seller.
            string mail = site.MailsTo("gerente2@contratos.example").Last();
            Assert.Matches("(?m)^To: .*ADMIN@CONTRATOS.EXAMPLE", mail);
            Assert.DoesNotContain("VENDEDOR3@", mail);
            Assert.Contains("Maria Souza", mail);
        }

        [Fact]
        public void ForgotPasswordMailsANewPasswordThatSignsIn()
        {
            var admin = WebSession.Admin();
            // Both users share one CPF, so the reset must match CPF and email together and leave
            // the other account's password alone.
            admin.AddUser("Esquecido Antes", "antes@contratos.example", "44444444444", "Antes#4");
            admin.AddUser("Esquecido", "esquecido@contratos.example", "44444444444", "Antiga#4");
            var visitor = new WebSession();
            visitor.Get("Forgot.aspx");
            // An existing CPF with an email that does not belong to it must be refused like an
            // unknown pair.
            visitor.Post("txbCPF", "44444444444", "txbEmail", "outro@contratos.example", "btnSend", "Enviar");
            Assert.Equal("CPF e/ou email não econtrado(s).", visitor.Label("lbError"));

            visitor.Post("txbCPF", "44444444444", "txbEmail", "esquecido@contratos.example", "btnSend", "Enviar");
            Assert.Equal("Enviado para o e-mail", visitor.Label("lbError"));
            string mail = site.MailsTo("esquecido@contratos.example").Last();
            // The mail body is HTML, so the password is decoded. The spaces around the capture
            // rely on generated passwords never starting or ending with a space.
            string password = WebUtility.HtmlDecode(Regex.Match(mail, "Nova senha: <strong> (.*) </strong>").Groups[1].Value);

            var user = new WebSession();
            // The old password must stop working once the mailed one replaces it.
            user.SignIn("esquecido@contratos.example", "Antiga#4");
            Assert.EndsWith("/View/Login.aspx", user.Url.AbsolutePath);
            user.SignIn("esquecido@contratos.example", password);
            Assert.EndsWith("/View/Index.aspx", user.Url.AbsolutePath);
            user.SignIn("antes@contratos.example", "Antes#4");
            Assert.EndsWith("/View/Index.aspx", user.Url.AbsolutePath);
        }

        [Fact]
        public void UsersScreenIncludesChangesPasswordAndDeletes()
        {
            var admin = WebSession.Admin();
            admin.Get("Usuarios.aspx");
            Assert.Contains("admin@contratos.example", admin.Html);
            Assert.Contains(">Active</span>", admin.Html);

            admin.Post("txbNome", "Sem Senha", "txbEmail", "semsenha@contratos.example", "txbCPF", "55555555555", "btnIncluir", "Incluir");
            Assert.Equal("Todos os campos são necessários para incluir um usuário.", admin.Label("lbAlert"));

            admin.AddUser("Joao Lima", "joao@contratos.example", "66666666666", "Joao#123");
            Assert.Equal("Usuário cadastrado com sucesso.", admin.Label("lbAlert"));
            var joao = new WebSession();
            joao.SignIn("joao@contratos.example", "Joao#123");
            Assert.EndsWith("/View/Index.aspx", joao.Url.AbsolutePath);
            Assert.DoesNotContain("id=\"MenuAdm1\"", joao.Html);
            // This user has the same name as the first Joao, so password change and delete must
            // act on the chosen id rather than the name.
            admin.AddUser("Joao Lima", "joao2@contratos.example", "66666666667", "Joao#222");
            admin.AddUser("Lima & Filhos", "lima@contratos.example", "66666666668", "Lima#333");
            // The users grid shows names lower-cased and HTML-encoded.
            Assert.Contains("lima &amp; filhos", admin.Html);
            // Carriage returns are dropped so the pattern matches whichever line breaks the page
            // is rendered with.
            string joao2 = Regex.Match(admin.Html.Replace("\r", ""), "<td>\n(\\d+)\n</td>\n<td>\njoao lima\n</td>\n<td>\njoao2@").Groups[1].Value;

            admin.Post("ddlSenha", joao2, "txbNovaSenha", "Nova#456", "btnAlterar", "Alterar senha");
            Assert.Equal("Senha Alterada", admin.Label("lbAlert"));
            joao.SignIn("joao2@contratos.example", "Nova#456");
            Assert.EndsWith("/View/Index.aspx", joao.Url.AbsolutePath);
            joao.SignIn("joao@contratos.example", "Joao#123");
            Assert.EndsWith("/View/Index.aspx", joao.Url.AbsolutePath);

            admin.Post("ddlExec", joao2, "Button1", "Excluir");
            Assert.Equal("Usuário removido.", admin.Label("lbAlert"));
            Assert.DoesNotContain("joao2@", admin.Html);
            Assert.Contains("joao@", admin.Html);
        }

        [Fact]
        public void AdminScreensActOnlyForASignedInAdministrator()
        {
            var admin = WebSession.Admin();
            admin.AddUser("Vendedor Cinco", "vendedor5@contratos.example", "88888888888", "Senha#5");
            var seller = new WebSession();
            seller.SignIn("vendedor5@contratos.example", "Senha#5");
            // A seller posting the users form is sent to Login, and the check below confirms
            // nothing was stored.
            seller.AddUser("Intruso", "intruso@contratos.example", "99999999999", "Senha#9", "ADM");
            Assert.EndsWith("/View/Login.aspx", seller.Url.AbsolutePath);
            seller.Get("Config.aspx");
            seller.Post("txbModelo", "Intruso", "btnIncluir", "Incluir");
            Assert.EndsWith("/View/Login.aspx", seller.Url.AbsolutePath);

            admin.Get("Usuarios.aspx");
            string id = Regex.Match(admin.Html, "<option value=\"(\\d+)\">VENDEDOR CINCO</option>").Groups[1].Value;
            // The form stays loaded but the session is gone, so the post carries valid fields
            // without a signed-in administrator.
            admin.Expire();
            admin.Post("ddlSenha", id, "txbNovaSenha", "Outra#5", "btnAlterar", "Alterar senha");
            Assert.EndsWith("/View/Login.aspx", admin.Url.AbsolutePath);
            var other = WebSession.Admin();
            other.Get("Usuarios.aspx");
            other.Expire();
            other.Post("ddlExec", id, "Button1", "Excluir");
            Assert.EndsWith("/View/Login.aspx", other.Url.AbsolutePath);

            var check = WebSession.Admin();
            check.Get("Usuarios.aspx");
            Assert.DoesNotContain("intruso", check.Html);
            check.Get("Config.aspx");
            Assert.DoesNotContain("Intruso", check.Html);
            // The seller's password still works, which shows that neither the expired change nor
            // the expired delete took effect.
            seller.SignIn("vendedor5@contratos.example", "Senha#5");
            Assert.EndsWith("/View/Index.aspx", seller.Url.AbsolutePath);
        }

        [Fact]
        public void ChangeOwnPasswordChecksConfirmationAndCurrentPassword()
        {
            var admin = WebSession.Admin();
            // A namesake is included first, so the change must reach the signed-in account even
            // when another account shares its name.
            admin.AddUser("Ana Reis", "outra.ana@contratos.example", "77777777770", "Outra#12");
            admin.AddUser("Ana Reis", "ana@contratos.example", "77777777777", "Ana#1234");
            var ana = new WebSession();
            ana.SignIn("ana@contratos.example", "Ana#1234");
            ana.Get("ChangePassword.aspx");

            // The button's event is raised through __EVENTTARGET, as a postback link does, since
            // no submit field named btnEnviar is posted.
            ana.Post("txbSenha", "Ana#1234", "txbSenhaNova", "Ana#5678", "txbSenhaConfirma", "Ana#0000", "__EVENTTARGET", "btnEnviar");
            Assert.Equal("Nova senha e confirmação não são Iguais.", ana.Label("lbAlert"));
            ana.Post("txbSenha", "Errada#1", "txbSenhaNova", "Ana#5678", "txbSenhaConfirma", "Ana#5678", "__EVENTTARGET", "btnEnviar");
            Assert.Equal("Senha informada não corresponde.", ana.Label("lbAlert"));
            ana.Post("txbSenha", "Ana#1234", "txbSenhaNova", "Ana#5678", "txbSenhaConfirma", "Ana#5678", "__EVENTTARGET", "btnEnviar");
            Assert.Equal("Senha alterada com sucesso.", ana.Label("lbAlert"));

            var again = new WebSession();
            again.SignIn("ana@contratos.example", "Ana#5678");
            Assert.EndsWith("/View/Index.aspx", again.Url.AbsolutePath);
        }

        [Fact]
        public void AdminAreaOpensSignedInAndEveryGuardedScreenSendsASignedOutBrowserToLogin()
        {
            var admin = WebSession.Admin();
            admin.Get("AdminArea.aspx");
            Assert.EndsWith("/View/AdminArea.aspx", admin.Url.AbsolutePath);

            // Each visitor is a new session without cookies, so every listed screen must redirect
            // to Login.
            foreach (string screen in new[] { "Index", "Contratovd", "Config", "Usuarios", "ChangePassword", "AdminArea",
                "Result/ResultContratoVN", "Result/ResultContratoVD" })
            {
                var visitor = new WebSession();
                visitor.Get(screen + ".aspx");
                Assert.EndsWith("/View/Login.aspx", visitor.Url.AbsolutePath);
            }
        }
    }
}
