/*
 * Keeps the admin page behind a login: on a first request with no User in session the visitor is
 * sent to Login.aspx, while postbacks skip this check.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ContratoZennono.Control;

namespace ContratoZennono.View
{
    public partial class AdminArea : System.Web.UI.Page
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
            if (Session["User"] == null)
            {
                Response.Redirect("Login.aspx", true);
                return;
            }
        }
    }
}
