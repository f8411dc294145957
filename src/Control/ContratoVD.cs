/*
 * Carries the fields of a sales contract as a flat set of string properties: customer and company
 * details, vehicle and options, totals with and without discount, a traded-in used vehicle with
 * its valuation, and payment terms. Nothing is computed or checked here, so dates, quantities and
 * money values arrive as whatever text was assigned.
 */
namespace ContratoZennono.Control
{
    public class ContratoVD
    {
        public string NomeCliente { get; set; }
        public string Categoria { get; set; }
        public string Vendedor { get; set; }
        public string Modelo { get; set; }
        public string Qtd { get; set; }
        public string Cor { get; set; }
        public string AnoModelo { get; set; }
        public string Opcionais { get; set; }
        public string ValorTotal { get; set; }
        /// <summary>
        /// Kept separately from ValorTotal. The class does not derive one from the other or from
        /// Desconto, so whoever sets the three values must keep them consistent.
        /// </summary>
        public string ValorTotalDesconto { get; set; }
        public string Empresa { get; set; }
        public string Tel { get; set; }
        public string Email { get; set; }
        public string InscricaoEstadual { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public string PlacaSeminovo { get; set; }
        public string NomeResponsavel { get; set; }
        public string ValorSeminovo { get; set; }
        public string DataAvaliacao { get; set; }
        public string DataCompra { get; set; }
        public string Concessionaria { get; set; }
        public string Prazo { get; set; }
        public string FormaPagamento { get; set; }
        public string NomeCliente2 { get; set; }
        public string CpfCnpj { get; set; }
        public string Observacao { get; set; }
        public string Cortesia { get; set; }
        public string Desconto { get; set; }

    }
}
