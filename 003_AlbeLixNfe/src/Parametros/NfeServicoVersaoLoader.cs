/*
 * Builds an in-memory table of NF-e web service endpoints, with one entry per pair of authorizer
 * environment and service. Each entry holds the schema version, the SOAP action namespace, a flag
 * for sending the action in the content header, and the homologation and production URLs.
 * carregarNFe assigns the shared ambiente field before each group of add calls, and add combines
 * that field with its own service argument to form the key, so every add call files its entry
 * under the environment most recently assigned above it. Keys are the two enum names joined with
 * no separator: BA plus NFE_AUTORIZACAO gives BANFE_AUTORIZACAO. carregarNFCe starts a fresh
 * dictionary and returns it with no entries.
 */
using System;
using System.Collections.Generic;

namespace AlbeLix.Nfe.Parametros
{
    /// <summary>
    /// Keeps two pieces of state between calls: the dictionary being filled and the environment
    /// that the next add call will file under. Both fields hold their default values until a
    /// carregar method runs. Calls on one instance must not overlap, because each load method
    /// reassigns these fields while add reads them.
    /// </summary>
    internal class NfeServicoVersaoLoader
    {
        /// <summary>
        /// The environment used as the key prefix by add. Only carregarNFe writes it, once per
        /// group, and it is never reset, so after a full load it still holds SVC_RS, the last group
        /// assigned.
        /// </summary>
        private NfeAmbienteEnum ambiente;
        /// <summary>
        /// The dictionary that add writes into. Each carregar method replaces it with a new
        /// instance, so a dictionary returned by an earlier call is not touched by later loads. It
        /// is null until the first load, and add would throw if it ran before then.
        /// </summary>
        private Dictionary<String, NfeServicoVersao> dic;

