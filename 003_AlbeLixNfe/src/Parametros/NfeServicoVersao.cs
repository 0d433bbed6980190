/*
 * Holds one service's entry from the version tables: version, action, header flag, and
 * homologation and production URLs.
 */
namespace AlbeLix.Nfe.Parametros {
  public class NfeServicoVersao {
    public NfeServicoEnum Servico { get; set; }
    public string Versao { get; set; }
    public string Action { get; set; }
    public bool EnviarActionNoContentHeader { get; set; }
    public string UrlHomologacao { get; set; }
    public string UrlProducao { get; set; }
  }
}
