namespace ContratoZennono.View
{
    public partial class AdminArea
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl menuAdm;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbVendedor;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCliente;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbRG;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCPF;
        protected global::System.Web.UI.HtmlControls.HtmlInputText telefone1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText telefone2;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbEmail;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbEndereco;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbNumero;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbCEP;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbCidade;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbEstado;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbVeiculo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbAno;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbModelo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCor;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbOpcional;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCortesia;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbObservacao;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbPrazo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbValorVeiculo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbSinal;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbRestanteNF;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbTributoComercializacao;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbVeiculoSeminovo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbAvaliacao;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbDataAvaliacao;
        protected global::System.Web.UI.HtmlControls.HtmlSelect txbLoja;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox0;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox2;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox3;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox4;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMultas;
        protected global::System.Web.UI.WebControls.TextBox txbMultas;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbTaxaAnual;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divLimitacao;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbLimitacao;
        protected global::System.Web.UI.WebControls.Button btnContrato;
    }
}
