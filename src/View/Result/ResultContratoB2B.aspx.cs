/*
 * Shows a B2B vehicle contract read from Session["ContratoB2"] in read-only labels, uppercasing
 * most text. It runs on every load, postback or not. When the session entry is missing nothing is
 * assigned, and the labels keep whatever the markup gives them.
 */
using ContratoZennono.Control;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ContratoZennono.View.Result
{
    public class ResultContratoB2B : System.Web.UI.Page
    {
        protected Label lbCpf;
        protected Label lbNome;
        protected Label lbEndereco;
        protected Label lbBairro;
        protected Label lbCidade;
        protected Label lbEstado;
        protected Label lbCep;
        protected Label lbCelular;
        protected Label lbFax;
        protected Label lbEmail;
        protected Label lbTipoDocumento;
        protected Label lbNumeroDocumento;
        protected Label lbOrgaoExpeditor;
        protected Label lbPessoaPolitica;
        protected Label lbCpfPreposto;
        protected Label lbNomePreposto;
        protected Label lbTipoDocumentoPreposto;
        protected Label lbNumeroDocumentoPreposto;
        protected Label lbOrgaoExpeditorPreposto;
        protected Label lbPessoaPoliticaPreposto;
        protected Label lbDataConstituicao;
        protected Label lbICMSVersao;
        protected Label lbICMSOpcionais;
        protected Label lbIPIVersao;
        protected Label lbIPIOpcionais;
        protected Label lbDataCriacao;
        protected Label lbDataValidade;
        protected Label lbNirfInvalido;
        protected Label lbCodigoControle;
        protected Label lbObservacoes;
        protected Label lbVeiculo;
        protected Label lbCor;
        protected Label lbOpc;
        protected Label lbValorUnit;
        protected Label lbQtd;
        protected Label lbValorTotal;
        protected Label lbValorTotal2;
        protected Label lbNumeroProposta;
        protected Label lbDataPropostaCompra;
        protected Label lbConcessionariaEntrega;
        protected Label lbFormaPagamento;
        protected Label lbCnpj;
        protected Label lbNomeFaturamento;

        protected void Page_Load(object sender, EventArgs e)
        {

            if (Session["ContratoB2"] != null)
            {
                ContratoB2 contrato = (ContratoB2)Session["ContratoB2"];

                // Every string property read in this block with ToUpper or Trim must be non-null,
                // or a NullReferenceException stops the page.
                lbNome.Text = contrato.Nome.ToUpper();
                lbCpf.Text = contrato.cpf.ToUpper();
                // The address is "logradouro, Numero", with ", Complemento" appended only when the
                // complement is not blank after trimming; for example "RUA A", "10" and "APTO 2"
                // give "RUA A, 10, APTO 2".
                lbEndereco.Text = contrato.logradouro.ToUpper() + ", " + contrato.Numero.ToUpper();

                if (!string.IsNullOrEmpty(contrato.Complemento.Trim()))
                {
                    lbEndereco.Text += ", " + contrato.Complemento.ToUpper();
                }

                lbBairro.Text = contrato.Bairro.ToUpper();
                lbCidade.Text = contrato.Cidade.ToUpper();
                lbEstado.Text = contrato.Estado.ToUpper();
                lbCep.Text = contrato.Cep.ToUpper();
                // Area code and number are joined with no separator, and only the number part is
                // uppercased; "11" and "99999-0000" give "1199999-0000".
                lbFax.Text = contrato.DDD3 + contrato.Tel3.ToUpper();
                lbCelular.Text = contrato.DDD2 + contrato.Tel2.ToUpper();
                lbEmail.Text = contrato.Email.ToUpper();
                // The ICMS and IPI values are copied as they are, without uppercasing.
                lbICMSVersao.Text = contrato.cbIcmsV;
                lbICMSOpcionais.Text = contrato.cbIcmsO;
                lbIPIVersao.Text = contrato.cbIpiV;
                lbIPIOpcionais.Text = contrato.cbIpiO;
                lbVeiculo.Text = contrato.Veiculo.ToUpper();
                lbCor.Text = contrato.Cor.ToUpper();
                lbOpc.Text = contrato.Opcionais.ToUpper();
                lbValorUnit.Text = contrato.PrecoUnit.ToUpper();
                lbQtd.Text = contrato.Qtd.ToUpper();
                // The same total price fills two labels.
                lbValorTotal.Text = contrato.PrecoTotal.ToUpper();
                lbValorTotal2.Text = contrato.PrecoTotal.ToUpper();
                // The proposal date is the server's date at render time, not a contract field;
                // ToString() uses the current culture's default format, which includes a midnight
                // time part.
                lbDataPropostaCompra.Text = DateTime.Today.ToString();
                lbConcessionariaEntrega.Text = contrato.concess.ToUpper();
            }

        }

    }
}
