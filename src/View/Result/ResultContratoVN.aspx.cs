/*
 * Renders a printable contract from the ContratoVN that earlier pages left in session state. On
 * the first request, Page_Load writes today's date in long Portuguese form and checks that a
 * seller is logged in and that contract data exists. It then hands the data to PreencheCampos,
 * which copies it into labels and sets checkboxes from the integer flags.
 */
using System;
using System.Globalization;
using ContratoZennono.Control;

namespace ContratoZennono.View.Result
{
    public partial class ResultContratoVN : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lbDataAtual.Text = DataExtenso();
                lbDataAtual2.Text = DataExtenso();

                // The date labels are filled before these checks. Redirect with false does not end
                // the request, so the return is what stops the code from reaching the cast below.
                if (Session["Vendedor"] == null)
                {
                    Response.Redirect("../Login.aspx", false);
                    return;
                }

                if (Session["DadosContrato"] == null)
                {
                    Response.Redirect("../Index.aspx", false);
                    return;
                }

                ContratoVN cvn = (ContratoVN)Session["DadosContrato"];

                PreencheCampos(cvn);
            }
        }
        protected void PreencheCampos(ContratoVN cvn)
        {
            lbCliente.Text = cvn.Cliente;
            lbRg.Text = cvn.RG;
            lbCpf.Text = cvn.CPF;
            // Parts are joined even when empty, so a missing Complemento leaves ", , " between
            // Numero and Bairro.
            lbEndereco.Text = cvn.Endereco + ", " + cvn.Numero + ", " + cvn.Complemento + ", " + cvn.Bairro + ", " + cvn.CEP + ", " + cvn.Cidade + " - " + cvn.Estado;
            lbTelefone.Text = cvn.Telefone1;
            lbEmail.Text = cvn.Email;
            lbVeiculo.Text = cvn.Veiculo;
            lbAnoModelo.Text = cvn.Ano + "/" + cvn.Modelo;
            lbCor.Text = cvn.Cor;
            lbOpc.Text = cvn.Opcional;
            lbCortesia.Text = cvn.Cortesia;
            lbObs.Text = cvn.Observacao;
            lbPrazo.Text = cvn.Prazo;
            lbValorVeiculo.Text = cvn.ValorVeiculo;
            lbSinal.Text = cvn.Sinal;
            lbPlacaSeminovo.Text = cvn.VeiculoSeminovo;
            lbValorSeminovo.Text = cvn.Avaliacao;
            lbVendedor.Text = cvn.Vendedor;
            // The whole trade-in block, including the second copies of plate, client and value, is
            // filled only when DataAvaliacao has text. DateTime.Parse reads that text with the
            // thread's current culture and throws on text it cannot parse; otherwise the value is
            // rewritten as dd/MM/yyyy.
            if (!String.IsNullOrEmpty(cvn.DataAvaliacao))
            {
                lbDataAvaliacao.Text = DateTime.Parse(cvn.DataAvaliacao).ToString("dd/MM/yyyy");

            lbPlacaSeminovo2.Text = cvn.VeiculoSeminovo;
            lbCliente2.Text = cvn.Cliente;
            lbValorSeminovo2.Text = cvn.Avaliacao;
            lbDataAvaliacao2.Text = DateTime.Parse(cvn.DataAvaliacao).ToString("dd/MM/yyyy");
            }

            lbtributo.Text = cvn.TributoComercial;
            // Each flag checks its box only when it equals 1, and the Multas and TaxaAnual texts
            // are shown only alongside their flags.
            if (cvn.Procedencia == 1)
            {
                cbGarantia.Checked = true;
            }
            if (cvn.DebitoMulta == 1)
            {
                cbDebitoMultas.Checked = true;
                lbMultas.Text = cvn.Multas;
            }
            if (cvn.DebitoImposto == 1)
            {
                cbDebitosImpostos.Checked = true;
                lbTaxas.Text = cvn.TaxaAnual;
            }
            if (cvn.Alienacao == 1)
            {
                cbAliencacao.Checked = true;
            }
            if (cvn.Existencia == 1)
            {
                CheckBox1.Checked = true;
            }
        }
        /// <summary>
        /// Builds "weekday, day de month de year" from pt-BR names with each word title-cased. The
        /// day is not zero-padded.
        /// </summary>
        public string DataExtenso()
        {
            CultureInfo culture = new CultureInfo("pt-BR");

            DateTimeFormatInfo formatInfo = culture.DateTimeFormat;

            int day = DateTime.Now.Day;

            int year = DateTime.Now.Year;

            string monthName = culture.TextInfo.ToTitleCase(formatInfo.GetMonthName(DateTime.Now.Month));

            string dayName = culture.TextInfo.ToTitleCase(formatInfo.GetDayName(DateTime.Now.DayOfWeek));

            return dayName + ", " + day + " de " + monthName + " de " + year;
        }
    }
}