        /// <summary>
        /// Fills and returns the NF-e endpoint table in one pass. For each environment it assigns
        /// ambiente and then calls add once for each service that environment offers. Groups differ
        /// in size, from one entry for MA to seven for most states, for 102 entries in all. A
        /// service missing from a group has no key at all, so a lookup for it misses and does not
        /// fall back to another environment. Each call rebuilds the whole table from scratch.
        /// </summary>
        public Dictionary<String, NfeServicoVersao> carregarNFe()
        {
            // Because each call creates a new dictionary, running carregarNFe twice does not
            // collide with keys from the previous run. Within one run, however, repeating an
            // environment and service pair makes Dictionary.Add throw ArgumentException.
            dic = new Dictionary<String, NfeServicoVersao>();

            // SVAN offers six services and has no NFE_CONSULTA_CADASTRO entry, so the key
            // SVANNFE_CONSULTA_CADASTRO is never created. Every add below, up to the next
            // assignment, files its entry under the SVAN prefix.
            ambiente = NfeAmbienteEnum.SVAN;
            // Every add call takes its arguments in this order: service, version,
            // action-in-content-header flag, SOAP action namespace, homologation URL, production
            // URL. add stores them by position with no check, so swapping the last two swaps
            // UrlHomologacao and UrlProducao for that key.
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://hom.sefazvirtual.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx", "https://www.sefazvirtual.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2", "https://hom.sefazvirtual.fazenda.gov.br/NfeInutilizacao2/NfeInutilizacao2.asmx", "https://www.sefazvirtual.fazenda.gov.br/NfeInutilizacao2/NfeInutilizacao2.asmx");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://hom.sefazvirtual.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", "https://www.sefazvirtual.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://hom.sefazvirtual.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", "https://www.sefazvirtual.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://hom.sefazvirtual.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", "https://www.sefazvirtual.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://hom.sefazvirtual.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", "https://www.sefazvirtual.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx");

            // SVRS adds NFE_CONSULTA_CADASTRO to the SVAN set, giving seven entries. Its event,
            // protocol, status, authorization and return URLs match the SVC_RS group at the end.
            // The keys differ by prefix, so both sets coexist without a duplicate-key error.
            ambiente = NfeAmbienteEnum.SVRS;
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://nfe-homologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx");
            // The same address is passed as both the homologation and the production URL here, so
            // UrlHomologacao and UrlProducao hold equal strings for SVRSNFE_CONSULTA_CADASTRO.
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://cad.svrs.rs.gov.br/ws/cadconsultacadastro/cadconsultacadastro2.asmx", "https://cad.svrs.rs.gov.br/ws/cadconsultacadastro/cadconsultacadastro2.asmx");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2", "https://nfe-homologacao.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx");

            // AM uses endpoint paths with no .asmx suffix. add stores URLs exactly as written, so
            // the stored entry carries whatever form appears here.
            ambiente = NfeAmbienteEnum.AM;
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://homnfe.sefaz.am.gov.br/services2/services/RecepcaoEvento", "https://nfe.sefaz.am.gov.br/services2/services/RecepcaoEvento");
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://homnfe.sefaz.am.gov.br/services2/services/cadconsultacadastro2", "https://nfe.sefaz.am.gov.br/services2/services/cadconsultacadastro2");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2", "https://homnfe.sefaz.am.gov.br/services2/services/NfeInutilizacao2", "https://nfe.sefaz.am.gov.br/services2/services/NfeInutilizacao2");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://homnfe.sefaz.am.gov.br/services2/services/NfeConsulta2", "https://nfe.sefaz.am.gov.br/services2/services/NfeConsulta2");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://homnfe.sefaz.am.gov.br/services2/services/NfeStatusServico2", "https://nfe.sefaz.am.gov.br/services2/services/NfeStatusServico2");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://homnfe.sefaz.am.gov.br/services2/services/NfeAutorizacao", "https://nfe.sefaz.am.gov.br/services2/services/NfeAutorizacao");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://homnfe.sefaz.am.gov.br/services2/services/NfeRetAutorizacao", "https://nfe.sefaz.am.gov.br/services2/services/NfeRetAutorizacao");

            // BA is the only group whose RECEPCAO_EVENTO entry uses version 2.00 and an action
            // namespace ending in RecepcaoEvento2. Every other group passes 1.00 for that service.
            ambiente = NfeAmbienteEnum.BA;
            // This entry points at a path named NfeRecepcao2.asmx, but its key is still
            // BARECEPCAO_EVENTO, because the key comes from the enum argument and not from the URL
            // or the action.
            add(NfeServicoEnum.RECEPCAO_EVENTO, "2.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento2", "https://hnfe.sefaz.ba.gov.br/webservices/nfenw/NfeRecepcao2.asmx", "https://nfe.sefaz.ba.gov.br/webservices/nfenw/NfeRecepcao2.asmx");
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://hnfe.sefaz.ba.gov.br/webservices/nfenw/CadConsultaCadastro2.asmx", "https://nfe.sefaz.ba.gov.br/webservices/nfenw/CadConsultaCadastro2.asmx");
            // For inutilizacao, protocol query and service status, BA passes action namespaces
            // without the trailing 2 that most groups use, for example NfeInutilizacao instead of
            // NfeInutilizacao2. The Action property receives exactly this string.
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao", "https://hnfe.sefaz.ba.gov.br/webservices/NfeInutilizacao/NfeInutilizacao.asmx", "https://nfe.sefaz.ba.gov.br/webservices/NfeInutilizacao/NfeInutilizacao.asmx");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta", "https://hnfe.sefaz.ba.gov.br/webservices/NfeConsulta/NfeConsulta.asmx", "https://nfe.sefaz.ba.gov.br/webservices/NfeConsulta/NfeConsulta.asmx");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico", "https://hnfe.sefaz.ba.gov.br/webservices/NfeStatusServico/NfeStatusServico.asmx", "https://nfe.sefaz.ba.gov.br/webservices/NfeStatusServico/NfeStatusServico.asmx");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://hnfe.sefaz.ba.gov.br/webservices/NfeAutorizacao/NfeAutorizacao.asmx", "https://nfe.sefaz.ba.gov.br/webservices/NfeAutorizacao/NfeAutorizacao.asmx");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://hnfe.sefaz.ba.gov.br/webservices/NfeRetAutorizacao/NfeRetAutorizacao.asmx", "https://nfe.sefaz.ba.gov.br/webservices/NfeRetAutorizacao/NfeRetAutorizacao.asmx");

            // CE is the first group to pass false as the third argument, so its seven entries
            // store EnviarActionNoContentHeader as false. GO, MS, MT and PR do the same; every
            // other group passes true.
            ambiente = NfeAmbienteEnum.CE;
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", false, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://nfeh.sefaz.ce.gov.br/nfe2/services/RecepcaoEvento", "https://nfe.sefaz.ce.gov.br/nfe2/services/RecepcaoEvento");
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", false, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://nfeh.sefaz.ce.gov.br/nfe2/services/CadConsultaCadastro2", "https://nfe.sefaz.ce.gov.br/nfe2/services/CadConsultaCadastro2");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2", "https://nfeh.sefaz.ce.gov.br/nfe2/services/NfeInutilizacao2", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeInutilizacao2");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://nfeh.sefaz.ce.gov.br/nfe2/services/NfeConsulta2", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeConsulta2");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://nfeh.sefaz.ce.gov.br/nfe2/services/NfeStatusServico2", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeStatusServico2");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://nfeh.sefaz.ce.gov.br/nfe2/services/NfeAutorizacao", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeAutorizacao");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://nfeh.sefaz.ce.gov.br/nfe2/services/NfeRetAutorizacao", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeRetAutorizacao");

