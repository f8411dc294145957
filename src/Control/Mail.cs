/*
 * Sends two kinds of HTML email and, in most cases, reports the outcome as a message string for
 * display rather than as an exception. LembrarSenha mails a user their password, and RequestAcess
 * mails every administrator found in USUARIOS a request to approve a new user. Both build the body
 * with MessageTexts, which HTML-encodes the user's fields, and send through an SmtpClient whose
 * host and port come from application configuration.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace ContratoZennono.Control
{
    public class Mail
    {
        /// <summary>
        /// Returns a success text after sending, or a fixed contact text if Send fails. Errors
        /// raised earlier, such as when usr.Email is null or not a valid address, are not caught
        /// and reach the caller.
        /// </summary>
        public string LembrarSenha(User usr)
        {
            using (SmtpClient smtp = new SmtpClient())
            {                
                using (MailMessage mail = new MailMessage())
                {
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new NetworkCredential("SMTP_USER", "SMTP_PASSWORD");
                    mail.From = new MailAddress("suporte@contratos.example");
                    mail.Subject = "Contrato Zennono - Redefinição de senha";
                    mail.IsBodyHtml = true;
                    // The body contains usr.Senha as given, so the caller must set it to the
                    // password to be sent before calling.
                    mail.Body = MessageTexts("ForgotPassword", usr).ToString();

                    mail.To.Add(usr.Email);

                    try
                    {
                        smtp.Send(mail);

                        return "Enviado para o e-mail";
                    }
                    catch
                    {
                        return "Contate a Zalneno";
                    }
                }
            }
        }

        public string RequestAcess(User usr)
        {
            try
            {
                // The list is queried inside the try, so a database failure comes back as the
                // returned message instead of an exception.
                List<string> emailsAdmins = ListEmailAdmins();

                using (SmtpClient smtp = new SmtpClient())
                {
                    using (MailMessage mail = new MailMessage())
                    {
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new NetworkCredential("SMTP_USER", "SMTP_PASSWORD");
                        mail.From = new MailAddress("suporte@contratos.example");
                        mail.Subject = "Contrato Zennono - Novo Usuário";
                        mail.IsBodyHtml = true;
                        mail.Body = MessageTexts("RequestAcess", usr).ToString();

                        // All administrators go on one message as To recipients. If the query
                        // finds none, Send throws for lack of recipients, and that error text is
                        // returned.
                        for (int i = 0; i < emailsAdmins.Count; i++)
                        {
                            mail.To.Add(emailsAdmins[i]);
                        }

                        smtp.Send(mail);

                        return "Sua solicitação de cadastro foi enviada.";
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Reads EMAIL for rows with ADMIN = 1. A NULL EMAIL becomes an empty string in the list.
        /// </summary>
        private List<string> ListEmailAdmins()
        {
            try
            {
                string qry = "SELECT EMAIL FROM USUARIOS WHERE ADMIN = 1";

                DataBaseControl dbc = new DataBaseControl();

                System.Data.DataTable dtResult = dbc.ExecuteReader_Sql(qry);

                List<string> resultList = new List<string>();

                foreach (System.Data.DataRow rw in dtResult.Rows)
                {
                    resultList.Add(rw["EMAIL"].ToString());
                }

                return resultList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private StringBuilder MessageTexts(string action, User usr)
        {
            StringBuilder body = new StringBuilder();

            // Any action other than the two handled cases returns an empty builder, which becomes
            // an empty email body.
            switch (action)
            {
                case "RequestAcess":

                    body.AppendLine("<small>Este é um email automático, não responda.</small>");
                    body.AppendLine("");
                    body.AppendLine("<h4>Solicitação de Acesso</h4>");
                    body.AppendLine("");
                    body.AppendLine("<hr/>");
                    body.AppendLine("");
                    body.AppendLine("<strong>Usuario</strong>: " + Encode(usr.Nome));
                    body.AppendLine("<strong>Email</strong>: " + Encode(usr.Email));
                    body.AppendLine("<strong>CPF</strong>: " + Encode(usr.CPF));
                    body.AppendLine("<strong>Loja</strong>: " + Encode(usr.Loja));
                    body.AppendLine("<hr/>");
                    body.AppendLine("<strong>É necessário que todas as informações estejam corretas para que as rotinas automáticas funcionem.</strong>.");
                    body.AppendLine("");
                    body.AppendLine("Acesse o sistema para autorizar este usuário clicando <a href=\"#\">aqui</a>.");
                    body.AppendLine("");

                    break;
                case "ForgotPassword":
                    body.AppendLine("<small>Este é um email automático, não responda.</small>");
                    body.AppendLine("");
                    body.AppendLine("<h4>Redefinição de Senha</h4>");
                    body.AppendLine("");
                    body.AppendLine("<hr/>");
                    body.AppendLine("");
                    body.AppendLine("Nova senha: <strong> " + Encode(usr.Senha) + " </strong> ");
                    body.AppendLine("");
                    body.AppendLine("<hr/>");
                    body.AppendLine("");
                    body.AppendLine("Acesse o sistema clicando <a href=\"#\">aqui</a>.");
                    body.AppendLine("");
                    body.AppendLine("Caso tenha problemas para acessar, entre em contato com um administrador.");
                    body.AppendLine("");
                    break;
            }
            return body;
        }
        /// <summary>
        /// Convert.ToString turns null into an empty string before encoding. HtmlEncode then makes
        /// characters like &lt; and &amp; display as text instead of forming markup in the body.
        /// </summary>
        private static string Encode(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
    }
}
