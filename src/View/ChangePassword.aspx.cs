/*
 * Lets a logged-in user change the password. The first request checks the session and hides the
 * alert. The send click compares the new password with its confirmation, then gives the session
 * User, the old password and the confirmed new one to MainControl.UpdatePassword, and shows the
 * text it returns as the alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ContratoZennono.Control;

namespace ContratoZennono.View
{
    public partial class ChangePassword : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadInfos();
                divAlert.Visible = false;
            }
        }
        protected void BtnEnviar_Click(object sender, EventArgs e)
        {
            // Both values are trimmed before the comparison, so "abc" and "abc " count as equal;
            // on a mismatch MainControl is never called.
            if(txbSenhaNova.Value.Trim() != txbSenhaConfirma.Value.Trim())
            {
                lbAlert.Text = "Nova senha e confirmação não são Iguais.";
                divAlert.Visible = true;
                return;
            }
            MainControl mc = new MainControl();
            string AntigSenha = txbSenha.Value.Trim();
            // The check above proved both trimmed values equal, so the confirmation field serves
            // as the new password.
            string confirmaSenha = txbSenhaConfirma.Value.Trim();
            User usr = (User)Session["User"];
            if (usr == null)
            {
                Response.Redirect("Login.aspx", true);
                return;
            }
            lbAlert.Text = mc.UpdatePassword(usr, AntigSenha, confirmaSenha);
            divAlert.Visible = true;
        }
        private void LoadInfos()
        {
            if (Session["User"] == null)
            {
                Response.Redirect("Login.aspx",true);
                return; 
            }
        }
    }
}
