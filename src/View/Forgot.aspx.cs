/*
 * Handles a password request. The click builds a User holding only the CPF and email exactly as
 * entered, untrimmed, passes it to MainControl.requestPassword, and shows the text it returns in
 * the error panel, which it makes visible.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ContratoZennono.Control;

namespace ContratoZennono.View
{
    public partial class Forgot : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnEnviar_ServerClick(object sender, EventArgs e)
        {
            MainControl mc = new MainControl();
            User usr = new User();
            usr.CPF = txbCPF.Value;
            usr.Email = txbEmail.Value;

            lbError.Text = mc.requestPassword(usr);
            divError.Visible = true;

        }
    }
}
