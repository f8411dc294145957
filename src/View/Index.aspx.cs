/*
 * Collects a vehicle sales contract's client, vehicle, payment and condition fields for a
 * logged-in user and hands them to a result page through session state. On the first request it
 * reads the user from Session["User"], fills the seller field, shows the admin menu links for the
 * ADM profile and binds the model list. On every postback it rebuilds a ContratoVN from the inputs
 * so the fines and limitation panels follow their checkboxes. The save handler builds the same
 * kind of ContratoVN, stores it in Session["DadosContrato"] and the seller name in
 * Session["Vendedor"], then redirects to Result/ResultContratoVN.aspx.
 */
using ContratoZennono.Control;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ContratoZennono.View
{
    public class Index : System.Web.UI.Page
    {
        /// <summary>
        /// Protected control fields are bound by id to server controls in the page markup, so a
        /// renamed field needs the matching id changed in the .aspx.
        /// </summary>
        protected HtmlForm Form1;
        protected HtmlAnchor MenuAdm1;
        protected HtmlAnchor MenuAdm2;
        protected HtmlInputText txbVendedor;
        protected HtmlInputText txbCliente;
        protected HtmlInputText txbRG;
        protected HtmlInputText txbCPFCNPJ;
        protected HtmlInputText telefone1;
        protected HtmlInputGenericControl txbEmail;
        protected HtmlInputText txbCEP;
        protected HtmlInputText txbEndereco;
        protected HtmlInputText txbNumero;
        protected HtmlInputText txbBairro;
        protected HtmlInputText txbComplemento;
        protected HtmlInputText txbCidade;
        protected HtmlInputText txbEstado;
        protected DropDownList ddlModels;
        protected HtmlInputGenericControl txbAno;
        protected HtmlInputGenericControl txbModelo;
        protected HtmlInputText txbCor;
        protected HtmlInputText txbOpcional;
        protected HtmlInputText txbCortesia;
        protected HtmlInputText txbObs;
        protected HtmlInputGenericControl txbPrazo;
        protected HtmlInputText txbValorVeiculo;
        protected HtmlInputText txbSinal;
        protected HtmlInputGenericControl txbValorTributos;
        protected HtmlInputText txbVeiculoSeminovo;
        protected HtmlInputText txbAvaliacao;
        protected HtmlInputGenericControl txbDataAvaliacao;
        protected HtmlSelect txbLoja;
        /// <summary>
        /// CheckBox0 to CheckBox4 map, in order, to the Procedencia, DebitoMulta, DebitoImposto,
        /// Alienacao and Existencia flags; CheckBox1 also reveals divMultas and CheckBox4 reveals
        /// divLimitacao.
        /// </summary>
        protected CheckBox CheckBox0;
        protected CheckBox CheckBox1;
        protected CheckBox CheckBox2;
        protected CheckBox CheckBox3;
        protected CheckBox CheckBox4;
        protected HtmlGenericControl divMultas;
        protected TextBox txbMultas;
        protected HtmlInputText txbTaxaAnual;
        protected HtmlGenericControl divLimitacao;
        protected HtmlInputText txbLimitacao;
        protected Button btnContrato;

        /// <summary>
        /// Page_Load runs before any button click handler, so on a postback the panels are already
        /// set from the posted checkbox states when btnSalvar_Click runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                LoadInfos();
            }


            if (IsPostBack)
            {
                ChangeVisible();
            }

        }

        /// <summary>
        /// Needs a logged-in user; Response.Redirect with true ends the response, so the return is
        /// only reached if the redirect does not stop execution.
        /// </summary>
        private void LoadInfos()
        {

            if (Session["User"] == null)
            {
                Response.Redirect("Login.aspx", true);
                return;
            }

            User user = (User)Session["User"];
            MainControl control = new MainControl();

            // The ID returned by MainControl.GetId is assigned onto the user object taken from the
            // session.
            user.ID = control.GetId(user);


            txbVendedor.Value = user.Nome;

            // Only the exact profile string "ADM" shows the two admin links; any other profile
            // leaves them as the markup sets them.
            if (user.Perfil == "ADM")
            {
                MenuAdm1.Visible = true;
                MenuAdm2.Visible = true;
            }

            loadModels();
        }

        /// <summary>
        /// Binds the DataTable from ListModels, showing its DESCRICAO column. With no
        /// DataValueField set, each item's value equals its text, so ddlModels.SelectedValue later
        /// yields the model description.
        /// </summary>
        private void loadModels()
        {
            MainControl control = new MainControl();
            DataTable models = control.ListModels();

            ddlModels.DataSource = models;
            ddlModels.DataTextField = "DESCRICAO";
            ddlModels.DataBind();
        }

        /// <summary>
        /// Rebuilds a contract from the posted inputs and toggles the conditional panels. The
        /// ContratoVN is local to this method; its lasting effects are the panel visibility, the
        /// focus and the values written back into the inputs.
        /// </summary>
        private void ChangeVisible()
        {
            ContratoVN contrato = new ContratoVN();

            contrato.Vendedor = txbVendedor.Value;
            contrato.Cliente = txbCliente.Value;
            contrato.RG = txbRG.Value;
            contrato.CPF = txbCPFCNPJ.Value;
            contrato.Telefone1 = telefone1.Value;
            contrato.Email = txbEmail.Value;
            contrato.Endereco = txbEndereco.Value;
            contrato.Bairro = txbBairro.Value;
            contrato.Numero = txbNumero.Value;
            contrato.Complemento = txbComplemento.Value;
            contrato.CEP = txbCEP.Value;
            contrato.Cidade = txbCidade.Value;
            contrato.Estado = txbEstado.Value;

            contrato.Veiculo = ddlModels.SelectedValue;
            contrato.Ano = txbAno.Value;
            contrato.Modelo = txbModelo.Value;
            contrato.Cor = txbCor.Value;
            contrato.Opcional = txbOpcional.Value;
            contrato.Cortesia = txbCortesia.Value;
            contrato.Observacao = txbObs.Value;

            contrato.Prazo = txbPrazo.Value;
            contrato.Veiculo = txbValorVeiculo.Value;
            contrato.Sinal = txbSinal.Value;
            contrato.VeiculoSeminovo = txbVeiculoSeminovo.Value;
            contrato.Avaliacao = txbAvaliacao.Value;
            contrato.DataAvaliacao = txbDataAvaliacao.Value;
            contrato.Loja = txbLoja.Value;

            // Each flag starts at 0 and becomes 1 only if its checkbox is checked, so every flag
            // ends as 0 or 1.
            contrato.Procedencia = 0;
            contrato.DebitoMulta = 0;
            contrato.DebitoImposto = 0;
            contrato.Alienacao = 0;
            contrato.Existencia = 0;

            if (CheckBox0.Checked)
            {
                contrato.Procedencia = 1;

            }
            if (CheckBox1.Checked)
            {
                contrato.DebitoMulta = 1;

            }
            if (CheckBox2.Checked)
            {
                contrato.DebitoImposto = 1;

            }
            if (CheckBox3.Checked)
            {
                contrato.Alienacao = 1;

            }
            if (CheckBox4.Checked)
            {
                contrato.Existencia = 1;

            }

            contrato.Multas = txbMultas.Text;
            contrato.TaxaAnual = txbTaxaAnual.Value;
            contrato.Limitacao = txbLimitacao.Value;

            // A checked CheckBox1 shows the fines panel and puts the cursor in txbMultas;
            // unchecking hides it on the next postback. If both CheckBox1 and CheckBox4 are
            // checked, the later Focus call, on txbLimitacao, is the one the page keeps.
            if (CheckBox1.Checked)
            {
                divMultas.Visible = true;
                txbMultas.Focus();
            }
            else
            {
                divMultas.Visible = false;
            }


            if (CheckBox4.Checked)
            {
                divLimitacao.Visible = true;
                txbLimitacao.Focus();
            }
            else
            {
                divLimitacao.Visible = false;
            }


            // Writes the contract values back into the inputs. contrato.Veiculo was last set from
            // txbValorVeiculo, so that input receives its own value again.
            txbVendedor.Value = contrato.Vendedor;
            txbCliente.Value = contrato.Cliente;
            txbRG.Value = contrato.RG;
            txbCPFCNPJ.Value = contrato.CPF;
            telefone1.Value = contrato.Telefone1;
            txbEmail.Value = contrato.Email;
            txbEndereco.Value = contrato.Endereco;
            txbBairro.Value = contrato.Bairro;
            txbNumero.Value = contrato.Numero;
            txbComplemento.Value = contrato.Complemento;
            txbCEP.Value = contrato.CEP;
            txbCidade.Value = contrato.Cidade;
            txbEstado.Value = contrato.Estado;

            txbAno.Value = contrato.Ano;
            txbModelo.Value = contrato.Modelo;
            txbCor.Value = contrato.Cor;
            txbOpcional.Value = contrato.Opcional;
            txbCortesia.Value = contrato.Cortesia;
            txbObs.Value = contrato.Observacao;

            txbPrazo.Value = contrato.Prazo;
            txbValorVeiculo.Value = contrato.Veiculo;
            txbSinal.Value = contrato.Sinal;
            txbVeiculoSeminovo.Value = contrato.VeiculoSeminovo;
            txbAvaliacao.Value = contrato.Avaliacao;
            txbDataAvaliacao.Value = contrato.DataAvaliacao;
            txbLoja.Value = contrato.Loja;



            if (CheckBox0.Checked)
            {
                contrato.Procedencia = 1;

            }
            if (CheckBox1.Checked)
            {
                contrato.DebitoMulta = 1;

            }
            if (CheckBox2.Checked)
            {
                contrato.DebitoImposto = 1;

            }
            if (CheckBox3.Checked)
            {
                contrato.Alienacao = 1;

            }
            if (CheckBox4.Checked)
            {
                contrato.Existencia = 1;

            }


            contrato.Multas = txbMultas.Text;
            contrato.TaxaAnual = txbTaxaAnual.Value;
            contrato.Limitacao = txbLimitacao.Value;
        }
        /// <summary>
        /// Builds the full contract from the form, including ValorVeiculo and TributoComercial,
        /// which the postback rebuild does not set, and passes it to the result page through the
        /// session.
        /// </summary>
        protected void btnSalvar_Click(object sender, EventArgs e)
        {
            ContratoVN contrato = new ContratoVN();

            contrato.Vendedor = txbVendedor.Value;
            contrato.Cliente = txbCliente.Value;
            contrato.RG = txbRG.Value;
            contrato.CPF = txbCPFCNPJ.Value;
            contrato.Telefone1 = telefone1.Value;
            contrato.Email = txbEmail.Value;
            contrato.Endereco = txbEndereco.Value;
            contrato.Bairro = txbBairro.Value;
            contrato.Numero = txbNumero.Value;
            contrato.Complemento = txbComplemento.Value;
            contrato.CEP = txbCEP.Value;
            contrato.Cidade = txbCidade.Value;
            contrato.Estado = txbEstado.Value;
            // Without a DataValueField, SelectedValue here is the chosen model's DESCRICAO text.
            contrato.Veiculo = ddlModels.SelectedValue;
            contrato.Ano = txbAno.Value;
            contrato.Modelo = txbModelo.Value;
            contrato.Cor = txbCor.Value;
            contrato.Opcional = txbOpcional.Value;
            contrato.Cortesia = txbCortesia.Value;
            contrato.Observacao = txbObs.Value;
            contrato.Prazo = txbPrazo.Value;
            contrato.ValorVeiculo = txbValorVeiculo.Value;
            contrato.Sinal = txbSinal.Value;
            contrato.VeiculoSeminovo = txbVeiculoSeminovo.Value;
            contrato.Avaliacao = txbAvaliacao.Value;
            contrato.DataAvaliacao = txbDataAvaliacao.Value;
            contrato.Loja = txbLoja.Value;
            contrato.TributoComercial = txbValorTributos.Value;
            // Condition flags default to 0 and are raised to 1 for each checked box, as in
            // ChangeVisible.
            contrato.Procedencia = 0;
            contrato.DebitoMulta = 0;
            contrato.DebitoImposto = 0;
            contrato.Alienacao = 0;
            contrato.Existencia = 0;

            if (CheckBox0.Checked)
            {
                contrato.Procedencia = 1;

            }
            if (CheckBox1.Checked)
            {
                contrato.DebitoMulta = 1;

            }
            if (CheckBox2.Checked)
            {
                contrato.DebitoImposto = 1;

            }
            if (CheckBox3.Checked)
            {
                contrato.Alienacao = 1;

            }
            if (CheckBox4.Checked)
            {
                contrato.Existencia = 1;

            }

            contrato.Multas = txbMultas.Text;
            contrato.TaxaAnual = txbTaxaAnual.Value;
            contrato.Limitacao = txbLimitacao.Value;


            // The contract is stored before the user check, so it stays in the session even when
            // the request is sent to the login page.
            Session["DadosContrato"] = contrato;


            User user = (User)Session["User"];
            if (user == null)
            {
                Response.Redirect("Login.aspx", true);
                return;
            }
            // The result page gets the seller name from the session user, not from the txbVendedor
            // input.
            Session["Vendedor"] = user.Nome;


            Response.Redirect("Result/ResultContratoVN.aspx");
        }

    }
}
