using System;
using System.Globalization;
using Xunit;

namespace ContratoZennono.Tests
{
    [Collection("site")]
    public class ContractTests
    {
        [Fact]
        public void NewVehicleContractShowsTheEnteredDataAndTodayInPortuguese()
        {
            var admin = WebSession.Admin();
            admin.Get("Config.aspx");
            // The model is included first so it shows up in the vehicle list.
            admin.Post("txbModelo", "Argo", "btnIncluir", "Incluir");

            admin.Get("Index.aspx");
            // The seller field is prefilled with the signed-in user's name.
            Assert.Contains("id=\"txbVendedor\" type=\"text\" value=\"ADMINISTRADOR\"", admin.Html);
            Assert.Contains("<option value=\"Argo\">Argo</option>", admin.Html);
            Assert.DoesNotContain("id=\"divMultas\"", admin.Html);
            // The penalty block is rendered only after the box is ticked through a postback.
            admin.Post("CheckBox1", "on", "__EVENTTARGET", "CheckBox1");
            Assert.Contains("id=\"divMultas\"", admin.Html);
            Assert.DoesNotContain("id=\"divLimitacao\"", admin.Html);
            admin.Post("CheckBox4", "on", "__EVENTTARGET", "CheckBox4");
            Assert.Contains("id=\"divLimitacao\"", admin.Html);

            // Dates are typed as yyyy-MM-dd and must come out as dd/MM/yyyy.
            admin.Post("txbCliente", "Carlos Dias", "txbCPFCNPJ", "123.456.789-00", "ddlModels", "Argo", "txbAno", "2026",
                "txbModelo", "2027", "txbMultas", "R$ 300", "txbDataAvaliacao", "2026-11-30", "btnContrato", "Gerar contrato");

            Assert.EndsWith("/View/Result/ResultContratoVN.aspx", admin.Url.AbsolutePath);
            Assert.Equal("Carlos Dias", admin.Label("lbCliente"));
            Assert.Equal("Argo", admin.Label("lbVeiculo"));
            Assert.Equal("2026/2027", admin.Label("lbAnoModelo"));
            Assert.Equal("ADMINISTRADOR", admin.Label("lbVendedor"));
            Assert.Equal("R$ 300", admin.Label("lbMultas"));
            Assert.Equal("30/11/2026", admin.Label("lbDataAvaliacao"));
            // The month name comes from the pt-BR culture and is compared ignoring case.
            string month = new CultureInfo("pt-BR").DateTimeFormat.GetMonthName(DateTime.Now.Month);
            Assert.EndsWith(DateTime.Now.Day + " de " + month + " de " + DateTime.Now.Year, admin.Label("lbDataAtual"), System.StringComparison.OrdinalIgnoreCase);

            admin.Get("Index.aspx");
            admin.Expire();
            admin.Post("txbCliente", "Carlos Dias", "btnContrato", "Gerar contrato");
            Assert.EndsWith("/View/Login.aspx", admin.Url.AbsolutePath);
        }

        [Fact]
        public void DirectSaleContractEnablesTheUsedCarFieldsAndFormatsCepAndDates()
        {
            var admin = WebSession.Admin();
            admin.Get("Contratovd.aspx");
            // The used-car fields stay disabled, and so unposted, until VeiculoSeminovo is ticked.
            Assert.Matches("id=\"placaUsado\"[^>]*disabled", admin.Html);
            admin.Post("VeiculoSeminovo", "on", "__EVENTTARGET", "VeiculoSeminovo");
            Assert.DoesNotMatch("id=\"placaUsado\"[^>]*disabled", admin.Html);

            admin.Post("VeiculoSeminovo", "on", "txbCliente", "Bruna Alves", "txbCEP", "01001000", "txbDataCompra", "2026-12-01",
                "txbDesconto", "5%", "placaUsado", "ABC1D23", "valorAvaliacao", "40000", "dtAvaliacao", "2026-11-30",
                "btnContrato", "Gerar contrato");

            Assert.EndsWith("/View/Result/ResultContratoVD.aspx", admin.Url.AbsolutePath);
            Assert.Equal("Bruna Alves", admin.Label("lbNomeCliente"));
            // The eight-digit CEP 01001000 is shown as 01001-000 at the end of the address.
            Assert.EndsWith(" - 01001-000", admin.Label("lbEndereco"));
            Assert.Equal("01/12/2026", admin.Label("lbDataCompra"));
            Assert.Equal("30/11/2026", admin.Label("lbDataAvaliacao"));
            Assert.Equal("ABC1D23", admin.Label("lbPlacaSeminovo"));
            // The typed "5%" is shown as "5".
            Assert.Equal("5", admin.Label("lbDesconto"));

            // Redirects are not followed, so the result page can be requested directly after a
            // post made without a session.
            var expired = new WebSession(followRedirects: false);
            expired.SignIn(SignInTests.AdminEmail, SignInTests.AdminPassword);
            expired.Get("Contratovd.aspx");
            expired.Expire();
            expired.Post("txbCliente", "Bruna Alves", "txbCEP", "01001000", "txbDataCompra", "2026-12-01", "btnContrato", "Gerar contrato");
            expired.Get("Result/ResultContratoVD.aspx");
            Assert.DoesNotContain("Bruna Alves", expired.Html);
        }

        [Fact]
        public void B2BContractIsUpperCasedWithIcmsAndIpiAnswers()
        {
            // The B2B screen works without signing in, and its output is upper-cased.
            var visitor = new WebSession();
            visitor.Get("Contratob2b.aspx");
            // CheckBox0 answers ICMS on the version and CheckBox3 answers IPI on the options.
            // Unticked boxes give "Não".
            visitor.Post("txbCliente", "frota sul ltda", "txbEndereco", "rua b", "txbNumero", "20", "txbCor", "branco", "txbQtde", "3",
                "CheckBox0", "on", "CheckBox3", "on", "txbConcess", "zennono sul", "btnContrato", "Gerar proposta");

            Assert.EndsWith("/View/Result/ResultContratoB2B.aspx", visitor.Url.AbsolutePath);
            Assert.Equal("FROTA SUL LTDA", visitor.Label("lbNome"));
            Assert.Equal("RUA B, 20", visitor.Label("lbEndereco"));
            Assert.Equal("ZENNONO SUL", visitor.Label("lbConcessionariaEntrega"));
            Assert.Equal("Sim", visitor.Label("lbICMSVersao"));
            Assert.Equal("Não", visitor.Label("lbICMSOpcionais"));
            Assert.Equal("Não", visitor.Label("lbIPIVersao"));
            Assert.Equal("Sim", visitor.Label("lbIPIOpcionais"));

            visitor.Get("Contratob2b.aspx");
            visitor.Post("Button2", "Ir para o login");
            Assert.EndsWith("/View/Login.aspx", visitor.Url.AbsolutePath);
        }
    }
}
