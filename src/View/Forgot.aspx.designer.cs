namespace ContratoZennono.View
{
    public partial class Forgot
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbCPF;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txbEmail;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divError;
        protected global::System.Web.UI.WebControls.Label lbError;
        protected global::System.Web.UI.WebControls.Button btnSend;
    }
}
