/*
 * Result of a registry query: status code, reason, and the list of registrations, which is empty
 * when none are returned.
 */
using System.Collections.Generic;

namespace AlbeLix.Nfe.Services
{
    public class NfeConsultaCadastroRetorno
    {
        public string CodigoStatus { get; set; }

        public string Motivo { get; set; }

        public List<NfeInfCadastro> Cadastros { get; set; }
    }
}
