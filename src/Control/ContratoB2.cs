/*
 * Holds one contract's customer, contact, address, vehicle, pricing and tax-checkbox data as plain
 * string properties. There is no logic, validation or conversion, so numbers such as Qtd,
 * PrecoUnit and PrecoTotal stay as text, and any arithmetic or formatting is left to the code that
 * reads them.
 */
namespace ContratoZennono.Control
{
    public class ContratoB2
    {
        public string Nome { get; set; }
        public string cpf { get; set; }
        /// <summary>
        /// The three phones are kept as numbered pairs, DDD1 with Tel1 through DDD3 with Tel3, and
        /// each half is stored separately.
        /// </summary>
        public string DDD1 { get; set; }
        public string Tel1 { get; set; }
        public string DDD2 { get; set; }
        public string Tel2 { get; set; }
        public string DDD3 { get; set; }
        public string Tel3 { get; set; }
        public string Email { get; set; }
        public string logradouro { get; set; }
        public string Numero { get; set; }
        public string Cep { get; set; }
        public string Bairro { get; set; }
        public string Complemento { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public string Veiculo { get; set; }
        public string Cor { get; set; }
        public string Qtd { get; set; }
        public string Opcionais { get; set; }
        public string PrecoUnit { get; set; }
        public string PrecoTotal { get; set; }
        public string cbIcmsV { get; set; }
        public string cbIcmsO { get; set; }
        public string cbIpiV { get; set; }
        public string cbIpiO { get; set; }
        public string concess { get; set; }
    }
}
