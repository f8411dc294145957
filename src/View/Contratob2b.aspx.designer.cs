namespace ContratoZennono.View
{
    public partial class Contratob2b
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor MenuAdm1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor MenuAdm2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl menuAdm;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbVendedor;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCliente;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCPFCNPJ;
        protected global::System.Web.UI.HtmlControls.HtmlInputText telefone1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText telefone2;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbEmail;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCEP;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbEndereco;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbNumero;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbBairro;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbComplemento;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCidade;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbEstado;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox0;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox2;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox3;
        protected global::System.Web.UI.WebControls.DropDownList ddlModels;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbQtde;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCor;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbOpcional;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbPreçoUnitario;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbPreçoTotal;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbConcess;
        protected global::System.Web.UI.WebControls.Button btnContrato;
    }
}
