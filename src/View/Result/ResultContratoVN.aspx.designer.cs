namespace ContratoZennono.View.Result
{
    public partial class ResultContratoVN
    {
        protected global::System.Web.UI.WebControls.Label lbDataAtual2;
        protected global::System.Web.UI.WebControls.Label lbCliente;
        protected global::System.Web.UI.WebControls.Label lbRg;
        protected global::System.Web.UI.WebControls.Label lbCpf;
        protected global::System.Web.UI.WebControls.Label lbEndereco;
        protected global::System.Web.UI.WebControls.Label lbTelefone;
        protected global::System.Web.UI.WebControls.Label lbEmail;
        protected global::System.Web.UI.WebControls.Label lbVendedor;
        protected global::System.Web.UI.WebControls.Label lbVeiculo;
        protected global::System.Web.UI.WebControls.Label lbAnoModelo;
        protected global::System.Web.UI.WebControls.Label lbCor;
        protected global::System.Web.UI.WebControls.Label lbOpc;
        protected global::System.Web.UI.WebControls.Label lbCortesia;
        protected global::System.Web.UI.WebControls.Label lbObs;
        protected global::System.Web.UI.WebControls.Label lbPrazo;
        protected global::System.Web.UI.WebControls.Label lbValorVeiculo;
        protected global::System.Web.UI.WebControls.Label lbSinal;
        protected global::System.Web.UI.WebControls.Label lbPlacaSeminovo;
        protected global::System.Web.UI.WebControls.Label lbValorSeminovo;
        protected global::System.Web.UI.WebControls.Label lbDataAvaliacao;
        protected global::System.Web.UI.WebControls.Label lbPlacaSeminovo2;
        protected global::System.Web.UI.WebControls.Label lbCliente2;
        protected global::System.Web.UI.WebControls.Label lbValorSeminovo2;
        protected global::System.Web.UI.WebControls.Label lbDataAvaliacao2;
        protected global::System.Web.UI.WebControls.Label lbtributo;
        protected global::System.Web.UI.WebControls.CheckBox cbGarantia;
        protected global::System.Web.UI.WebControls.CheckBox cbDebitoMultas;
        protected global::System.Web.UI.WebControls.Label lbMultas;
        protected global::System.Web.UI.WebControls.Label lbTaxas;
        protected global::System.Web.UI.WebControls.CheckBox cbDebitosImpostos;
        protected global::System.Web.UI.WebControls.CheckBox cbAliencacao;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.WebControls.Label lbDataAtual;
    }
}
