/*
 * Builds the 44-digit NF-e access key from the configured state, CNPJ and model, plus the given
 * number, series, issue date and emission form. It then appends a modulo-11 check digit. The note
 * number also serves as the 8-digit numeric code.
 */
using System;
using System.Text;
using AlbeLix.Nfe.Parametros;

namespace AlbeLix.Nfe.Util
{
    public class GeradorChaveNFe
    {
        public static ChaveNfeRetorno gerarChave(int num, int serie, DateTime dataEmissao, int paramFormaEmissao)
        {
            NfeParametros parametros = NfeParametros.getInstance();
            //Código Numérico ( 8 posições )
            string numeroNota = num.ToString().PadLeft(8, '0');

            StringBuilder chaveNfe = new StringBuilder(44);
            // With a 2-digit state code and a 1-digit emission form, the parts add up to
            // 2+4+14+2+3+9+1+8 = 43 digits.
            chaveNfe.Append(parametros.CodigoUf);
            chaveNfe.Append(dataEmissao.ToString("yyMM"));
            chaveNfe.Append(parametros.CNPJ.PadLeft(14, '0'));
            chaveNfe.Append(((int)parametros.Modelo).ToString("00"));
            chaveNfe.Append(serie.ToString("000"));
            chaveNfe.Append(num.ToString().PadLeft(9, '0'));
            chaveNfe.Append(paramFormaEmissao);
            chaveNfe.Append(numeroNota);

            //DÍGITO VERIFICADOR ( Módulo 11 )
            int flag = 2;
            int[] mod11 = new int[43];
            // Weights run from 2 to 9 leftward from the rightmost digit, then restart at 2. So the
            // last digit weighs 2 and the eighth from the end weighs 9.
            for (int i = mod11.Length - 1; i >= 0; i--)
            {
                mod11[i] = flag;
                if (flag == 9)
                    flag = 2;
                else
                    flag++;
            }

            int[] chave = new int[43];
            for (int i = 0; i < chave.Length; i++)
                chave[i] = (int)Char.GetNumericValue(chaveNfe[i]);

            int soma = 0;
            for (int i = 0; i < chave.Length; i++)
                soma = soma + (chave[i] * mod11[i]);

            int resto = (11 - (soma % 11));
            // A remainder of 0 or 1 gives 11 or 10, and both become 0; for example, soma % 11 = 4
            // gives the digit 7.
            if (resto == 10 || resto == 11)
                resto = 0;

            chaveNfe.Append(resto);

            ChaveNfeRetorno retorno = new ChaveNfeRetorno();
            retorno.Chave = chaveNfe.ToString();
            retorno.CodigoNumerico = numeroNota;
            retorno.DigitoVerificador = resto.ToString();

            return retorno;
        }
    }

    public class ChaveNfeRetorno
    {
        public string Chave { get; set; }
        public string DigitoVerificador { get; set; }
        public string CodigoNumerico { get; set; }
    }
}
