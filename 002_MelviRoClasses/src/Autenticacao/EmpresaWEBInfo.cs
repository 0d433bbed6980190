/*
 * Holds one company record as plain properties with no logic of its own; EmpresaWEBControl reads
 * it to build the column lists for the Empresas table.
 */
using System;

namespace MelviRo.Classes.Autenticacao
{
    public class EmpresaWEBInfo
    {
        /// <summary>
        /// Used as the update key by Alterar and never written as a column.
        /// </summary>
        public int ID { get; set; }
        public string Nome { get; set; }
        public string Razao { get; set; }
        public string Contato { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string CEP { get; set; }
        /// <summary>
        /// A value of 0 or less is not written by PreencheParametros; the same holds for StatusID.
        /// </summary>
        public int MunicipioID { get; set; }
        public string Fone1 { get; set; }
        public string Fone2 { get; set; }
        /// <summary>
        /// Also the key for AlterarDadosNFe and for the count in RetornaCNPJExistente.
        /// </summary>
        public string CNPJ { get; set; }
        public string IE { get; set; }
        public string Site { get; set; }
        public int StatusID { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataAtualizacao { get; set; }
        public DateTime DataExpiracao { get; set; }
        /// <summary>
        /// Written as its ToString() text.
        /// </summary>
        public Int16 DiaVencimento { get; set; }
        /// <summary>
        /// ValorMensal, ValorInstalacao and Mensal are written as text with a point as the decimal
        /// mark.
        /// </summary>
        public decimal ValorMensal { get; set; }
        public string Negociacao { get; set; }
        public decimal ValorInstalacao { get; set; }
        public decimal Mensal { get; set; }
        public int UsuarioCadastrouID { get; set; }
        public int UsuarioUltimaAlteracaoID { get; set; }
        public string Email { get; set; }
        public string Observacoes { get; set; }
        public bool Bloqueado { get; set; }
        public int AlbeLix { get; set; }
        public string NomeContador { get; set; }
        public string FoneContador { get; set; }
        public string EmailContador { get; set; }
        public int QuantidadeNFeEmitidaHomologacao { get; set; }
        /// <summary>
        /// When left at DateTime.MinValue, this date is skipped by AlterarDadosNFe; the same holds
        /// for DataUltimaNFeEmitidaProducao.
        /// </summary>
        public DateTime DataUltimaNFeEmitidaHomologacao { get; set; }
        public int QuantidadeNFeEmitidaProducao { get; set; }
        public DateTime DataUltimaNFeEmitidaProducao { get; set; }
    }
}
