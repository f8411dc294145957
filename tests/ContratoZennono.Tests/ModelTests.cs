using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace ContratoZennono.Tests
{
    [Collection("site")]
    public class ModelTests
    {
        [Fact]
        public void ModelsAreIncludedListedRefusedTwiceAndDeleted()
        {
            var admin = WebSession.Admin();
            admin.Get("Config.aspx");
            // A name made only of spaces is refused.
            admin.Post("txbModelo", "  ", "btnIncluir", "Incluir");
            Assert.Equal("Informe um modelo válido.", admin.Label("lbAlert"));

            admin.Post("txbModelo", "Cronos", "btnIncluir", "Incluir");
            Assert.Equal("Modelo Cadastrado.", admin.Label("lbAlert"));
            Assert.Contains("<td>\nCronos\n</td>", admin.Html.Replace("\r", ""));
            // The duplicate check ignores case.
            admin.Post("txbModelo", "cronos", "btnIncluir", "Incluir");
            Assert.Equal("Já existe este modelo.", admin.Label("lbAlert"));
            // Angle brackets must appear HTML-encoded in the models table.
            admin.Post("txbModelo", "Toro <4x4>", "btnIncluir", "Incluir");
            Assert.Contains("<td>\nToro &lt;4x4&gt;\n</td>", admin.Html.Replace("\r", ""));

            // A separate session sees the new model, so models outlive the session that included
            // them.
            var form = WebSession.Admin();
            form.Get("Contratovd.aspx");
            Assert.Contains("<option value=\"Cronos\">Cronos</option>", form.Html);

            admin.Post("ddlExec", "Cronos", "Button1", "Excluir");
            Assert.Equal("Modelo Excluido.", admin.Label("lbAlert"));
            Assert.DoesNotContain("Cronos", admin.Html);
        }

        [Fact]
        public async Task PageMethodEchoesItsParameter()
        {
            using (var client = new HttpClient())
            {
                var json = new StringContent("{\"param\":\"x\"}", Encoding.UTF8, "application/json");
                // An ASP.NET page method answers JSON wrapped in a "d" property.
                var response = await client.PostAsync(WebSession.Base + "Config.aspx/Teste", json);
                Assert.Equal("{\"d\":\"x\"}", await response.Content.ReadAsStringAsync());
            }
        }
    }
}
