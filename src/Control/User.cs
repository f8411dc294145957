using System;
using System.Collections.Generic;
using System.Web;

namespace ContratoZennono.Control
{
    /// <summary>
    /// Senha holds the typed password on input, but after Login it holds the stored encrypted
    /// value.
    /// </summary>
    public class User
    {
        public string ID { get; set; }
        public string Nome { get; set; }
        public string Email { get; set; }
        public string Senha { get; set; }
        public string CPF { get; set; }
        public string Loja { get; set; }
        public string Perfil { get; set; }
        public bool Loged { get; set; }

        public string ChangePassword(User usr)
        {
            try
            {
                string query = "UPDATE USERS SET SENHA = '" + MainControl.EscapeSql(Crypt.EncryptQueryString(usr.Senha)) + "' WHERE ID = '" + MainControl.EscapeSql(usr.ID) + "'";
                DataBaseControl dbc = new DataBaseControl();
                dbc.ExecuteNonQuery_Sql(query);
                return "Senha Alterada.";
            }
            catch (Exception ex)
            {
                // "throw ex" restarts the stack trace here. Unlike MainControl, this method throws
                // instead of returning the message.
                throw ex;
            }
        }

        // Gerador de senha
        public string RandoPassword(User usr)
        {
            return GeneratePassword();
        }

        // Gerador de senha
        private string GeneratePassword()
        {
            // Crypt.RandomInteger gives the target length. The base already has six characters, so
            // the loop below fills only the rest. For example, length 10 means 4 drawn characters.
            int minPasswordLength = Crypt.RandomInteger(8, 12);
            // constantes de cada tipo de caracter
            string lowerCaseChars = "abcdefghijklmnopqrstuvwxyz";
            string upperCaseChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string digitChars = "0123456789";
            string specialChars = "~!@#$%^&*():;[]{}<>,.?/\\|";
            string blankChars = " "; //espaço também é aceito como caracter na geração de senha
            // The base always includes this underscore and a space literally, so every password
            // contains both.
            string extraSpecial = "_";

            // adiciona a todos os caracteres válidos na geração de senha
            string allChars = lowerCaseChars + upperCaseChars + digitChars + specialChars + extraSpecial + blankChars;

            // adiciona 1 de cada tipo de caracter
            string password = RandomChar(lowerCaseChars) + RandomChar(upperCaseChars) + RandomChar(digitChars) + RandomChar(specialChars) + extraSpecial + " ";

            // completa a senha com o total de caracteres sorteados aleatoriamente
            // dos caracteres válidos na geração de senha
            while (password.Length < minPasswordLength)
            {
                // Draws from all character sets. The loop is skipped when the target is six or
                // less.
                password += RandomChar(allChars);
            }

            // mistura a ordem dos caracteres e retorna o valor; as telas tiram os espaços das pontas
            // da senha digitada, então a senha não começa nem termina com espaço
            do
            {
                password = RandomizeString(password);
            } while (password.Trim() != password);
            return password;
        }

        // Gerador de senha
        private string RandomChar(string str)
        {
            // escolhe um caracter aleatóriamente da cadeia de caracteres
            // passada como parâmetro para a função
            return str.Substring(Crypt.RandomInteger(0, str.Length - 1), 1);
        }

        // Gerador de senha
        private string RandomizeString(string str)
        {
            string result = "";
            while (str.Length > 0)
            {
                // Each character is taken exactly once, so the result is a reordering of the
                // input. The fixed characters then end up in varying positions.
                int index = Crypt.RandomInteger(0, str.Length - 1); // sorteia um índice aleatório
                result += str.Substring(index, 1); // concatena a variavel result com o caracter correspondente
                str = str.Remove(index, 1); // remove o caracter já sorteado para que não se repita outra vez
            }
            // retorna a senha
            return result;
        }
    }
}
