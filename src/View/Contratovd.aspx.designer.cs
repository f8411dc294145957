namespace ContratoZennono.View
{
    public partial class Contratovd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor MenuAdm1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor MenuAdm2;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbVendedor;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCliente;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbRazaoSocial;
        protected global::System.Web.UI.HtmlControls.HtmlInputText telefone1;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbEmail;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCPFCNPJ;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbInscricao;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCEP;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbEndereco;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbNumero;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbBairro;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbComplemento;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCidade;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbEstado;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCategoria;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbDesconto;
        protected global::System.Web.UI.WebControls.DropDownList ddlModels;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbQtde;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbAno;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbModelo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCor;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbOpcional;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCortesia;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbObservacao;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbPrecoPublico;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbPrecoVenda;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbDataCompra;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbPrazo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbLoja;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbPagamento;
        protected global::System.Web.UI.WebControls.CheckBox VeiculoSeminovo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText placaUsado;
        protected global::System.Web.UI.HtmlControls.HtmlInputText valorAvaliacao;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl dtAvaliacao;
        protected global::System.Web.UI.WebControls.Button btnContrato;
    }
}
