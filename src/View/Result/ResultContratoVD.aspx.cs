/*
 * Shows a direct-sale contract stored in Session["ContratoVD"] on a page headed by today's date
 * written out in Portuguese. On the first request it sends visitors without a session user to the
 * login page and those without a stored contract to the contract form. Otherwise it copies the
 * contract's text fields into labels, reformats the CEP and dates, and fills the used-vehicle
 * labels only when a plate was given. Postbacks do nothing in Page_Load.
 */
using ContratoZennono.Control;
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ContratoZennono.View.Result
{
    public class ResultContratoVD : System.Web.UI.Page
    {
        protected Label lbDataAtual;
        protected Label lbNomeCliente;
        protected Label lbCategoria;
        protected Label lbDesconto;
        protected Label lbVendedor;
        protected Label lbModelo;
        protected Label lbQtd;
        protected Label lbCor;
        protected Label lbAnoModelo;
        protected Label lbOpcionais;
        protected Label lbCortesia;
        protected Label lbObs;
        protected Label lbValorTotal;
        protected Label lbValorTotalDesconto;
        protected Label lbEmpresa;
        protected Label lbCnpj;
        protected Label lbTel;
        protected Label lbEmail;
        protected Label lbInscricaoEstadual;
        protected Label lbEndereco;
        protected Label lbCidade;
        protected Label lbEstado;
        protected Label lbPlacaSeminovo;
        protected Label lbNomeResponsavel;
        protected Label lbValorSeminovo;
        protected Label lbDataAvaliacao;
        protected Label lbDataCompra;
        protected Label lbConcessionaria;
        protected Label lbPrazo;
        protected Label lbFormaPagamento;
        protected Label lbNomeCliente2;

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                // The heading date is set before the session checks, so it is filled even on a
                // request that is then redirected.
                lbDataAtual.Text = DataExtenso();


                if (Session["User"] == null)
                {
                    // Redirect with false does not end the response, so the return is what keeps
                    // the rest of Page_Load from running; the page lifecycle itself still
                    // continues.
                    Response.Redirect("../Login.aspx", false);
                    return;
                }

                if (Session["ContratoVD"] == null)
                {
                    Response.Redirect("../Contratovd.aspx",false);
                    return;

                }

                ContratoVD contrato = (ContratoVD)Session["ContratoVD"];

                lbNomeCliente.Text = contrato.NomeCliente;
                lbCategoria.Text = contrato.Categoria;
                lbVendedor.Text = contrato.Vendedor;
                lbModelo.Text = contrato.Modelo;
                lbQtd.Text = contrato.Qtd;
                lbCor.Text = contrato.Cor;
                lbAnoModelo.Text = contrato.AnoModelo;
                lbOpcionais.Text = contrato.Opcionais;                
                lbValorTotal.Text = contrato.ValorTotal;
                lbValorTotalDesconto.Text = contrato.ValorTotalDesconto;
                lbEmpresa.Text = contrato.Empresa;
                lbTel.Text = contrato.Tel;
                lbEmail.Text = contrato.Email;
                lbInscricaoEstadual.Text = contrato.InscricaoEstadual;
                // The CEP has dots and hyphens removed, then it is split into five and three
                // characters: "01.310-100" becomes "01310100" and then "01310-100". It needs at
                // least eight characters after stripping; fewer make Substring throw, and any
                // characters past the eighth are dropped.
                lbEndereco.Text = contrato.Endereco + ", " + contrato.Numero + ", " + contrato.Bairro + " - " + contrato.Cep.Replace(".", "").Replace("-", "").Substring(0,5)+ "-" + contrato.Cep.Replace(".", "").Replace("-", "").Substring(5, 3) ;
                lbCidade.Text = contrato.Cidade;
                lbEstado.Text = contrato.Estado;
                lbNomeResponsavel.Text = contrato.NomeResponsavel;
                // DataCompra is parsed with the current culture and printed day/month/year; text
                // that does not parse throws a FormatException.
                lbDataCompra.Text = DateTime.Parse(contrato.DataCompra).ToString("dd/MM/yyyy");
                lbConcessionaria.Text = contrato.Concessionaria;
                lbPrazo.Text = contrato.Prazo;
                lbFormaPagamento.Text = contrato.FormaPagamento;
                lbNomeCliente2.Text = contrato.NomeCliente2;
                lbCnpj.Text = contrato.CpfCnpj;
                lbObs.Text = contrato.Observacao;
                lbCortesia.Text = contrato.Cortesia;
                // Percent signs are stripped and the rest trimmed, so "10 %" shows as "10".
                lbDesconto.Text = contrato.Desconto.Replace("%", "").Trim();

                // The used-vehicle labels, including the DataAvaliacao parse, are touched only
                // when PlacaSeminovo is non-empty; with no plate, DataAvaliacao is never parsed.
                if (!String.IsNullOrEmpty(contrato.PlacaSeminovo))
                {
                    lbPlacaSeminovo.Text = contrato.PlacaSeminovo;
                    lbDataAvaliacao.Text = DateTime.Parse(contrato.DataAvaliacao).ToString("dd/MM/yyyy");
                    lbValorSeminovo.Text = contrato.ValorSeminovo;
                }
            }
        }


        /// <summary>
        /// Builds "weekday, day de month de year" from the pt-BR culture's month and day names,
        /// title-cased with that culture's casing rules. The day has no leading zero.
        /// </summary>
        public string DataExtenso()
        {
            System.Globalization.CultureInfo culture =
                new System.Globalization.CultureInfo("pt-BR");
            System.Globalization.DateTimeFormatInfo dtTimeInfo = culture.DateTimeFormat;

            int dia = DateTime.Now.Day,
              ano = DateTime.Now.Year;
            string mes = culture.TextInfo.ToTitleCase(dtTimeInfo.GetMonthName(DateTime.Now.Month));
            string diaDaSemana = culture.TextInfo.ToTitleCase(dtTimeInfo.GetDayName(DateTime.Now.DayOfWeek));

            return String.Format("{0}, {1} de {2} de {3}", diaDaSemana, dia, mes, ano);

        }
    }
}
