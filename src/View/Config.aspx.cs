/*
 * Manages the list of models. ListModels loads one DataTable from MainControl and feeds it both to
 * the ddlExec drop-down and to two literals that render it as HTML table rows. The include and
 * delete handlers each call MainControl, show the text it returns in the alert, and then call
 * ListModels again so the drop-down and the table show the change.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ContratoZennono.Control;
using System.Data;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Runtime.Serialization.Json;
using System.Web.Script.Services;

namespace ContratoZennono.View
{
    public partial class Config : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            User usr = (User)Session["User"];
            // On postback the session must hold a User whose Perfil is exactly "ADM", or the
            // request goes to Login.aspx; on the first request LoadInfos only checks that some
            // User is logged in.
            if (IsPostBack && (usr == null || usr.Perfil != "ADM"))
            {
                Response.Redirect("Login.aspx", true);
                return;
            }
            if (!IsPostBack)
            {
                ListModels();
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
            User usr = (User)Session["User"];
            if (usr.Perfil == "ADM")
            {
                MenuAdm1.Visible = true;
                MenuAdm2.Visible = true;
            }
        }
        protected void ListModels()
        {
            MainControl mc = new MainControl();
            DataTable dt = mc.ListModels();

            ddlExec.DataSource = dt;
            // Only DataTextField is set, so each item's value equals its DESCRICAO text, and that
            // text is what btnDelete_Click reads back; the table must have a DESCRICAO column.
            ddlExec.DataTextField = "DESCRICAO";
            ddlExec.DataBind();
            litTableHeader.Text = GerarCabecalho(dt);
            litTableBody.Text = GerarCorpo(dt);
        }
        [WebMethod]
        [ScriptMethod]
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // This is the DESCRICAO text of the chosen item, because no separate value field is
            // bound.
            string modelo = ddlExec.SelectedValue;
            MainControl mc = new MainControl();
            lbAlert.Text = mc.DeleteModel(modelo);
            divAlert.Visible = true;
            ListModels();
        }
        protected void btnIncluir_Click(object sender, EventArgs e)
        {
            string modelo = txbModelo.Value.Trim();

            // The value was trimmed above, so an entry made only of spaces is rejected here as
            // well.
            if (string.IsNullOrEmpty(modelo))
            {
                divAlert.Visible = true;
                lbAlert.Text = "Informe um modelo válido.";
                return;
            }
            MainControl mc = new MainControl();
            divAlert.Visible = true;            
            lbAlert.Text = mc.InsertModel(modelo);
            // Empties the box so the next entry starts blank.
            txbModelo.Value = "";
            ListModels();
        }
        /// <summary>
        /// Builds a single &lt;tr&gt; of &lt;th&gt; cells, upper-casing each column name; columns
        /// "id" and "descricao" give &lt;th&gt;ID&lt;/th&gt; and &lt;th&gt;DESCRICAO&lt;/th&gt;.
        /// </summary>
        public string GerarCabecalho(DataTable dt)
        {
            StringBuilder cabecalho = new StringBuilder();
            cabecalho.AppendLine("            <tr>                                                                                                       ");
            for (int i = 0; i < dt.Columns.Count; i++)
            { //Vetical loop to generate number of columns required  
                cabecalho.AppendLine("                <th>" + dt.Columns[i].ColumnName.ToUpper() + "</th>     ");//HTML tag to dispaly in browser   
            }
            return cabecalho.ToString();
        }
        /// <summary>
        /// Emits one &lt;tr&gt; per row with one &lt;td&gt; per column and HTML-encodes each
        /// value's ToString, so "A&amp;B" becomes A&amp;amp;B. Two rows of three columns give two
        /// rows of three cells, and an empty table gives an empty string.
        /// </summary>
        public string GerarCorpo(DataTable dt)
        {
            StringBuilder Corpo = new StringBuilder();
            for (int i = 0; i < dt.Rows.Count; i++)
            {//Horizantal loop to genarte number of rows required
                Corpo.AppendLine("<tr>");
                for (int j = 0; j < dt.Columns.Count; j++)
                {//Vetical loop to generate number of columns required
                    Corpo.AppendLine("<td>"); Corpo.AppendLine(HttpUtility.HtmlEncode(dt.Rows[i][j].ToString())); Corpo.AppendLine("</td>");
                }
                Corpo.AppendLine("</tr>");
            }
            return Corpo.ToString();

        }
        /// <summary>
        /// Page method that returns its argument unchanged.
        /// </summary>
        [WebMethod]
        public static string  Teste(string param)
        {
            return param;
        }
    }
}
