/*
 * Sends an access request for a new user. The form's name, e-mail, CPF and store go into a User
 * passed to Mail.RequestAcess, and the text it returns is put in Session["Message"], where
 * Login.aspx shows it after the redirect.
 */
using ContratoZennono.Control;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ContratoZennono.View
{
    public class Singin : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected HtmlInputText txbNome;
        protected HtmlInputGenericControl txbEmail;
        protected HtmlInputText txbCPF;
        protected HtmlSelect txbLoja;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnSend_Click(object sender, EventArgs e)
        {
            User user = new User();

            user.Nome = txbNome.Value;
            user.Email = txbEmail.Value;
            user.CPF = txbCPF.Value;
            user.Loja = txbLoja.Value;

            Mail mail = new Mail();

            Session["Message"] = mail.RequestAcess(user);



            Response.Redirect("Login.aspx", true);
        }
    }
}