            // GO follows the CE pattern: seven services, flag false, and the same versions and
            // action namespaces, with homologation URLs under homolog.sefaz.go.gov.br.
            ambiente = NfeAmbienteEnum.GO;
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", false, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://homolog.sefaz.go.gov.br/nfe/services/v2/RecepcaoEvento", "https://nfe.sefaz.ce.gov.br/nfe2/services/RecepcaoEvento");
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", false, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://homolog.sefaz.go.gov.br/nfe/services/v2/CadConsultaCadastro2", "https://nfe.sefaz.ce.gov.br/nfe2/services/CadConsultaCadastro2");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2", "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeInutilizacao2", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeInutilizacao2");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeConsulta2", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeConsulta2");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeStatusServico2", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeStatusServico2");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeAutorizacao", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeAutorizacao");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeRetAutorizacao", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeRetAutorizacao");

            // MA contributes a single entry, NFE_CONSULTA_CADASTRO. Every other MA service key is
            // absent from the returned dictionary.
            ambiente = NfeAmbienteEnum.MA;
            // Both URL arguments are the same address, so this key resolves to the same endpoint
            // in either environment.
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://sistemas.sefaz.ma.gov.br/wscadastro/CadConsultaCadastro2", "https://sistemas.sefaz.ma.gov.br/wscadastro/CadConsultaCadastro2");

            // MG passes true for the header flag and registers all seven services. Its cadastro
            // paths are lowercase while its other paths are mixed case, and add keeps the case as
            // given.
            ambiente = NfeAmbienteEnum.MG;
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://hnfe.fazenda.mg.gov.br/nfe2/services/RecepcaoEvento", "https://nfe.fazenda.mg.gov.br/nfe2/services/RecepcaoEvento");
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://hnfe.fazenda.mg.gov.br/nfe2/services/cadconsultacadastro2", "https://nfe.fazenda.mg.gov.br/nfe2/services/cadconsultacadastro2");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeInutilizacao2", "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeInutilizacao2");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeConsulta2", "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeConsulta2");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeStatusServico2", "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeStatus2");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeAutorizacao", "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeAutorizacao");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeRetAutorizacao", "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeRetAutorizacao");

            // MS passes false for the header flag and separates its two environments by path root
            // as well as host, with /homologacao/ on the test side and /producao/ on the
            // production side.
            ambiente = NfeAmbienteEnum.MS;
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", false, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://homologacao.nfe.ms.gov.br/homologacao/services2/RecepcaoEvento", "https://nfe.fazenda.ms.gov.br/producao/services2/RecepcaoEvento");
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", false, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://homologacao.nfe.ms.gov.br/homologacao/services2/CadConsultaCadastro2", "https://nfe.fazenda.ms.gov.br/producao/services2/CadConsultaCadastro2");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2", "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeInutilizacao2", "https://nfe.fazenda.ms.gov.br/producao/services2/NfeInutilizacao2");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeConsulta2", "https://nfe.fazenda.ms.gov.br/producao/services2/NfeConsulta2");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeStatusServico2", "https://nfe.fazenda.ms.gov.br/producao/services2/NfeStatusServico2");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeAutorizacao", "https://nfe.fazenda.ms.gov.br/producao/services2/NfeAutorizacao");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeRetAutorizacao", "https://nfe.fazenda.ms.gov.br/producao/services2/NfeRetAutorizacao");

            // MT also passes false and serves all seven services under a shared nfews/v2/services
            // path on both its homologation and production hosts.
            ambiente = NfeAmbienteEnum.MT;
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", false, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento");
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", false, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/CadConsultaCadastro2", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/CadConsultaCadastro2");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao2", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao2");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta2", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta2");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico2", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico2");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao");

            // PE passes true and registers seven services. Its cadastro entry passes the same
            // address for both URLs, as the SVRS, MA and RS cadastro entries do.
            ambiente = NfeAmbienteEnum.PE;
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/RecepcaoEvento", "https://nfe.sefaz.pe.gov.br/nfe-service/services/RecepcaoEvento");
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://nfe.sefaz.pe.gov.br/nfe-service/services/CadConsultaCadastro2", "https://nfe.sefaz.pe.gov.br/nfe-service/services/CadConsultaCadastro2");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeInutilizacao2 ", "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeInutilizacao2");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeConsulta2", "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeConsulta2");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeStatusServico2", "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeStatusServico2");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeAutorizacao", "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeAutorizacao");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeRetAutorizacao", "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeRetAutorizacao");

            // PR uses action namespaces and paths ending in 3, such as NfeStatusServico3, while
            // passing version 3.10. The numeric suffix in an action is therefore not derived from
            // the version string; add stores the two separately.
            ambiente = NfeAmbienteEnum.PR;
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", false, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeRecepcaoEvento", "https://nfe.fazenda.pr.gov.br/nfe/NFeRecepcaoEvento");
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", false, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/CadConsultaCadastro2", "https://nfe.fazenda.pr.gov.br/nfe/CadConsultaCadastro2");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao3", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeInutilizacao3", " https://nfe.fazenda.pr.gov.br/nfe/NFeInutilizacao3");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta3", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeConsulta3", "https://nfe.fazenda.pr.gov.br/nfe/NFeConsulta3");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico3", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeStatusServico3", "https://nfe.fazenda.pr.gov.br/nfe/NFeStatusServico3");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao3", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeAutorizacao3", "https://nfe.fazenda.pr.gov.br/nfe/NFeAutorizacao3");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", false, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao3", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeRetAutorizacao3", "https://nfe.fazenda.pr.gov.br/nfe/NFeRetAutorizacao3");

            // RS follows the SVRS layout on its own hosts, with seven entries and flag true. The
            // RS prefix keeps these keys apart from the SVRS ones even where the path shapes
            // match.
            ambiente = NfeAmbienteEnum.RS;
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", "https://nfe.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx");
            // Equal homologation and production addresses, so both URL properties of
            // RSNFE_CONSULTA_CADASTRO hold the same string.
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "2.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://cad.sefazrs.rs.gov.br/ws/cadconsultacadastro/cadconsultacadastro2.asmx", "https://cad.sefazrs.rs.gov.br/ws/cadconsultacadastro/cadconsultacadastro2.asmx");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", "https://nfe.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", "https://nfe.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", "https://nfe.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", "https://nfe.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", "https://nfe.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx");

            // SP passes version 4.00 for every service except RECEPCAO_EVENTO, which passes 1.00
            // alongside an action namespace ending in 4. Version and action are stored as passed,
            // with no check between them.
            ambiente = NfeAmbienteEnum.SP;
            // SP lists its services in a different order from the other groups. This has no
            // effect, because each key is built from enum names rather than call position, so
            // SPNFE_AUTORIZACAO and the rest come out the same in any order.
            add(NfeServicoEnum.NFE_AUTORIZACAO, "4.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx", "https://nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "4.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NFeRetAutorizacao4", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nferetautorizacao4.asmx", "https://nfe.fazenda.sp.gov.br/ws/nferetautorizacao4.asmx");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "4.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeconsultaprotocolo4.asmx", "https://nfe.fazenda.sp.gov.br/ws/nfeconsultaprotocolo4.asmx");
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NFeRecepcaoEvento4", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nferecepcaoevento4.asmx", "https://nfe.fazenda.sp.gov.br/ws/nferecepcaoevento4.asmx");
            add(NfeServicoEnum.NFE_CONSULTA_CADASTRO, "4.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2", "https://homologacao.nfe.fazenda.sp.gov.br/ws/cadconsultacadastro4.asmx", "https://nfe.fazenda.sp.gov.br/ws/cadconsultacadastro4.asmx");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "4.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx", "https://nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx");
            add(NfeServicoEnum.NFE_INUTILIZACAO, "4.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NFeInutilizacao4", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeinutilizacao4.asmx", "https://nfe.fazenda.sp.gov.br/ws/nfeinutilizacao4.asmx");

            //SVC-AN
            ambiente = NfeAmbienteEnum.SVC_AN;
            // SVC_AN registers six services. It is the only group with NFE_MANIFESTACAO_CONSULTA,
            // and it has no NFE_INUTILIZACAO or NFE_CONSULTA_CADASTRO entry.
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://hom.svc.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx", "https://www.svc.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://hom.svc.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", "https://www.svc.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://hom.svc.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", "https://www.svc.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://hom.svc.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", "https://www.svc.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://hom.svc.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", "https://www.svc.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx");
            // The only key for this service is SVC_ANNFE_MANIFESTACAO_CONSULTA, so a lookup for it
            // under any other environment prefix misses.
            add(NfeServicoEnum.NFE_MANIFESTACAO_CONSULTA, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsultaDest", "https://hom.nfe.fazenda.gov.br/NFeConsultaDest/NFeConsultaDest.asmx", "");

            //SVC-RS
            ambiente = NfeAmbienteEnum.SVC_RS;
            // SVC_RS is the last group and has five entries, with no inutilizacao, cadastro or
            // manifestation service. Its URLs and action namespaces match the corresponding SVRS
            // entries, and only the key prefix differs.
            add(NfeServicoEnum.RECEPCAO_EVENTO, "1.00", true, "http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento", "https://nfe-homologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx");
            add(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx");
            add(NfeServicoEnum.NFE_STATUS_SERVICO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx");
            add(NfeServicoEnum.NFE_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx");
            add(NfeServicoEnum.NFE_RET_AUTORIZACAO, "3.10", true, "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx");

            // Returns the same instance the dic field references. A later carregar call reassigns
            // the field but leaves this returned dictionary as it is, and until then changes the
            // caller makes to it are visible through the field.
            return dic;
        }

        /// <summary>
        /// Provides the NFC-e counterpart of the table. It replaces dic with a new dictionary and
        /// returns it with zero entries, so any key lookup against it misses. It neither reads nor
        /// changes ambiente.
        /// </summary>
        public Dictionary<String, NfeServicoVersao> carregarNFCe()
        {
            dic = new Dictionary<String, NfeServicoVersao>();
            // After this call the field no longer refers to any table built by carregarNFe. A
            // reference the caller already holds to such a table stays intact.
            return dic;
        }

        /// <summary>
        /// Files one endpoint under the environment last assigned to ambiente. The environment is
        /// not a parameter, so each call must come after its group's assignment, and dic must
        /// already exist. The flag is copied to EnviarActionNoContentHeader, and homolocacao and
        /// producao go unchanged to UrlHomologacao and UrlProducao.
        /// </summary>
        private void add(NfeServicoEnum servico, String versao, Boolean enviarActionContentHeader, String action, String homolocacao, String producao)
        {
            // Enum.GetName turns the current environment into its declared identifier, such as
            // SVC_AN for NfeAmbienteEnum.SVC_AN. Keys therefore depend on the member's spelling,
            // and renaming an enum member changes every key built from it.
            var nomeAmbiente = Enum.GetName(typeof(NfeAmbienteEnum), ambiente);
            // The service name is resolved the same way, so NfeServicoEnum.NFE_STATUS_SERVICO
            // contributes the text NFE_STATUS_SERVICO to the key.
            var nomeServico = Enum.GetName(typeof(NfeServicoEnum), servico);
            // The names are joined with no separator: ambiente MS and service NFE_AUTORIZACAO give
            // MSNFE_AUTORIZACAO. Any code reading the dictionary must build its keys the same way
            // to find an entry.
            var chave = nomeAmbiente + nomeServico;
            // Dictionary.Add, unlike the indexer, throws ArgumentException when the key already
            // exists. A second add for the same environment and service in one load therefore
            // stops carregarNFe rather than overwriting the first entry.
            dic.Add(chave, new NfeServicoVersao
            {
                Servico = servico,
                Versao = versao,
                Action = action,
                EnviarActionNoContentHeader = enviarActionContentHeader,
                UrlHomologacao = homolocacao,
                UrlProducao = producao
            });
        }
    }
}
