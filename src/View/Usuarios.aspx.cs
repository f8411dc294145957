/*
 * Administers users for the ADM profile. It lists users in an HTML table and two dropdowns, adds
 * users, deletes the one chosen in ddlExec and sets a new password for the one chosen in ddlSenha.
 * Each action calls MainControl, shows the returned text in the alert panel and then calls
 * ListUsers again, so the table and dropdowns show the change. GerarCabecalho and GerarCorpo build
 * the table markup as strings, which is written into two Literal controls.
 */
using ContratoZennono.Control;
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ContratoZennono.View
{
    public class Usuarios : System.Web.UI.Page
    {
        protected HtmlAnchor MenuAdm1;
        protected HtmlAnchor MenuAdm2;
        protected HtmlForm form1;
        protected HtmlGenericControl divAlert;
        protected Label lbAlert;
        protected Literal litTableHeader;
        protected Literal litTableBody;
        protected HtmlInputText txbNome;
        protected HtmlInputGenericControl txbEmail;
        protected HtmlInputText txbCPF;
        protected HtmlInputPassword txbPass;
        protected HtmlSelect slctLoja;
        protected HtmlSelect slctPerfil;
        protected Button btnIncluir;
        protected DropDownList ddlExec;
        protected Button Button1;
        protected DropDownList ddlSenha;
        protected TextBox txbNovaSenha;
        protected Button btnAlterar;

        /// <summary>
        /// Postbacks require a session user whose profile is "ADM". The first request goes through
        /// LoadInfos, which requires a user and lists users only for that profile.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            User usr = (User)Session["User"];
            if (IsPostBack && (usr == null || usr.Perfil != "ADM"))
            {
                Response.Redirect("Login.aspx", true);
                return;
            }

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

            User user = (User)Session["User"];

            if (user.Perfil == "ADM")
            {

                MenuAdm1.Visible = true;
                MenuAdm2.Visible = true;

                ListUsers(user);

            }


        }

        /// <summary>
        /// One DataTable from GetUsers feeds the table and both dropdowns; the dropdowns need NOME
        /// and ID columns, and ID is what the delete and password handlers send.
        /// </summary>
        protected void ListUsers(User usr)
        {

            MainControl control = new MainControl();

            DataTable list = control.GetUsers(usr);

            litTableHeader.Text = GerarCabecalho(list);
            litTableBody.Text = GerarCorpo(list);

            ddlExec.DataSource = list;
            ddlExec.DataTextField = "NOME";
            ddlExec.DataValueField = "ID";
            ddlExec.DataBind();

            ddlSenha.DataSource = list;
            ddlSenha.DataTextField = "NOME";
            ddlSenha.DataValueField = "ID";
            ddlSenha.DataBind();

        }

        protected void btnIncluir_Click(object sender, EventArgs e)
        {
            string nome = txbNome.Value;
            // The e-mail is uppercased before it is stored; only the password is trimmed.
            string email = txbEmail.Value.ToUpper();
            string cpf = txbCPF.Value;
            string senha = txbPass.Value.Trim();
            string loja = slctLoja.Value;
            string perfil = slctPerfil.Value;


            // Name, e-mail, CPF and password must be non-empty; store and profile come from
            // selects and are not checked. A password of spaces is caught because it was trimmed,
            // while a name or CPF of spaces passes.
            if (nome == string.Empty || email == string.Empty || cpf == string.Empty || senha == string.Empty)
            {
                divAlert.Visible = true;
                lbAlert.Text = "Todos os campos são necessários para incluir um usuário.";
                return;
            }

            MainControl control = new MainControl();

            User user = new User();

            user.Nome = nome;
            user.Email = email;
            user.CPF = cpf;
            user.Senha = senha;
            user.Loja = loja;
            user.Perfil = perfil;

            lbAlert.Text = control.InsertUser(user);
            divAlert.Visible = true;


            // The text inputs are cleared whatever InsertUser returned; the store and profile
            // selects keep their choice.
            txbNome.Value = "";
            txbEmail.Value = "";
            txbCPF.Value = "";
            txbPass.Value = "";

            User usr = (User)Session["User"];

            ListUsers(usr);

        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // The selected value is the user's ID column, set by ListUsers.
            string id = ddlExec.SelectedValue;

            MainControl control = new MainControl();

            lbAlert.Text = control.DeleteUser(id);
            divAlert.Visible = true;

            User usr = (User)Session["User"];

            ListUsers(usr);

        }
        /// <summary>
        /// Produces one header row with a th per DataTable column, each column name uppercased.
        /// </summary>
        public string GerarCabecalho(DataTable dt)
        {
            StringBuilder stb = new StringBuilder();

            stb.AppendLine("            <tr>                                                                                                       ");
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                stb.AppendLine("                <th>" + dt.Columns[i].ColumnName.ToUpper() + "</th>     ");
            }
            stb.AppendLine("            </tr>                                                                                                        ");

            return stb.ToString();
        }

        /// <summary>
        /// Produces one tr per row. Cells are lowercased and HTML-encoded, except the last column,
        /// which is read as a status: "1" gives an Active badge and anything else, including an
        /// empty or DBNull value, gives Inactive. A row "ABC", "X@Y", "1" renders "abc", "x@y",
        /// Active.
        /// </summary>
        public string GerarCorpo(DataTable dt)
        {
            StringBuilder stb = new StringBuilder();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                stb.AppendLine("<tr>");


                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    stb.AppendLine("<td>");
                    if (j == dt.Columns.Count - 1)
                    {

                        if (dt.Rows[i][j].ToString() == "1")
                        {
                            stb.AppendLine("<span class=\"badge bg-success\">Active</span>");
                        }
                        else
                        {
                            stb.AppendLine("<span class=\"badge bg-danger\">Inactive</span>");
                        }
                    }
                    else
                    {

                        stb.AppendLine(HttpUtility.HtmlEncode(dt.Rows[i][j].ToString().ToLower()));
                    }

                    stb.AppendLine("</td>");
                }


                stb.AppendLine("</tr>");
            }

            return stb.ToString();
        }

        /// <summary>
        /// Sends the ID chosen in ddlSenha with the text of txbNovaSenha exactly as typed,
        /// untrimmed, to UpdateUser; an empty box is sent as an empty password.
        /// </summary>
        protected void btnAlterar_Click(object sender, EventArgs e)
        {
            User user = new User();
            user.ID = ddlSenha.SelectedValue;
            user.Senha = txbNovaSenha.Text;

            MainControl control = new MainControl();

            lbAlert.Text = control.UpdateUser(user);
            divAlert.Visible = true;

            User usr = (User)Session["User"];

            ListUsers(usr);
        }
    }
}
