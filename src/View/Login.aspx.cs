/*
 * Authenticates a user by e-mail and password through MainControl.Login and starts the session. On
 * the first request it shows any text left in Session["Message"] in the alert panel. A postback
 * hides the panel, and a failed login shows it again with a fixed error text. On success the
 * returned User goes into Session["User"], which the other pages check, and the browser moves to
 * Index.aspx.
 */
using ContratoZennono.Control;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ContratoZennono.View
{
    public class Login : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected HtmlInputGenericControl txbUser;
        protected HtmlInputPassword txbPass;
        protected HtmlGenericControl divAlert;
        protected Label lbAlert;
        protected Button btnLogin;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                // Session["Message"] is not cleared here, so the same text appears on every later
                // first load in this session.
                if (Session["Message"] != null)
                {
                    lbAlert.Text = Session["Message"].ToString();
                    divAlert.Visible = true;
                }
                else
                {
                    divAlert.Visible = false;
                }
            }


            if (IsPostBack)
            {
                divAlert.Visible = false;
            }
        }

        protected void btnLogin_click(object sender, EventArgs e)
        {

            User user = new User();

            user.Email = txbUser.Value.Trim();
            user.Senha = txbPass.Value.Trim();

            MainControl control = new MainControl();

            // The User returned by Login replaces the local one, and its Loged flag decides the
            // outcome; both inputs were trimmed before the call.
            user = control.Login(user);

            if (user.Loged)
            {


                Session["User"] = user;

                Response.Redirect("Index.aspx", true);

            }
            else
            {
                lbAlert.Text = "Usuário ou senha não está correto.";
                divAlert.Visible = true;
            }


        }
    }
}
