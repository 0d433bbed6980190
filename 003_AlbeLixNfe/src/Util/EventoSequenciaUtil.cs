using AlbeLix.Nfe.Parametros;
using System.Xml;
using System.IO;

namespace AlbeLix.Nfe.Util
{
    /// <summary>
    /// Derives the next correction event sequence from the stored processed event file.
    /// </summary>
    public class EventoSequenciaUtil
    {
        /// <summary>
        /// Pegar a última sequência de evento de NF-e (nSeqEvento) caso nenhum evento tenha sido enviado, 
        /// irá retornar a sequência como 1
        /// </summary>
        /// <param name="chaveNfe"></param>
        /// <returns></returns>
        public static int getSequencia(string chaveNfe)
        {
            // The key holds the state code at positions 0-1 and the yyMM date at 2-5, so the year
            // is read from 2-3 and the month from 4-5; the value passed as the state code is the
            // emission month.
            int codigoUf = int.Parse(chaveNfe.Substring(4, 2));
            int ano = int.Parse(chaveNfe.Substring(2, 2));
            ano += 2000;

            string local = NfeDiretorios.getDiretorio((DiretorioEnum.CC_E), codigoUf, ano);
            string arquivo = local + "\\" + chaveNfe + "_110110-procEventoNFe.xml";

            int sequencia = 0;

            // Se arquivo existe, ler este arquivo para encontrar a última sequencia
            if (File.Exists(arquivo))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(arquivo);

                SchemaEventoCCe100.TProcEvento procEvento = (SchemaEventoCCe100.TProcEvento)Serializacao.deserializar(doc.DocumentElement, typeof(SchemaEventoCCe100.TProcEvento));

                int.TryParse(procEvento.retEvento.infEvento.nSeqEvento, out sequencia);
            }            

            // With no stored file the sequence starts at 1; an unparsable stored value also gives
            // 1.
            return sequencia + 1;
        }           
    }
}
