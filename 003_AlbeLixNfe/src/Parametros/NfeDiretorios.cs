/*
 * Builds the folder path for one kind of NF-e file and creates the folder if it is missing. The
 * path is the root folder, the CNPJ, the document model, the environment, the year, the month and
 * a subfolder for the file kind, all read from the shared NfeParametros instance. The short
 * overload fills in the current month and year.
 */
using System;
using System.IO;

namespace AlbeLix.Nfe.Parametros {
  public class NfeDiretorios {
    /// <summary>
    /// Uses DateTime.Today, so the year and month come from the machine's local date.
    /// </summary>
    public static string getDiretorio(DiretorioEnum dir) {
      var hoje = DateTime.Today;
      var mes = hoje.Month;
      var ano = hoje.Year;
      return getDiretorio(dir, mes, ano);
    }

    public static string getDiretorio(DiretorioEnum dir, int mes, int ano) {
      var parametros = NfeParametros.getInstance();
      var localArquivos = parametros.LocalArquivos;
      var cnpj = parametros.CNPJ;
      var modelo = "";
      // A model, environment or file kind not listed in these switches leaves that path segment
      // empty.
      switch (parametros.Modelo) {
        case NfeModeloDocEnum.NFe: modelo = "nfe"; break;
        case NfeModeloDocEnum.NFCe: modelo = "nfce"; break;
      }
      var ambiente = "";
      switch (parametros.Ambiente) {
        case AmbienteNfeEnum.HOMOLOGACAO: ambiente = "homologacao"; break;
        case AmbienteNfeEnum.PRODUCAO: ambiente = "producao"; break;
      }

      var dirEnum = "";
      switch (dir) {
        // Some kinds map to nested subfolders, so their paths are one level deeper.
        case DiretorioEnum.LOTES_EM_PROCESSAMENTO: dirEnum = "lotes\\em_processamento"; break;
        case DiretorioEnum.LOTES_PROCESSADOS: dirEnum = "lotes\\processados"; break;
        case DiretorioEnum.NFE_AUTORIZADAS: dirEnum = "autorizadas"; break;
        case DiretorioEnum.NFE_CANCELADAS: dirEnum = "canceladas"; break;
        case DiretorioEnum.NFE_DENEGADAS: dirEnum = "denegadas"; break;
        case DiretorioEnum.INUTILIZACOES: dirEnum = "inutilizacoes"; break;
        case DiretorioEnum.CC_E: dirEnum = "cc_e"; break;
        case DiretorioEnum.COMUNICACAO: dirEnum = "util\\comunicacao"; break;
      }

      // {4:0000} pads the year to four digits and {5:00} pads the month to two, so month 3 becomes
      // "03"; the backslash separators give a Windows-style path.
      var caminho = string.Format("{0}\\{1}\\{2}\\{3}\\{4:0000}\\{5:00}\\{6}", localArquivos, cnpj, modelo, ambiente, ano, mes, dirEnum);
      // CreateDirectory also creates any missing parent folders, so one call builds the whole
      // chain.
      if (!System.IO.Directory.Exists(caminho))
        System.IO.Directory.CreateDirectory(caminho);
      return caminho;
    }
  }
}
