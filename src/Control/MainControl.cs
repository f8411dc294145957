/*
 * Runs the data operations for models and users against the MODELS and USERS tables, building each
 * SQL statement as a string and handing it to the DataBaseControl held in dbc. Every text value
 * placed inside quotes first goes through EscapeSql. Passwords go through Crypt.EncryptQueryString
 * before being compared or stored, so login, password checks and password changes all work on the
 * same transformed form. Methods with a try block return the exception message as their result
 * string; ListModels, Login, UpdatePassword, GetUsers and requestPassword have no catch.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace ContratoZennono.Control
{
    public class MainControl
    {
        // Gerenciamento de modelos
        // Inserir novo modelo
        public string InsertModel(string modelo)
        {
            try
            {
                string Results = "Modelo Cadastrado.";
                // Both lookups and the insert use the trimmed name, so " Foo" and "Foo" count as
                // one model. The first lookup decides between inserting and returning the "already
                // exists" message.
                modelo = modelo.Trim();
                DataTable dt = dbc.ExecuteReader_Sql("SELECT * FROM MODELS WHERE DESCRICAO = '" + EscapeSql(modelo) + "'");
                if (dt.Rows.Count == 0)
                {
                    string query = "INSERT INTO MODELS (DESCRICAO) VALUES('" + EscapeSql(modelo) + "')";
                    dbc.ExecuteNonQuery_Sql(query);
                } else
                {
                    Results = "Já existe este modelo.";
                }

                // Runs after either branch. "Error." is returned only when no row matches the
                // trimmed name. A null name fails on Trim and the catch returns that message.
                dt = dbc.ExecuteReader_Sql("SELECT * FROM MODELS WHERE DESCRICAO = '" + EscapeSql(modelo) + "'");
                if (dt.Rows.Count == 0)
                {
                    Results = "Error.";
                }

                return Results;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        // Atualizar modelo
        public string UpdateModel(User usr)
        {
            try
            {
                return "Usuario Alterado";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        // deletar modelo
        public string DeleteModel(string model)
        {
            try
            {
                // The name is matched exactly and is not trimmed. The success message is returned
                // without checking how many rows were removed.
                string query = "DELETE FROM MODELS WHERE DESCRICAO = '" + EscapeSql(model) + "'";
                dbc.ExecuteNonQuery_Sql(query);
                return "Modelo Excluido.";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        // listar modelos
        public DataTable ListModels()
        {
            // ORDER BY 1 sorts by the first selected column, DESCRICAO.
            string query = "SELECT DESCRICAO FROM MODELS ORDER BY 1";
            return dbc.ExecuteReader_Sql(query);
        }


        // Gerenciamento de Usuários
        // Logar Usuario
        public User Login(User usr)
        {
            // Login can only match a SENHA stored through the same Crypt.EncryptQueryString call,
            // and only rows with ATIVO = 1 qualify. Email is compared exactly as the caller gives
            // it, while InsertUser stores it upper-cased.
            string query = "SELECT * FROM USERS WHERE EMAIL = '" + EscapeSql(usr.Email) + "' AND SENHA = '" + EscapeSql(Crypt.EncryptQueryString(usr.Senha)) + "' AND ATIVO = 1;";
            DataTable dt = dbc.ExecuteReader_Sql(query);
            // When several rows match, only the first row is read.
            if (dt.Rows.Count > 0)
            {
                // Columns are read by position from SELECT *, so ID, NOME, EMAIL, SENHA, CPF, LOJA
                // and PERFIL must stay at positions 0 to 6. Senha receives the stored encrypted value.
                usr.ID = dt.Rows[0][0].ToString();
                usr.Nome = dt.Rows[0][1].ToString();
                usr.Email = dt.Rows[0][2].ToString();
                usr.Senha = dt.Rows[0][3].ToString();
                usr.CPF = dt.Rows[0][4].ToString();
                usr.Loja = dt.Rows[0][5].ToString();
                usr.Perfil = dt.Rows[0][6].ToString();
                usr.Loged = true;
            } else
            {
                // The same User object is returned in both cases. On failure, its other fields
                // keep whatever the caller passed in.
                usr.Loged = false;
            }

            return usr;
        }

        // Cadastrar usuario
        public string InsertUser(User usr)
        {
            try
            {
                // Nome and Email are stored upper-cased, and every new user starts with ATIVO = 1.
                // A null Nome or Email throws on ToUpper, and the catch returns that message.
                string query = "INSERT INTO USERS (NOME, EMAIL, SENHA, CPF, LOJA, PERFIL, ATIVO) VALUES ('" + EscapeSql(usr.Nome.ToUpper()) + "', '" + EscapeSql(usr.Email.ToUpper()) + "', '" + EscapeSql(Crypt.EncryptQueryString(usr.Senha)) + "', '" + EscapeSql(usr.CPF) + "', '" + EscapeSql(usr.Loja) + "', '" + EscapeSql(usr.Perfil) + "', 1)";
                dbc.ExecuteNonQuery_Sql(query);
                return "Usuário cadastrado com sucesso.";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        // Editar usuario
        public string UpdateUser(User usr)
        {
            try
            {
                // Overwrites the password for this ID without checking the old one. UpdatePassword
                // does the check first.
                string query = "UPDATE USERS SET SENHA = '" + EscapeSql(Crypt.EncryptQueryString(usr.Senha)) + "' WHERE ID = '" + EscapeSql(usr.ID) + "'";
                dbc.ExecuteNonQuery_Sql(query);
                return "Senha Alterada";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        // Deletar Usuario
        public string DeleteUser(string usr)
        {
            try
            {
                // usr is the user's ID.
                string query = "DELETE FROM USERS WHERE ID = '" + EscapeSql(usr) + "'";
                dbc.ExecuteNonQuery_Sql(query);
                return "Usuário removido.";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        // Alterar senha do usuario
        public string UpdatePassword(User usr, string oldPass, string newPass)
        {
            // COUNT returns one row even when nothing matches, so the decision rests on the value.
            // Zero means the transformed old password does not belong to this ID.
            string query = "SELECT COUNT(SENHA) FROM USERS WHERE SENHA ='" + EscapeSql(Crypt.EncryptQueryString(oldPass)) + "' AND ID = '" + EscapeSql(usr.ID) + "'";
            DataTable dt = dbc.ExecuteReader_Sql(query);

            if (dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0][0]) > 0)
            {
                query = "UPDATE USERS SET SENHA = '" + EscapeSql(Crypt.EncryptQueryString(newPass)) + "' WHERE ID = '" + EscapeSql(usr.ID) + "'";
                dbc.ExecuteNonQuery_Sql(query);
                return "Senha alterada com sucesso.";
            }

            return "Senha informada não corresponde.";
        }

        // Solicitar Cadastro
        public string RequestAccount(User usr)
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        // Busca Id do Usuario
        public string GetId(User usr)
        {
            try
            {
                string cmd = string.Empty;
                // The first non-empty field wins, in the order ID, Nome, CPF, Email. If all are
                // empty, cmd stays empty and the query fails. With no matching row, null is
                // returned.
                if (!string.IsNullOrEmpty(usr.ID))
                {
                    cmd = "SELECT ID FROM USERS WHERE ID = '" + EscapeSql(usr.ID) + "'";
                } else if (!string.IsNullOrEmpty(usr.Nome))
                {
                    cmd = "SELECT ID FROM USERS WHERE NOME = '" + EscapeSql(usr.Nome) + "'";
                } else if (!string.IsNullOrEmpty(usr.CPF))
                {
                    cmd = "SELECT ID FROM USERS WHERE CPF = '" + EscapeSql(usr.CPF) + "'";
                } else if (!string.IsNullOrEmpty(usr.Email))
                {
                    cmd = "SELECT ID FROM USERS WHERE EMAIL = '" + EscapeSql(usr.Email) + "'";
                }
                DataTable dt = dbc.ExecuteReader_Sql(cmd);
                // An ID value that reads as empty is treated as no match.
                if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(dt.Rows[0][0].ToString()))
                {
                    return dt.Rows[0][0].ToString();
                }
                return null;
            }
            catch (Exception ex)
            {
                // A failing query, including the empty cmd case, yields the exception text in the
                // same return slot as an ID.
                return ex.Message;
            }
        }

        // Busca Usuarios
        public System.Data.DataTable GetUsers(User usr)
        {
            // Lists every user, ordered by NOME, without the SENHA column.
            string query = "SELECT ID, NOME, EMAIL, CPF, ATIVO FROM USERS ORDER BY NOME";
            return dbc.ExecuteReader_Sql(query);
        }

        // Lembrar Senha do usuario
        public string requestPassword(User usr)
        {
            // A user is found only when both CPF and Email match.
            string query = "SELECT ID, SENHA FROM USERS WHERE CPF = '" + EscapeSql(usr.CPF) + "' AND EMAIL = '" + EscapeSql(usr.Email) + "'";
            DataTable dt = dbc.ExecuteReader_Sql(query);

            if (dt.Rows.Count > 0)
            {
                Mail mail = new Mail();
                // A new random password replaces the old one. It is stored transformed, while
                // usr.Senha keeps the plain value when usr is passed to mail.LembrarSenha, whose
                // return value becomes the result.
                usr.Senha = usr.RandoPassword(usr);
                usr.ID = dt.Rows[0][0].ToString();
                if (string.IsNullOrEmpty(usr.ID))
                {
                    return "Usuario não encontrado";
                }
                query = "UPDATE USERS SET SENHA = '" + EscapeSql(Crypt.EncryptQueryString(usr.Senha)) + "' WHERE ID = '" + EscapeSql(usr.ID) + "'";
                dbc.ExecuteNonQuery_Sql(query);
                return mail.LembrarSenha(usr);
            }
            return "CPF e/ou email não econtrado(s).";
        }

        // Escapa aspas simples dos valores usados nas consultas
        internal static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal; for
            // example, d'agua becomes d''agua. Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// One DataBaseControl is created per MainControl instance and shared by all of its
        /// methods.
        /// </summary>
        DataBaseControl dbc = new DataBaseControl();
    }
}
