/*
 * Holds the NF-e settings as one lazily created shared instance. The constructor sets the defaults
 * and loads the service version tables for NF-e and NFC-e once. getVersaoServico picks a table by
 * Modelo, maps the UF to an authorizer environment and looks up the entry under a key made from
 * the environment and service enum names.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace AlbeLix.Nfe.Parametros {
  public class NfeParametros {
    /// <summary>
    /// Shared by every getInstance caller, so any setter changes the settings for all of them.
    /// </summary>
    private static NfeParametros instance;
    private Dictionary<string, NfeServicoVersao> servicoVersaoNFe;
    private Dictionary<string, NfeServicoVersao> servicoVersaoNFCe;

    private NfeParametros() {
      Uf = NfeUfEnum.SP;
      Ambiente = AmbienteNfeEnum.HOMOLOGACAO;
      Modelo = NfeModeloDocEnum.NFe;
      CNPJ = "11222333000181";
      TipoEmissao = TipoEmissaoNfeEnum.NORMAL;
      LocalArquivos = @"D:\Nfe\Arquivos";
      // Depends on the working directory at the moment the instance is first created.
      LocalSchemas = Environment.CurrentDirectory + @"\Schema";
      carregarServicos();
    }

    public static NfeParametros getInstance() {
      if (instance == null)
        instance = new NfeParametros();
      return instance;
    }

    public string CNPJ { get; set; }

    public NfeUfEnum Uf { get; set; }

    public string CodigoUf {
      get { return NfeUf.getCodigoIbge(Uf); }
    }

    public NfeModeloDocEnum Modelo { get; set; }

    public TipoEmissaoNfeEnum TipoEmissao { get; set; }

    public AmbienteNfeEnum Ambiente { get; set; }

    public string LocalArquivos { get; set; }

    public string LocalSchemas { get; set; }

    public X509Certificate2 Certificado { get; set; }

    /// <summary>
    /// Runs in the constructor, so both tables are filled before any lookup.
    /// </summary>
    private void carregarServicos() {
      NfeServicoVersaoLoader nfeServicos = new NfeServicoVersaoLoader();
      servicoVersaoNFe = nfeServicos.carregarNFe();
      servicoVersaoNFCe = nfeServicos.carregarNFCe();
    }

    /// <summary>
    /// Uses the configured Uf.
    /// </summary>
    public NfeServicoVersao getVersaoServico(NfeServicoEnum servico) {
      return getVersaoServico(Uf, servico);
    }

    public NfeServicoVersao getVersaoServico(NfeUfEnum uf, NfeServicoEnum servico) {
      Dictionary<string, NfeServicoVersao> dicServicoVersao;
      // Modelo is read on each call, so changing it switches which table is searched.
      switch (Modelo) {
        case NfeModeloDocEnum.NFe: dicServicoVersao = servicoVersaoNFe; break;
        case NfeModeloDocEnum.NFCe: dicServicoVersao = servicoVersaoNFCe; break;
        default: throw new Exception("Modelo do documento (NF-e, NFC-e) não configurado.");
      }

      var ambiente = NfeUf.getAmbiente(uf);
      // For the registry lookup, MA gets its own environment and the listed UFs throw instead of
      // using their usual one.
      if (servico == NfeServicoEnum.NFE_CONSULTA_CADASTRO) {
        if (uf == NfeUfEnum.MA)
          ambiente = NfeAmbienteEnum.MA;
        else if (uf == NfeUfEnum.AL || uf == NfeUfEnum.AP || uf == NfeUfEnum.DF || uf == NfeUfEnum.ES || uf == NfeUfEnum.RJ || uf == NfeUfEnum.RO || uf == NfeUfEnum.RR || uf == NfeUfEnum.SE || uf == NfeUfEnum.TO) {
          var strUf = Enum.GetName(typeof(NfeUfEnum), uf);
          throw new Exception("Serviço de Consulta de Cadastro não disponível para a UF: " + strUf);
        }
      }

      var ambienteStr = Enum.GetName(typeof(NfeAmbienteEnum), ambiente);
      var servicoStr = Enum.GetName(typeof(NfeServicoEnum), servico);
      // The names are joined with no separator, so environment MA and service
      // NFE_CONSULTA_CADASTRO give the key "MANFE_CONSULTA_CADASTRO"; the loader's keys must use
      // the same form.
      var key = ambienteStr + servicoStr;

      // Throws a message about a missing service instead of a KeyNotFoundException.
      if (!dicServicoVersao.ContainsKey(key))
        throw new Exception("Serviço não implementado.");

      return dicServicoVersao[key];
    }
  }
}
