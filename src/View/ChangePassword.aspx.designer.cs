namespace ContratoZennono.View
{
    public partial class ChangePassword
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAlert;
        protected global::System.Web.UI.WebControls.Label lbAlert;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txbSenha;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txbSenhaNova;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txbSenhaConfirma;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnEnviar;
    }
}
