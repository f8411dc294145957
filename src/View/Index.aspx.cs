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

        private void LoadInfos()
        {

            if (Session["User"] == null)
            {
                Response.Redirect("Login.aspx", true);
                return;
            }

            User user = (User)Session["User"];
            MainControl control = new MainControl();

            user.ID = control.GetId(user);


            txbVendedor.Value = user.Nome;

            if (user.Perfil == "ADM")
            {
                MenuAdm1.Visible = true;
                MenuAdm2.Visible = true;
            }

            loadModels();
        }

        private void loadModels()
        {
            MainControl control = new MainControl();
            DataTable models = control.ListModels();

            ddlModels.DataSource = models;
            ddlModels.DataTextField = "DESCRICAO";
            ddlModels.DataBind();
        }

        private void ChangeVisible()
        {
            ContratoVN contrato = new ContratoVN();

            contrato.Vendedor = txbVendedor.Value.ToString();
            contrato.Cliente = txbCliente.Value.ToString();
            contrato.RG = txbRG.Value.ToString();
            contrato.CPF = txbCPFCNPJ.Value.ToString();
            contrato.Telefone1 = telefone1.Value.ToString();
            contrato.Email = txbEmail.Value.ToString();
            contrato.Endereco = txbEndereco.Value.ToString();
            contrato.Bairro = txbBairro.Value.ToString();
            contrato.Numero = txbNumero.Value.ToString();
            contrato.Complemento = txbComplemento.Value.ToString();
            contrato.CEP = txbCEP.Value.ToString();
            contrato.Cidade = txbCidade.Value.ToString();
            contrato.Estado = txbEstado.Value.ToString();

            contrato.Veiculo = ddlModels.SelectedValue.ToString();
            contrato.Ano = txbAno.Value.ToString();
            contrato.Modelo = txbModelo.Value.ToString();
            contrato.Cor = txbCor.Value.ToString();
            contrato.Opcional = txbOpcional.Value.ToString();
            contrato.Cortesia = txbCortesia.Value.ToString();
            contrato.Observacao = txbObs.Value.ToString();

            contrato.Prazo = txbPrazo.Value.ToString();
            contrato.Veiculo = txbValorVeiculo.Value.ToString();
            contrato.Sinal = txbSinal.Value.ToString();
            contrato.VeiculoSeminovo = txbVeiculoSeminovo.Value.ToString();
            contrato.Avaliacao = txbAvaliacao.Value.ToString();
            contrato.DataAvaliacao = txbDataAvaliacao.Value.ToString();
            contrato.Loja = txbLoja.Value.ToString();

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

            contrato.Multas = txbMultas.Text.ToString();
            contrato.TaxaAnual = txbTaxaAnual.Value.ToString();
            contrato.Limitacao = txbLimitacao.Value.ToString();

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


            contrato.Multas = txbMultas.Text.ToString();
            contrato.TaxaAnual = txbTaxaAnual.Value.ToString();
            contrato.Limitacao = txbLimitacao.Value.ToString();
        }
        protected void btnSalvar_Click(object sender, EventArgs e)
        {
            ContratoVN contrato = new ContratoVN();

            contrato.Vendedor = txbVendedor.Value.ToString();
            contrato.Cliente = txbCliente.Value.ToString();
            contrato.RG = txbRG.Value.ToString();
            contrato.CPF = txbCPFCNPJ.Value.ToString();
            contrato.Telefone1 = telefone1.Value.ToString();
            contrato.Email = txbEmail.Value.ToString();
            contrato.Endereco = txbEndereco.Value.ToString();
            contrato.Bairro = txbBairro.Value.ToString();
            contrato.Numero = txbNumero.Value.ToString();
            contrato.Complemento = txbComplemento.Value.ToString();
            contrato.CEP = txbCEP.Value.ToString();
            contrato.Cidade = txbCidade.Value.ToString();
            contrato.Estado = txbEstado.Value.ToString();
            contrato.Veiculo = ddlModels.SelectedValue.ToString();
            contrato.Ano = txbAno.Value.ToString();
            contrato.Modelo = txbModelo.Value.ToString();
            contrato.Cor = txbCor.Value.ToString();
            contrato.Opcional = txbOpcional.Value.ToString();
            contrato.Cortesia = txbCortesia.Value.ToString();
            contrato.Observacao = txbObs.Value.ToString();
            contrato.Prazo = txbPrazo.Value.ToString();
            contrato.ValorVeiculo = txbValorVeiculo.Value.ToString();
            contrato.Sinal = txbSinal.Value.ToString();
            contrato.VeiculoSeminovo = txbVeiculoSeminovo.Value.ToString();
            contrato.Avaliacao = txbAvaliacao.Value.ToString();
            contrato.DataAvaliacao = txbDataAvaliacao.Value.ToString();
            contrato.Loja = txbLoja.Value.ToString();
            contrato.TributoComercial = txbValorTributos.Value.ToString();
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

            contrato.Multas = txbMultas.Text.ToString();
            contrato.TaxaAnual = txbTaxaAnual.Value.ToString();
            contrato.Limitacao = txbLimitacao.Value.ToString();


            Session["DadosContrato"] = contrato;


            User user = (User)Session["User"];
            if (user == null)
            {
                Response.Redirect("Login.aspx", true);
                return;
            }
            Session["Vendedor"] = user.Nome;


            Response.Redirect("Result/ResultContratoVN.aspx");
        }

    }
}
