namespace ContratoZennono.View
{
    public partial class Config
    {
        protected global::System.Web.UI.HtmlControls.HtmlAnchor MenuAdm1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor MenuAdm2;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAlert;
        protected global::System.Web.UI.WebControls.Label lbAlert;
        protected global::System.Web.UI.WebControls.Literal litTableHeader;
        protected global::System.Web.UI.WebControls.Literal litTableBody;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txbModelo;
        protected global::System.Web.UI.WebControls.Button btnIncluir;
        protected global::System.Web.UI.WebControls.DropDownList ddlExec;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
