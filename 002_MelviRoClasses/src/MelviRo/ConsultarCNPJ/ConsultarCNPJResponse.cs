/*
 * Json.NET mapping for the company registry reply. Each property binds to a snake_case JSON key
 * through JsonProperty. Activities are lists of code/text pairs and QSA entries are name/qual
 * pairs. Apart from the update timestamp, every scalar is kept as a string, so dates, amounts and
 * codes arrive exactly as the service wrote them and the caller must parse them.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MelviRo.ConsultarCNPJ
{
    public class ConsultarCNPJResponse
    {
        [JsonProperty("atividade_principal")]
        public List<Atividade> AtividadePrincipal { get; set; }

        [JsonProperty("data_situacao")]
        public string DataSituacao { get; set; }

        [JsonProperty("complemento")]
        public string Complemento { get; set; }

        [JsonProperty("nome")]
        public string Nome { get; set; }

        [JsonProperty("uf")]
        public string Uf { get; set; }

        [JsonProperty("telefone")]
        public string Telefone { get; set; }

        [JsonProperty("atividades_secundarias")]
        public List<Atividade> AtividadesSecundarias { get; set; }

        [JsonProperty("qsa")]
        public List<Qsa> Qsa { get; set; }

        [JsonProperty("situacao")]
        public string Situacao { get; set; }

        [JsonProperty("bairro")]
        public string Bairro { get; set; }

        [JsonProperty("logradouro")]
        public string Logradouro { get; set; }

        [JsonProperty("numero")]
        public string Numero { get; set; }

        [JsonProperty("cep")]
        public string Cep { get; set; }

        [JsonProperty("municipio")]
        public string Municipio { get; set; }

        [JsonProperty("abertura")]
        public string Abertura { get; set; }

        [JsonProperty("natureza_juridica")]
        public string NaturezaJuridica { get; set; }

        [JsonProperty("cnpj")]
        public string Cnpj { get; set; }

        /// <summary>
        /// This is the only typed scalar. Json.NET must turn this value into a DateTimeOffset while
        /// deserializing, whereas DataSituacao and Abertura stay as text.
        /// </summary>
        [JsonProperty("ultima_atualizacao")]
        public DateTimeOffset UltimaAtualizacao { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("tipo")]
        public string Tipo { get; set; }

        [JsonProperty("fantasia")]
        public string Fantasia { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("efr")]
        public string Efr { get; set; }

        [JsonProperty("motivo_situacao")]
        public string MotivoSituacao { get; set; }

        [JsonProperty("situacao_especial")]
        public string SituacaoEspecial { get; set; }

        [JsonProperty("data_situacao_especial")]
        public string DataSituacaoEspecial { get; set; }

        /// <summary>
        /// Kept as text, so any numeric use needs parsing in the service's number format.
        /// </summary>
        [JsonProperty("capital_social")]
        public string CapitalSocial { get; set; }
    }

    /// <summary>
    /// Shared by AtividadePrincipal and AtividadesSecundarias, so even the main activity arrives as
    /// a list.
    /// </summary>
    public class Atividade
    {
        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }
    }

    /// <summary>
    /// Element type of the Qsa list; each entry carries a name and the qual text from the reply.
    /// </summary>
    public class Qsa
    {
        [JsonProperty("nome")]
        public string Nome { get; set; }

        [JsonProperty("qual")]
        public string Qual { get; set; }
    }
}
