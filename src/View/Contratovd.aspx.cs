/*
 * Turns a direct-sale contract form into a ContratoVD object and passes it to
 * Result/ResultContratoVD.aspx in the session entry "ContratoVD". The first request needs a
 * logged-in User, shows the admin links when the Perfil is "ADM" and fills the model drop-down.
 * Every postback runs divSeminovo in Page_Load, before the click handler, so the trade-in fields
 * are enabled or cleared before BtnGerar_Click reads them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ContratoZennono.Control;
using System.Data;

namespace ContratoZennono.View
{
    public partial class Contratovd : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadInfos();
            }
            if (IsPostBack)
            {
                divSeminovo();
            }
        }

        /// <summary>
        /// Matches the three trade-in inputs to VeiculoSeminovo. When it is checked, the disabled
        /// attribute is removed so the browser posts the inputs. When it is unchecked, their values
        /// are emptied and disabled is set, so they render blank and locked.
        /// </summary>
        private void divSeminovo()
        {
            if (VeiculoSeminovo.Checked)
            {
                placaUsado.Attributes.Remove("disabled");
                valorAvaliacao.Attributes.Remove("disabled");
                dtAvaliacao.Attributes.Remove("disabled");
            }
            else
            {
                placaUsado.Value = string.Empty;
                valorAvaliacao.Value = string.Empty;
                dtAvaliacao.Value = string.Empty;
                placaUsado.Attributes.Add("disabled", "");
                valorAvaliacao.Attributes.Add("disabled", "");
                dtAvaliacao.Attributes.Add("disabled", "");
            }
        }

        private void LoadInfos()
        {
            // Passing true ends the response, so the admin links and the models load only for a
            // logged-in User.
            if (Session["User"] == null)
            {
                Response.Redirect("Login.aspx", true);
                return;
            }
            User usr = (User)Session["User"];
            if (usr.Perfil == "ADM")
            {
                MenuAdm1.Visible = true;
                MenuAdm2.Visible = true;
            }
            this.loadModels();
        }


        private void loadModels()
        {
            MainControl mc = new MainControl();

            DataTable dt = mc.ListModels();

            ddlModels.DataSource = dt;
            ddlModels.DataTextField = "DESCRICAO";
            ddlModels.DataBind();
        }
        protected void BtnGerar_Click(object sender, EventArgs e)
        {

            ContratoVD cvd = new ContratoVD();

            cvd.NomeCliente = txbCliente.Value;
            cvd.Categoria = txbCategoria.Value;
            cvd.Vendedor = txbVendedor.Value;
            cvd.Modelo = ddlModels.SelectedValue;
            cvd.Qtd = txbQtde.Value;
            cvd.Cor = txbCor.Value;
            // Year and model are joined with a slash, so "2020" and "2021" give "2020/2021", and
            // two empty boxes give "/".
            cvd.AnoModelo = txbAno.Value + "/" + txbModelo.Value;
            cvd.Opcionais = txbOpcional.Value;
            // The prefix is added even to an empty box, which gives "R$ ".
            cvd.ValorTotal = "R$ " + txbPrecoPublico.Value;
            cvd.ValorTotalDesconto = "R$ " + txbPrecoVenda.Value;
            cvd.Empresa = txbRazaoSocial.Value;
            cvd.Tel = telefone1.Value;
            cvd.Email = txbEmail.Value;
            cvd.InscricaoEstadual = txbInscricao.Value;
            cvd.Endereco = txbEndereco.Value;
            cvd.Numero = txbNumero.Value;
            cvd.Bairro = txbBairro.Value;
            cvd.Cep = txbCEP.Value;
            cvd.Cidade = txbCidade.Value;
            cvd.Estado = txbEstado.Value;
            // The same client name also fills NomeResponsavel and NomeCliente2.
            cvd.NomeResponsavel = txbCliente.Value;
            cvd.DataCompra = txbDataCompra.Value;
            cvd.Concessionaria = txbLoja.Value;
            cvd.Prazo = txbPrazo.Value;
            cvd.FormaPagamento = txbPagamento.Value;
            cvd.NomeCliente2 = txbCliente.Value;
            cvd.CpfCnpj = txbCPFCNPJ.Value;
            cvd.Observacao = txbObservacao.Value;
            cvd.Cortesia = txbCortesia.Value;
            cvd.Desconto = txbDesconto.Value;


            // When unchecked, the trade-in value is "R$ " and the plate and date are empty
            // strings, the same as the cleared inputs.
            if (VeiculoSeminovo.Checked)
            {
                cvd.ValorSeminovo = "R$ " + valorAvaliacao.Value;
                cvd.PlacaSeminovo = placaUsado.Value;
                cvd.DataAvaliacao = dtAvaliacao.Value;
            }
            else
            {
                cvd.ValorSeminovo = "R$ ";
                cvd.PlacaSeminovo = "";
                cvd.DataAvaliacao = "";
            }


            // The result page gets the contract only through this session entry; Redirect with no
            // second argument ends this response.
            Session["ContratoVD"] = cvd;
            Response.Redirect("Result/ResultContratoVD.aspx");
        }
    }
}
