/*
 * Stores one contract's buyer, vehicle, payment, trade-in and debt data. ResultContratoVN reads it
 * back from Session["DadosContrato"] and copies it into labels and checkboxes. Text values pass
 * through unchanged, except DataAvaliacao, which that page parses as a date.
 */
namespace ContratoZennono.Control
{
    public class ContratoVN
    {
        public string Vendedor { get; set; }
        public string Cliente { get; set; }
        public string RG { get; set; }
        public string CPF { get; set; }
        public string Telefone1 { get; set; }
        public string Telefone2 { get; set; }
        public string Email { get; set; }
        public string Endereco { get; set; }
        public string Bairro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string CEP { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public string Veiculo { get; set; }
        public string Ano { get; set; }
        public string Modelo { get; set; }
        public string Cor { get; set; }
        public string Opcional { get; set; }
        public string Cortesia { get; set; }
        public string Observacao { get; set; }
        public string Prazo { get; set; }
        public string ValorVeiculo { get; set; }
        public string Sinal { get; set; }
        public string RestanteNF { get; set; }
        public string TributoComercial { get; set; }
        public string VeiculoSeminovo { get; set; }
        public string Avaliacao { get; set; }
        public string DataAvaliacao { get; set; }
        public string Loja { get; set; }
        /// <summary>
        /// Procedencia, DebitoMulta, DebitoImposto, Alienacao and Existencia act as flags. The
        /// result page checks a box only when the value is exactly 1, so 0 or any other number
        /// checks nothing.
        /// </summary>
        public int Procedencia { get; set; }
        public int DebitoMulta { get; set; }
        public int DebitoImposto { get; set; }
        public int Alienacao { get; set; }
        public int Existencia { get; set; }
        /// <summary>
        /// Multas is displayed only when DebitoMulta is 1, and TaxaAnual only when DebitoImposto is
        /// 1.
        /// </summary>
        public string Multas { get; set; }
        public string TaxaAnual { get; set; }
        public string Limitacao { get; set; }

    }
}
