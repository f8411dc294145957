/*
 * Turns a business-to-business contract form into a ContratoB2 object and hands it to the result
 * page through the session. The first request shows the admin links when the Perfil is "ADM" and
 * fills the model drop-down. Button3_Click copies each field, turns blank optional fields into a
 * single space and each check box into "Sim" or "Não", then stores the object and redirects.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ContratoZennono.Control;
using System.Data;

namespace ContratoZennono.View
{
    public partial class Contratob2b : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadInfos();
            }
        }
        private void LoadInfos()
        {
            // With no User in session the page still renders, but the admin links stay hidden and
            // no models are loaded.
            if (Session["User"] != null)
            {
                User usr = (User)Session["User"];
                if (usr.Perfil == "ADM")
                {
                    MenuAdm1.Visible = true;
                    MenuAdm2.Visible = true;
                }
                this.loadModels();
            }
        }
        private void loadModels()
        {
            MainControl mc = new MainControl();

            DataTable dt = mc.ListModels();

            ddlModels.DataSource = dt;
            ddlModels.DataTextField = "DESCRICAO";
            ddlModels.DataBind();
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Passing false lets the current request finish instead of ending it at once.
            Response.Redirect("Login.aspx", false);
        }
        protected void Button3_Click(object sender, EventArgs e)
        {
            ContratoB2 cb2 = new ContratoB2();
            cb2.Nome = txbCliente.Value;
            cb2.cpf = txbCPFCNPJ.Value;
            // A phone that is empty or only spaces becomes a single space instead of an empty
            // string; a filled one is kept as typed, untrimmed.
            if (telefone1.Value.Trim() == string.Empty)
            {
                cb2.Tel1 = " ";
            }
            else
            {

                cb2.Tel1 = telefone1.Value;
            }
            if (telefone2.Value.Trim() == string.Empty)
            {
                cb2.Tel2 = " ";
            }
            else
            {

                cb2.Tel2 = telefone2.Value;
            }
            cb2.Tel3 = " ";
            cb2.Email = txbEmail.Value;
            cb2.logradouro = txbEndereco.Value;
            cb2.Numero = txbNumero.Value;
            cb2.Complemento = txbComplemento.Value;
            cb2.Cep = txbCEP.Value;
            cb2.Bairro = txbBairro.Value;
            cb2.Cidade = txbCidade.Value;
            cb2.Estado = txbEstado.Value;

            // Each of the four check boxes becomes the text "Sim" when checked and "Não" when not.
            if (CheckBox0.Checked)
            {
                cb2.cbIcmsV = "Sim";
            }
            else
            {

                cb2.cbIcmsV = "Não";
            }
            if (CheckBox1.Checked)
            {
                cb2.cbIcmsO = "Sim";
            }
            else
            {
                cb2.cbIcmsO = "Não";
            }
            if (CheckBox2.Checked)
            {
                cb2.cbIpiV = "Sim";
            }
            else
            {
                cb2.cbIpiV = "Não";
            }
            if (CheckBox3.Checked)
            {
                cb2.cbIpiO = "Sim";
            }
            else
            {
                cb2.cbIpiO = "Não";
            }            
            // Only DataTextField is bound, so SelectedValue is the chosen model's DESCRICAO text.
            cb2.Veiculo = ddlModels.SelectedValue;
            cb2.Cor = txbCor.Value;
            cb2.Qtd = txbQtde.Value;
            // Unlike the phone checks, this test does not trim, so input made only of spaces is
            // kept as entered.
            if (txbOpcional.Value == string.Empty)
            {
                cb2.Opcionais = " ";
            }
            else
            {
                cb2.Opcionais = txbOpcional.Value;
            }
            cb2.PrecoUnit = txbPreçoUnitario.Value;
            cb2.PrecoTotal = txbPreçoTotal.Value;
            cb2.concess = txbConcess.Value;

            // The contract reaches the result page only through this session entry; Redirect with
            // no second argument ends the current response.
            Session["ContratoB2"] = cb2;
            Response.Redirect("Result/ResultContratoB2B.aspx");
        }


    }
}
