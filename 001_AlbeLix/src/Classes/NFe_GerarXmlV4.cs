/*
 * Builds a version 4.00 NF-e from one invoice's stored header, item and billing rows, signs it and
 * sends it for authorization. GerarXml reads three DataTables through the control classes and
 * fills the schema classes section by section: ide, emit, dest, one det per item, total, transp,
 * cobr/pag and infAdic. It then serializes the object, writes an unsigned copy, signs the infNFe
 * element, copies the signature back into the object and writes a signed copy. If no receipt is
 * stored it submits the note, then polls the result up to three times; on an accepted status it
 * stores the protocols, builds the DANFE and sends e-mail. Company data comes from the shared
 * FrmPrincipal.dtEmpresaLogada table, whose first row must exist.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using AlbeLix.Nfe.Services;
using MelviRo.Classes;

namespace AlbeLix.Classes
{
    /// <summary>
    /// Holds no fields, so each GerarXml call builds, signs and sends one note from scratch using
    /// only the database rows and the shared FrmPrincipal tables.
    /// </summary>
    public class NFe_GerarXmlV4
    {

        /// <summary>
        /// Returns false only when signing reports code 7. Once signing succeeds it returns true
        /// even if authorization is rejected, times out or throws, because those outcomes are only
        /// shown in message boxes. The note number and environment, together with the logged
        /// company's Codigo, select the rows, and the header query must return at least one row
        /// because every later step reads dt.Rows[0].
        /// </summary>
        public Boolean GerarXml(int paramNFeNumero, int paramNFeAmbiente) 
        {

            // The header control stays in use for the whole method: at the end it saves or clears
            // the receipt and stores the authorization data.
            nfeControl Control = new nfeControl();
            nfeItensControl ItensControl = new nfeItensControl();
            // FaturaControl is used again in the billing section to read the duplicates, besides
            // the billing query below.
            nfeFaturaControl FaturaControl = new nfeFaturaControl();

            DataTable dt = new DataTable();
            // Identity, totals, recipient (client or supplier columns), carrier and message
            // columns all come from this single header row, always read as dt.Rows[0]. The empty
            // DataTable created above is simply replaced by the query result.
            dt = Control.PesquisarNFe_GerarXML(paramNFeNumero, paramNFeAmbiente, System.Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            // One row per invoice item. Its count sizes the det array, and the totals section
            // later reads the first item row, so at least one item row is required.
            DataTable dtItens = ItensControl.PesquisarItens(paramNFeNumero, paramNFeAmbiente, System.Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            // The billing row count decides between building cobr plus one payment entry per row
            // and the single zero-value payment fallback near the end.
            DataTable dtFatura = FaturaControl.PesquisarFatura(paramNFeNumero, paramNFeAmbiente, System.Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            //Consumir o objeto de parametros para retornar as informações necessarias.

            AlbeLix.Nfe.Parametros.NfeParametros Parametros = AlbeLix.Nfe.Parametros.NfeParametros.getInstance();

            // Root object that the serializer later turns into XML; every section below hangs off
            // XmlNFe.infNFe and must be complete before signing, because the signature is computed
            // over the serialized text.
            AlbeLix.Nfe.Schema400.TNFe XmlNFe = new AlbeLix.Nfe.Schema400.TNFe();

            XmlNFe.infNFe = new AlbeLix.Nfe.Schema400.TNFeInfNFe();

            XmlNFe.infNFe.versao = "4.00";

            // Id is the literal text NFe followed by the stored access key. cDV below takes the
            // key's 44th character, so the key column must hold at least 44 characters.
            XmlNFe.infNFe.Id = "NFe" + dt.Rows[0]["NFeChaveAcesso"];

            XmlNFe.infNFe.ide = new AlbeLix.Nfe.Schema400.TNFeInfNFeIde();

            // Schema enums name their members Item plus the code, so codes become members through
            // string concatenation and Enum.Parse. A code with no matching member throws
            // ArgumentException and aborts the whole build before anything is written. Here the
            // state code comes from the NfeParametros singleton, not from the header row.
            XmlNFe.infNFe.ide.cUF = (AlbeLix.Nfe.Schema400.TCodUfIBGE)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TCodUfIBGE), "Item" + Parametros.CodigoUf);

            // cNF reuses the note number left-padded with zeros to eight characters: 1234 becomes
            // 00001234. PadLeft never truncates, so a longer number is kept as it is.
            XmlNFe.infNFe.ide.cNF = dt.Rows[0]["NFeNumero"].ToString().PadLeft(8, '0');

            // natOp is capped at 60 characters. The length test runs on the untrimmed text: a
            // 65-character description is cut to its first 60 characters and then trimmed, while a
            // shorter one is only trimmed.
            XmlNFe.infNFe.ide.natOp = dt.Rows[0]["DescricaoCFOP1"].ToString().Length <= 60 ? dt.Rows[0]["DescricaoCFOP1"].ToString().Trim() : dt.Rows[0]["DescricaoCFOP1"].ToString().Substring(0, 60).Trim();

            // The model is fixed to member Item55 for every note; serie and nNF below are copied
            // as plain text without padding.
            XmlNFe.infNFe.ide.mod = AlbeLix.Nfe.Schema400.TMod.Item55;

            XmlNFe.infNFe.ide.serie = dt.Rows[0]["NFeSerie"].ToString();

            XmlNFe.infNFe.ide.nNF = dt.Rows[0]["NFeNumero"].ToString();

            // dhEmi and dhSaiEnt use the custom pattern year-month-day, a literal T,
            // hours:minutes:seconds and then zzz, the local UTC offset as signed hours and
            // minutes. The quoted colons keep the separator literal whatever the culture. Both
            // columns must convert to DateTime, so a null exit date throws here.
            XmlNFe.infNFe.ide.dhEmi = System.Convert.ToDateTime(dt.Rows[0]["NFeDataEmissao"]).ToString("yyyy-MM-ddTHH':'mm':'sszzz");

            XmlNFe.infNFe.ide.dhSaiEnt = System.Convert.ToDateTime(dt.Rows[0]["NFeDataSaida"]).ToString("yyyy-MM-ddTHH':'mm':'sszzz");
            
               
            // tpNF is the Tributo_Tipo column parsed with the Item prefix, so the column must hold
            // a code that exists in that enum.
            XmlNFe.infNFe.ide.tpNF = (AlbeLix.Nfe.Schema400.TNFeInfNFeIdeTpNF)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeIdeTpNF), "Item" + dt.Rows[0]["Tributo_Tipo"].ToString());

            // A non-empty NFeClienteID marks the recipient as a client; otherwise the supplier
            // columns are used. The same test is repeated for every recipient field below.
            if (!string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()))
            {
                // idDest compares the recipient's state code with the first two characters of the
                // company's city code, which the code treats as the state prefix. A match gives
                // Item1 and anything else Item2. The company city text needs at least two
                // characters, or Substring throws.
                if (dt.Rows[0]["CodigoEstadoCliente"].ToString() == FrmPrincipal.dtEmpresaLogada.Rows[0]["Cidade"].ToString().Substring(0, 2))
                {
                    XmlNFe.infNFe.ide.idDest = AlbeLix.Nfe.Schema400.TNFeInfNFeIdeIdDest.Item1;
                }
                else
                    XmlNFe.infNFe.ide.idDest = AlbeLix.Nfe.Schema400.TNFeInfNFeIdeIdDest.Item2;
            }
            else
            {
                // The supplier branch applies the same two-character comparison to
                // CodigoEstadoFornecedor.
                if (dt.Rows[0]["CodigoEstadoFornecedor"].ToString() == FrmPrincipal.dtEmpresaLogada.Rows[0]["Cidade"].ToString().Substring(0, 2))
                {
                    XmlNFe.infNFe.ide.idDest = AlbeLix.Nfe.Schema400.TNFeInfNFeIdeIdDest.Item1;
                }
                else
                    XmlNFe.infNFe.ide.idDest = AlbeLix.Nfe.Schema400.TNFeInfNFeIdeIdDest.Item2;
            }

            // cMunFG and the issuer's cMun both take the company city code unchanged, the same
            // value whose first two characters drive idDest.
            XmlNFe.infNFe.ide.cMunFG = FrmPrincipal.dtEmpresaLogada.Rows[0]["Cidade"].ToString();

            XmlNFe.infNFe.ide.tpImp = AlbeLix.Nfe.Schema400.TNFeInfNFeIdeTpImp.Item1;

            // tpEmis, tpAmb and finNFe each parse a header code with the Item prefix. tpAmb reads
            // the header's NFeAmbiente column, not the paramNFeAmbiente argument.
            XmlNFe.infNFe.ide.tpEmis = (AlbeLix.Nfe.Schema400.TNFeInfNFeIdeTpEmis)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeIdeTpEmis), "Item" + dt.Rows[0]["NFeFormaEmissao"].ToString());

            // cDV is the single character at index 43, which is the last character of a
            // 44-character key.
            XmlNFe.infNFe.ide.cDV = dt.Rows[0]["NFeChaveAcesso"].ToString().Substring(43, 1);

            XmlNFe.infNFe.ide.tpAmb = (AlbeLix.Nfe.Schema400.TAmb)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TAmb), "Item" + dt.Rows[0]["NFeAmbiente"].ToString());

            XmlNFe.infNFe.ide.finNFe = (AlbeLix.Nfe.Schema400.TFinNFe)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TFinNFe), "Item" + dt.Rows[0]["NFeFinalidadeEmissao"].ToString());

            // An empty consumer-final flag defaults to Item0; any other value is parsed with the
            // Item prefix.
            XmlNFe.infNFe.ide.indFinal = string.IsNullOrEmpty(dt.Rows[0]["ClienteConsumidorFinal"].ToString()) ? AlbeLix.Nfe.Schema400.TNFeInfNFeIdeIndFinal.Item0 : (AlbeLix.Nfe.Schema400.TNFeInfNFeIdeIndFinal)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeIdeIndFinal), "Item" + dt.Rows[0]["ClienteConsumidorFinal"].ToString());

            // The presence indicator, emission process and process version are fixed, the same for
            // every note.
            XmlNFe.infNFe.ide.indPres = AlbeLix.Nfe.Schema400.TNFeInfNFeIdeIndPres.Item1;

            XmlNFe.infNFe.ide.procEmi = AlbeLix.Nfe.Schema400.TProcEmi.Item0;

            XmlNFe.infNFe.ide.verProc = "1.0";

            #region INDICADOR DE FINALIDADE TEM QUE ADICIONAR TAG NFREF

            // Referenced documents are read only for finalidade codes 4 and 2; for any other code
            // NFref stays unset and no referenced-document query runs.
            if (dt.Rows[0]["NFeFinalidadeEmissao"].ToString().Equals("4") || dt.Rows[0]["NFeFinalidadeEmissao"].ToString().Equals("2"))
            {
                nfeFinalidadeEmissaoControl FinalidadesControl = new nfeFinalidadeEmissaoControl();
                // This query takes company code, note number and environment in that order, unlike
                // the other control queries, and reads the number and environment from the header
                // row.
                DataTable dtFinalidades = FinalidadesControl.PesquisarRegistrosGerarXml(System.Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), System.Convert.ToInt32(dt.Rows[0]["NFeNumero"]), System.Convert.ToInt32(dt.Rows[0]["NFeAmbiente"]));

                // The array gets one slot per row, but only rows typed NFe, CTe or ECF are stored,
                // and pos3 advances only on a stored row. With three rows where one has another
                // type, slots 0 and 1 are filled and slot 2 stays null.
                XmlNFe.infNFe.ide.NFref = new AlbeLix.Nfe.Schema400.TNFeInfNFeIdeNFref[dtFinalidades.Rows.Count];

                int pos3 = 0;

                foreach (DataRow Finalidade in dtFinalidades.Rows)
                {
                    AlbeLix.Nfe.Schema400.TNFeInfNFeIdeNFref NFref = new AlbeLix.Nfe.Schema400.TNFeInfNFeIdeNFref();

                    if (Finalidade["FinalidadeTipoDocumentoFiscal"].ToString().Equals("NFe"))
                    {
                        // ItemElementName chooses which element the shared Item value is written
                        // as; all three kinds take their text from FinalidadeChaveAcesso.
                        NFref.ItemElementName = AlbeLix.Nfe.Schema400.ItemChoiceType1.refNFe;
                        NFref.Item = Finalidade["FinalidadeChaveAcesso"].ToString();
                        XmlNFe.infNFe.ide.NFref[pos3] = NFref;
                        pos3++;
                    }
                    else if (Finalidade["FinalidadeTipoDocumentoFiscal"].ToString().Equals("CTe"))
                    {
                        NFref.ItemElementName = AlbeLix.Nfe.Schema400.ItemChoiceType1.refCTe;
                        NFref.Item = Finalidade["FinalidadeChaveAcesso"].ToString();
                        XmlNFe.infNFe.ide.NFref[pos3] = NFref;
                        pos3++;
                    }
                    else if (Finalidade["FinalidadeTipoDocumentoFiscal"].ToString().Equals("ECF"))
                    {
                        NFref.ItemElementName = AlbeLix.Nfe.Schema400.ItemChoiceType1.refECF;
                        NFref.Item = Finalidade["FinalidadeChaveAcesso"].ToString();
                        XmlNFe.infNFe.ide.NFref[pos3] = NFref;
                        pos3++;
                    }
                }
            }

            #endregion

            // The issuer block is filled entirely from the logged company row, not from the note
            // header.
            XmlNFe.infNFe.emit = new AlbeLix.Nfe.Schema400.TNFeInfNFeEmit();
            // Document numbers lose their mask: dots, slashes and hyphens are removed, so
            // 00.000.000/0000-00 becomes fourteen digits. The IE is also trimmed; the CNPJ is not.
            XmlNFe.infNFe.emit.IE = FrmPrincipal.dtEmpresaLogada.Rows[0]["InscricaoEstadual"].ToString().Replace(".", "").Replace("/", "").Replace("-", "").Trim();
            // The issuer is always identified by CNPJ; there is no CPF branch here, unlike the
            // recipient and carrier.
            XmlNFe.infNFe.emit.ItemElementName = AlbeLix.Nfe.Schema400.ItemChoiceType2.CNPJ;
            XmlNFe.infNFe.emit.Item = FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "");

            //se tributacao = 3 modo normal
            if (FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1).Equals("3") ||
                FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1).Equals("2"))
            {
                // Regime codes whose first character is 3 or 2 both map to CRT Item3; any other
                // first character, such as 1, is parsed directly with the Item prefix in the else
                // branch. Only the first character of RegimeTributacao is read, so an empty value
                // throws in Substring.
                XmlNFe.infNFe.emit.CRT = (AlbeLix.Nfe.Schema400.TNFeInfNFeEmitCRT)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeEmitCRT), "Item3");

            }
            else
            {
                XmlNFe.infNFe.emit.CRT = (AlbeLix.Nfe.Schema400.TNFeInfNFeEmitCRT)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeEmitCRT), "Item" + FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1));
            }

            // Names are trimmed; xFant is always assigned, even when empty.
            XmlNFe.infNFe.emit.xNome = FrmPrincipal.dtEmpresaLogada.Rows[0]["RazaoSocial"].ToString().Trim();
            XmlNFe.infNFe.emit.xFant = FrmPrincipal.dtEmpresaLogada.Rows[0]["NomeFantasia"].ToString().Trim();

            XmlNFe.infNFe.emit.enderEmit = new AlbeLix.Nfe.Schema400.TEnderEmi();
            XmlNFe.infNFe.emit.enderEmit.xLgr = FrmPrincipal.dtEmpresaLogada.Rows[0]["Endereco"].ToString().Trim();
            XmlNFe.infNFe.emit.enderEmit.nro = FrmPrincipal.dtEmpresaLogada.Rows[0]["Numero"].ToString().Trim();

            // xCpl is assigned only when the trimmed complement is non-empty; otherwise it stays
            // null.
            if (!string.IsNullOrEmpty(FrmPrincipal.dtEmpresaLogada.Rows[0]["Complemento"].ToString().Trim()))
                XmlNFe.infNFe.emit.enderEmit.xCpl = FrmPrincipal.dtEmpresaLogada.Rows[0]["Complemento"].ToString().Trim();

            XmlNFe.infNFe.emit.enderEmit.xBairro = FrmPrincipal.dtEmpresaLogada.Rows[0]["Bairro"].ToString().Trim();
            XmlNFe.infNFe.emit.enderEmit.cMun = FrmPrincipal.dtEmpresaLogada.Rows[0]["Cidade"].ToString();
            XmlNFe.infNFe.emit.enderEmit.xMun = FrmPrincipal.dtEmpresaLogada.Rows[0]["NomeCidade"].ToString().Trim();
            // UF is parsed from the state abbreviation without any prefix, so the SiglaEstado text
            // must match a TUfEmi member name exactly, case included.
            XmlNFe.infNFe.emit.enderEmit.UF = (AlbeLix.Nfe.Schema400.TUfEmi)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TUfEmi), FrmPrincipal.dtEmpresaLogada.Rows[0]["SiglaEstado"].ToString());
            // CEP is stripped of dots, slashes and hyphens and trimmed; the country code and name
            // are fixed enum members, Item1058 paired with BRASIL.
            XmlNFe.infNFe.emit.enderEmit.CEP = FrmPrincipal.dtEmpresaLogada.Rows[0]["Cep"].ToString().Replace(".", "").Replace("/", "").Replace("-", "").Trim();
            XmlNFe.infNFe.emit.enderEmit.cPais = AlbeLix.Nfe.Schema400.TEnderEmiCPais.Item1058;
            XmlNFe.infNFe.emit.enderEmit.xPais = AlbeLix.Nfe.Schema400.TEnderEmiXPais.BRASIL;

            // Recipient block: each field below picks client or supplier columns by the
            // NFeClienteID test.
            XmlNFe.infNFe.dest = new AlbeLix.Nfe.Schema400.TNFeInfNFeDest();

            if (!string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()))
            {

                // CPF versus CNPJ is decided by the length of the masked text: 14 characters, as
                // in 000.000.000-00, is a CPF; any other length, including the 18-character masked
                // CNPJ, is sent as CNPJ. The number itself is then stripped of its mask.
                if (dt.Rows[0]["ClienteCPFCNPJ"].ToString().Length.Equals(14))
                    XmlNFe.infNFe.dest.ItemElementName = AlbeLix.Nfe.Schema400.ItemChoiceType3.CPF;
                else
                    XmlNFe.infNFe.dest.ItemElementName = AlbeLix.Nfe.Schema400.ItemChoiceType3.CNPJ;


                XmlNFe.infNFe.dest.Item = dt.Rows[0]["ClienteCPFCNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "");
                // An empty contribuinte value defaults indIEDest to Item1; otherwise the stored
                // code is parsed with the Item prefix.
                XmlNFe.infNFe.dest.indIEDest = string.IsNullOrEmpty(dt.Rows[0]["ClienteTipoContribuinteIcms"].ToString()) ? AlbeLix.Nfe.Schema400.TNFeInfNFeDestIndIEDest.Item1 : (AlbeLix.Nfe.Schema400.TNFeInfNFeDestIndIEDest)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDestIndIEDest), "Item" + dt.Rows[0]["ClienteTipoContribuinteIcms"].ToString());
            }
            else //se nao incluiu cliente é fornecedor
            {
                // The supplier branch mirrors the client branch with the Fornecedor columns and
                // the same 14-character rule.
                if (dt.Rows[0]["FornecedorCPFCNPJ"].ToString().Length.Equals(14))
                    XmlNFe.infNFe.dest.ItemElementName = AlbeLix.Nfe.Schema400.ItemChoiceType3.CPF;
                else
                    XmlNFe.infNFe.dest.ItemElementName = AlbeLix.Nfe.Schema400.ItemChoiceType3.CNPJ;


                XmlNFe.infNFe.dest.Item = dt.Rows[0]["FornecedorCPFCNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "");
                XmlNFe.infNFe.dest.indIEDest = string.IsNullOrEmpty(dt.Rows[0]["FornecedorTipoContribuinteIcms"].ToString()) ? AlbeLix.Nfe.Schema400.TNFeInfNFeDestIndIEDest.Item1 : (AlbeLix.Nfe.Schema400.TNFeInfNFeDestIndIEDest)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDestIndIEDest), "Item" + dt.Rows[0]["FornecedorTipoContribuinteIcms"].ToString());
            }


            // The recipient IE is sent only when indIEDest is Item1; the test compares the enum
            // member's name as text. The chosen RG/IE text is trimmed and stripped of dots,
            // commas, slashes and hyphens.
            if (XmlNFe.infNFe.dest.indIEDest.ToString().Equals("Item1"))
            {
                XmlNFe.infNFe.dest.IE = !string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()) ? dt.Rows[0]["ClienteRGIE"].ToString().Trim().Replace(".", "").Replace(",", "").Replace("/", "").Replace("-", "").Trim() : dt.Rows[0]["FornecedorRGIE"].ToString().Trim().Replace(".", "").Replace(",", "").Replace("/", "").Replace("-", "").Trim();
            }

            // In environment 2 the recipient name is replaced by a fixed text whatever name is
            // stored; in any other environment the client or supplier name is used.
            if (dt.Rows[0]["NFeAmbiente"].ToString().Equals("2"))
                XmlNFe.infNFe.dest.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
            else
                XmlNFe.infNFe.dest.xNome = !string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()) ? dt.Rows[0]["ClienteNomeRazaoSocial"].ToString().Trim() : dt.Rows[0]["FornecedorNomeRazaoSocial"].ToString().Trim();

            // The recipient address follows the same client-or-supplier choice field by field; the
            // city name is copied without trimming.
            XmlNFe.infNFe.dest.enderDest = new AlbeLix.Nfe.Schema400.TEndereco();
            XmlNFe.infNFe.dest.enderDest.xLgr = !string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()) ? dt.Rows[0]["ClienteEndereco"].ToString().Trim() : dt.Rows[0]["FornecedorEndereco"].ToString().Trim();
            XmlNFe.infNFe.dest.enderDest.nro = !string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()) ? dt.Rows[0]["ClienteNumero"].ToString().Trim() : dt.Rows[0]["FornecedorNumero"].ToString().Trim();

            // xCpl is assigned when either the client or the supplier complement is non-empty, and
            // the value then comes from the party chosen by NFeClienteID.
            if (!string.IsNullOrEmpty(dt.Rows[0]["ClienteComplemento"].ToString().Trim()) || !string.IsNullOrEmpty(dt.Rows[0]["FornecedorComplemento"].ToString().Trim()))
                XmlNFe.infNFe.dest.enderDest.xCpl = !string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()) ? dt.Rows[0]["ClienteComplemento"].ToString().Trim() : dt.Rows[0]["FornecedorComplemento"].ToString().Trim();

            XmlNFe.infNFe.dest.enderDest.xBairro = !string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()) ? dt.Rows[0]["ClienteBairro"].ToString().Trim() : dt.Rows[0]["FornecedorBairro"].ToString().Trim();
            XmlNFe.infNFe.dest.enderDest.cMun = !string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()) ? dt.Rows[0]["ClienteCidadeID"].ToString() : dt.Rows[0]["FornecedorCidadeID"].ToString();
            XmlNFe.infNFe.dest.enderDest.xMun = !string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()) ? dt.Rows[0]["CidadeCliente"].ToString() : dt.Rows[0]["CidadeFornecedor"].ToString();
            // UF is parsed from UFCliente or UFFornecedor as a TUf member name, so the
            // abbreviation must match exactly.
            XmlNFe.infNFe.dest.enderDest.UF = !string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()) ? (AlbeLix.Nfe.Schema400.TUf)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TUf), dt.Rows[0]["UFCliente"].ToString()) : (AlbeLix.Nfe.Schema400.TUf)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TUf), dt.Rows[0]["UFFornecedor"].ToString());
            XmlNFe.infNFe.dest.enderDest.CEP = !string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()) ? dt.Rows[0]["ClienteCep"].ToString().Replace(".", "").Replace("/", "").Replace("-", "").Trim() : dt.Rows[0]["FornecedorCep"].ToString().Replace(".", "").Replace("/", "").Replace("-", "").Trim();
            // Unlike the issuer address, the recipient country fields are plain strings, set to
            // the same code and name.
            XmlNFe.infNFe.dest.enderDest.cPais = "1058";
            XmlNFe.infNFe.dest.enderDest.xPais = "BRASIL";

            // pos indexes det and yields nItem. nValorDesoneracao collects the exempted ICMS of
            // items with CST 20, 40 and 90 and later becomes ICMSTot.vICMSDeson.
            Int32 pos = 0;
            // det has exactly one slot per item row and the loop fills every slot, so no entry is
            // left null.
            XmlNFe.infNFe.det = new AlbeLix.Nfe.Schema400.TNFeInfNFeDet[dtItens.Rows.Count];
            decimal nValorDesoneracao = 0;

            foreach (DataRow item in dtItens.Rows)
            {
                // Each item gets a fresh det entry; prod and imposto are created inside it before
                // being filled.
                XmlNFe.infNFe.det[pos] = new AlbeLix.Nfe.Schema400.TNFeInfNFeDet();

                // nItem is 1-based: the first row becomes 1, the second 2.
                XmlNFe.infNFe.det[pos].nItem = (pos + 1).ToString();

                XmlNFe.infNFe.det[pos].prod = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetProd();

                //coloquei uma configuração para escolher qual codigo usar no danfe 

                if (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoCodigoFornecedorXmlDanfe"].ToString().Equals("1"))
                {
                    // When the supplier-code setting is 1, a non-blank supplier code becomes cProd
                    // and NFeItemID is the fallback; with any other setting NFeItemID is always
                    // used.
                    if (!string.IsNullOrEmpty(item["ItemCodigoFornecedor"].ToString().Trim()))
                        XmlNFe.infNFe.det[pos].prod.cProd = item["ItemCodigoFornecedor"].ToString().Trim();
                    else 
                        XmlNFe.infNFe.det[pos].prod.cProd = item["NFeItemID"].ToString();
                }
                else
                {
                    XmlNFe.infNFe.det[pos].prod.cProd = item["NFeItemID"].ToString();
                }
                
                // The barcode is validated once and the result reused for cEAN and cEANTrib; an
                // invalid or empty code sends the literal SEM GTIN in both fields.
                bool validou = clsPadrao.ValidaCodigoGTIN(item["ItemCodigoBarras"].ToString().Trim());
                
                XmlNFe.infNFe.det[pos].prod.cEAN = validou == true ? item["ItemCodigoBarras"].ToString().Trim() : "SEM GTIN";
                
                XmlNFe.infNFe.det[pos].prod.xProd = item["ItemDescricao"].ToString().Trim();
                XmlNFe.infNFe.det[pos].prod.NCM = item["ItemNCM"].ToString().Trim();

                // For this set of ICMS codes a CEST is looked up by the item's NCM through
                // ItensControl; other codes leave CEST unset.
                if (item["NFeItemIcmsCstCsosn"].ToString().Equals("201") ||
                        item["NFeItemIcmsCstCsosn"].ToString().Equals("202") ||
                        item["NFeItemIcmsCstCsosn"].ToString().Equals("203") ||
                        item["NFeItemIcmsCstCsosn"].ToString().Equals("500") ||
                        item["NFeItemIcmsCstCsosn"].ToString().Equals("10") ||
                        item["NFeItemIcmsCstCsosn"].ToString().Equals("30") ||
                        item["NFeItemIcmsCstCsosn"].ToString().Equals("60") ||
                        item["NFeItemIcmsCstCsosn"].ToString().Equals("70") ||
                        item["NFeItemIcmsCstCsosn"].ToString().Equals("70"))
                {
                        XmlNFe.infNFe.det[pos].prod.CEST = ItensControl.PesquisarCEST(item["ItemNCM"].ToString().Trim());
                }

                // CFOP and commercial unit are copied trimmed; the same unit text is reused for
                // uTrib.
                XmlNFe.infNFe.det[pos].prod.CFOP = item["NFeItemCFOP"].ToString().Trim();
                XmlNFe.infNFe.det[pos].prod.uCom = item["UnidadeDescricao"].ToString().Trim();
                // Quantities use four decimals and unit values ten; for finalidade 2 quantity,
                // unit value and product total are sent as zeros. N formats follow the thread
                // culture, and the Replace chain expects dot grouping and comma decimals: 1234.5
                // in N2 gives 1.234,50, then 1234,50, then 1234.50. This formatting pattern is
                // used for every monetary value in the method.
                XmlNFe.infNFe.det[pos].prod.qCom = dt.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(item["NFeItemQuantidade"]).ToString("N4").Replace(".", "").Replace(",", ".") : "0.0000";
                XmlNFe.infNFe.det[pos].prod.vUnCom = dt.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(item["NFeItemValorUnitario"]).ToString("N10").Replace(".", "").Replace(",", ".") : "0.0000000000";
                XmlNFe.infNFe.det[pos].prod.vProd = dt.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(item["NFeItemValorTotal"]).ToString("N2").Replace(".", "").Replace(",", ".") : "0.00";
                // The taxable quantity and unit value repeat the commercial ones, including the
                // finalidade 2 zeros.
                XmlNFe.infNFe.det[pos].prod.cEANTrib = validou == true ? item["ItemCodigoBarras"].ToString().Trim() : "SEM GTIN";
                XmlNFe.infNFe.det[pos].prod.uTrib = item["UnidadeDescricao"].ToString().Trim();
                XmlNFe.infNFe.det[pos].prod.qTrib = dt.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(item["NFeItemQuantidade"]).ToString("N4").Replace(".", "").Replace(",", ".") : "0.0000";
                XmlNFe.infNFe.det[pos].prod.vUnTrib = dt.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(item["NFeItemValorUnitario"]).ToString("N10").Replace(".", "").Replace(",", ".") : "0.0000000000";

                // Freight, insurance, discount and other expenses are written only when greater
                // than zero; zero or negative values leave the element unset. Convert.ToDecimal
                // throws on a null column, so these columns must always be filled.
                if (Convert.ToDecimal(item["NFeItemValorFrete"]) > 0)
                    XmlNFe.infNFe.det[pos].prod.vFrete = Convert.ToDecimal(item["NFeItemValorFrete"]).ToString("N2").Replace(".", "").Replace(",", ".");

                if (Convert.ToDecimal(item["NFeItemValorSeguro"]) > 0)
                    XmlNFe.infNFe.det[pos].prod.vSeg = Convert.ToDecimal(item["NFeItemValorSeguro"]).ToString("N2").Replace(".", "").Replace(",", ".");

                if (Convert.ToDecimal(item["NFeItemValorDesconto"]) > 0)
                    XmlNFe.infNFe.det[pos].prod.vDesc = Convert.ToDecimal(item["NFeItemValorDesconto"]).ToString("N2").Replace(".", "").Replace(",", ".");

                if (Convert.ToDecimal(item["NFeItemValorOutrasDespesas"]) > 0)
                    XmlNFe.infNFe.det[pos].prod.vOutro = Convert.ToDecimal(item["NFeItemValorOutrasDespesas"]).ToString("N2").Replace(".", "").Replace(",", ".");

                // Every item is flagged Item1 for indTot.
                XmlNFe.infNFe.det[pos].prod.indTot = AlbeLix.Nfe.Schema400.TNFeInfNFeDetProdIndTot.Item1;

                XmlNFe.infNFe.det[pos].imposto = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImposto();
                // Each of the three approximate-tax columns counts as 0 when empty, and vTotTrib
                // is their sum: 1.10 plus 2.20 plus an empty column gives 3.30.
                var valuetrib = !string.IsNullOrEmpty(item["NFeItemValorAproximadoTributosFederal"].ToString()) ? Convert.ToDecimal(item["NFeItemValorAproximadoTributosFederal"]) : 0.00m;
                var valuetrib2 = !string.IsNullOrEmpty(item["NFeItemValorAproximadoTributosEstadual"].ToString()) ? Convert.ToDecimal(item["NFeItemValorAproximadoTributosEstadual"]) : 0.00m;
                var valuetrib3 = !string.IsNullOrEmpty(item["NFeItemValorAproximadoTributosMunicipal"].ToString()) ? Convert.ToDecimal(item["NFeItemValorAproximadoTributosMunicipal"]) : 0.00m;
                XmlNFe.infNFe.det[pos].imposto.vTotTrib = (valuetrib + valuetrib2+ valuetrib3).ToString("N2").Replace(".", "").Replace(",", ".");
                
                // Items has two slots: index 0 receives the ICMS group and index 1 the IPI group.
                // On the returned-IPI path index 1 is left null.
                XmlNFe.infNFe.det[pos].imposto.Items = new object[2];

                // icmsX is the ICMS wrapper; each branch below sets its Item to the group for the
                // item's code. A code that matches none of the branches leaves Items[0] null.
                var icmsX = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMS();

                // The exact text of NFeItemIcmsCstCsosn selects the group: the three-digit codes
                // are handled with CSOSN groups and the two-digit ones with CST groups. Each
                // branch parses the same text with the Item prefix into its group's own code enum,
                // and the origin the same way.
                if (item["NFeItemIcmsCstCsosn"].ToString().Equals("101"))
                {
                    var itemsN101 = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN101();

                    itemsN101.CSOSN = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN101CSOSN)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN101CSOSN), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    itemsN101.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());

                    // The credit percentage and credit value are copied from the item row.
                    itemsN101.pCredSN = Convert.ToDecimal(item["NFeItemIcmsPercentualCredito"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN101.vCredICMSSN = Convert.ToDecimal(item["NFeItemIcmsValorCredito"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    icmsX.Item = itemsN101;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;

                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("102") ||
                              item["NFeItemIcmsCstCsosn"].ToString().Equals("103") ||
                              item["NFeItemIcmsCstCsosn"].ToString().Equals("300") ||
                              item["NFeItemIcmsCstCsosn"].ToString().Equals("400"))
                {
                    // Four codes share the ICMSSN102 group, which carries only the code and the
                    // origin.
                    var itemsN102 = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN102();

                    itemsN102.CSOSN = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN102CSOSN)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN102CSOSN), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    itemsN102.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());

                    icmsX.Item = itemsN102;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("201"))
                {
                    var itemsN201 = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN201();

                    itemsN201.CSOSN = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN201CSOSN)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN201CSOSN), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    itemsN201.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());
                    // modBCST is fixed to Item0 and MVA and ST base reduction to 0.00; the ST
                    // base, rate and value come from the item row.
                    itemsN201.modBCST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN201ModBCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN201ModBCST), "Item0");

                    itemsN201.pCredSN = Convert.ToDecimal(item["NFeItemIcmsPercentualCredito"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN201.pICMSST = Convert.ToDecimal(item["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN201.pMVAST = "0.00";
                    itemsN201.pRedBCST = "0.00";
                    itemsN201.vBCST = Convert.ToDecimal(item["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN201.vCredICMSSN = Convert.ToDecimal(item["NFeItemIcmsValorCredito"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN201.vICMSST = Convert.ToDecimal(item["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    // The FCP ST fields are filled only when NFeItemTemIcmsDestino converts to
                    // true; Convert.ToBoolean throws on a null flag.
                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {
                        itemsN201.vBCFCPST = Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        itemsN201.pFCPST = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        itemsN201.vFCPST = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    icmsX.Item = itemsN201;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("202"))
                {
                    // ICMSSN202 follows 201 field for field but carries no credit percentage or
                    // value.
                    var itemsN202 = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN202();

                    itemsN202.CSOSN = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN202CSOSN)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN202CSOSN), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    itemsN202.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());
                    itemsN202.modBCST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN202ModBCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN202ModBCST), "Item0");

                    itemsN202.pMVAST = "0.00";
                    itemsN202.pRedBCST = "0.00";
                    itemsN202.vBCST = Convert.ToDecimal(item["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN202.pICMSST = Convert.ToDecimal(item["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN202.vICMSST = Convert.ToDecimal(item["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {
                        itemsN202.vBCFCPST = Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        itemsN202.pFCPST = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        itemsN202.vFCPST = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    icmsX.Item = itemsN202;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("500"))
                {
                    var itemsN500 = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN500();

                    itemsN500.CSOSN = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN500CSOSN)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN500CSOSN), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    itemsN500.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());

                    // For code 500 the item's ST base and ST value fill the retained-ST fields,
                    // and pST is fixed to 0.00 below.
                    itemsN500.vBCSTRet = Convert.ToDecimal(item["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN500.vICMSSTRet = Convert.ToDecimal(item["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {
                        itemsN500.vBCFCPSTRet = Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        itemsN500.pFCPSTRet = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        itemsN500.vFCPSTRet = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    itemsN500.pST = "0.00";

                    icmsX.Item = itemsN500;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("900"))
                {
                    var itemsN900 = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN900();

                    itemsN900.CSOSN = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN900CSOSN)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN900CSOSN), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    itemsN900.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());

                    // ICMSSN900 carries both own ICMS, with modBC Item0, and ST fields, while its
                    // credit fields are fixed to 0.00.
                    itemsN900.modBC = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN900ModBC)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN900ModBC), "Item0");
                    itemsN900.vBC = Convert.ToDecimal(item["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN900.pRedBC = Convert.ToDecimal(item["NFeItemIcmsPercentualReducaoBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN900.pICMS = Convert.ToDecimal(item["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN900.vICMS = Convert.ToDecimal(item["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    itemsN900.modBCST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN900ModBCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMSSN900ModBCST), "Item0");
                    itemsN900.pMVAST = "0.00";
                    itemsN900.pRedBCST = "0.00";
                    itemsN900.vBCST = Convert.ToDecimal(item["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN900.pICMSST = Convert.ToDecimal(item["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN900.vICMSST = Convert.ToDecimal(item["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemsN900.pCredSN = "0.00";
                    itemsN900.vCredICMSSN = "0.00";

                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {
                        itemsN900.vBCFCPST = Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        itemsN900.pFCPST = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        itemsN900.vFCPST = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    icmsX.Item = itemsN900;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("00"))
                {

                    // CST 00 uses modBC Item3 and copies rate, base and value; pFCP and vFCP
                    // follow the destination flag.
                    var Icms = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS00();

                    Icms.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS00CST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS00CST), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    Icms.modBC = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS00ModBC)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS00ModBC), "Item3");
                    Icms.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());

                    Icms.pICMS = Convert.ToDecimal(item["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.vBC = Convert.ToDecimal(item["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.vICMS = Convert.ToDecimal(item["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {
                        Icms.pFCP = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        Icms.vFCP = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    icmsX.Item = Icms;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("10"))
                {

                    var Icms = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS10();

                    Icms.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS10CST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS10CST), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    Icms.modBC = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS10ModBC)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS10ModBC), "Item3");

                    // CST 10 sets modBC Item3 and modBCST Item4; the MVA comes from
                    // NFeItemIcmsSTIva and ST base reduction is fixed to 0.00.
                    Icms.modBCST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS10ModBCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS10ModBCST), "Item4");
                    Icms.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());
                    Icms.pICMS = Convert.ToDecimal(item["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.pICMSST = Convert.ToDecimal(item["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.pMVAST = Convert.ToDecimal(item["NFeItemIcmsSTIva"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.pRedBCST = "0.00";
                    Icms.vBC = Convert.ToDecimal(item["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.vBCST = Convert.ToDecimal(item["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    Icms.vICMS = Convert.ToDecimal(item["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    Icms.vICMSST = Convert.ToDecimal(item["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {
                        Icms.vBCFCPST = Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        Icms.pFCPST = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        Icms.vFCPST = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    icmsX.Item = Icms;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("20"))
                {
                    // Exempted ICMS for CST 20 is computed only when the item has ICMS, a positive
                    // total and a base that differs from the total; otherwise it stays 0.
                    Decimal nValorDesoneracaoItem = 0;

                    if (Convert.ToDecimal(item["NFeItemIcmsValor"]) > 0 && Convert.ToDecimal(item["NFeItemValorTotal"]) > 0 && Convert.ToDecimal(item["NFeItemIcmsBaseCalculo"]) != Convert.ToDecimal(item["NFeItemValorTotal"]))
                    {
                        // Worked example: total 1000.00, rate 18 and ICMS 144.00 give 1000 × 18 /
                        // 100 = 180.00, minus 144.00, so 36.00 is recorded as exempted.
                        nValorDesoneracaoItem = Convert.ToDecimal(item["NFeItemValorTotal"]) * Convert.ToDecimal(item["NFeItemIcmsPercentual"]) / 100;

                        nValorDesoneracaoItem -= Convert.ToDecimal(item["NFeItemIcmsValor"]);
                    }

                    var Icms = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS20();


                    Icms.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS20CST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS20CST), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    Icms.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());
                    Icms.modBC = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS20ModBC)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS20ModBC), "Item3");
                    Icms.pICMS = Convert.ToDecimal(item["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.pRedBC = Convert.ToDecimal(item["NFeItemIcmsPercentualReducaoBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.vBC = Convert.ToDecimal(item["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.vICMS = Convert.ToDecimal(item["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    // The exemption reason is fixed to member Item9 for this group.
                    Icms.motDesICMS = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS20MotDesICMS)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS20MotDesICMS), "Item9");

                    // A positive result is written as it is. Otherwise 0.01 is added: a skipped
                    // calculation (0) is sent as 0.01 and a result of -5.00 becomes -4.99, and
                    // that adjusted number is also what joins the total. Convert.ToDecimal of the
                    // text 0,01 yields 0.01 only under a culture with comma decimals.
                    if (nValorDesoneracaoItem > 0)
                    {
                        Icms.vICMSDeson = nValorDesoneracaoItem.ToString("N2").Replace(".", "").Replace(",", ".");
                    }
                    else
                    {
                        nValorDesoneracaoItem = nValorDesoneracaoItem + Convert.ToDecimal("0,01");
                        Icms.vICMSDeson = nValorDesoneracaoItem.ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {
                        Icms.vBCFCP = Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        Icms.pFCP = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        Icms.vFCP = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    icmsX.Item = Icms;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;

                    // The possibly adjusted item value joins the running total that becomes
                    // ICMSTot.vICMSDeson.
                    nValorDesoneracao = nValorDesoneracao + nValorDesoneracaoItem;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("30"))
                {

                    // CST 30 carries no own-ICMS fields, only ST fields with modBCST Item4 and ST
                    // base reduction 0.00.
                    var Icms = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS30();


                    Icms.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS30CST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS30CST), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    Icms.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());
                    Icms.modBCST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS30ModBCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS30ModBCST), "Item4");

                    Icms.pICMSST = Convert.ToDecimal(item["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.pMVAST = Convert.ToDecimal(item["NFeItemIcmsSTIva"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.pRedBCST = "0.00";
                    Icms.vBCST = Convert.ToDecimal(item["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.vICMSST = Convert.ToDecimal(item["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");


                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {
                        Icms.vBCFCPST = Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        Icms.pFCPST = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        Icms.vFCPST = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    icmsX.Item = Icms;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("40"))
                {

                    // CST 40 repeats the CST 20 exempted-ICMS rule, its 0.01 adjustment and its
                    // addition to the running total.
                    Decimal nValorDesoneracaoItem = 0;

                    if (Convert.ToDecimal(item["NFeItemIcmsValor"]) > 0 && Convert.ToDecimal(item["NFeItemValorTotal"]) > 0 && Convert.ToDecimal(item["NFeItemIcmsBaseCalculo"]) != Convert.ToDecimal(item["NFeItemValorTotal"]))
                    {
                        nValorDesoneracaoItem = Convert.ToDecimal(item["NFeItemValorTotal"]) * Convert.ToDecimal(item["NFeItemIcmsPercentual"]) / 100;

                        nValorDesoneracaoItem -= Convert.ToDecimal(item["NFeItemIcmsValor"]);
                    }

                    var Icms = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS40();


                    Icms.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS40CST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS40CST), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    Icms.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());

                    Icms.motDesICMS = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS40MotDesICMS)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS40MotDesICMS), "Item9");

                    if (nValorDesoneracaoItem > 0)
                    {
                        Icms.vICMSDeson = nValorDesoneracaoItem.ToString("N2").Replace(".", "").Replace(",", ".");
                    }
                    else
                    {
                        nValorDesoneracaoItem = nValorDesoneracaoItem + Convert.ToDecimal("0,01");
                        Icms.vICMSDeson = nValorDesoneracaoItem.ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    icmsX.Item = Icms;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                    nValorDesoneracao = nValorDesoneracao + nValorDesoneracaoItem;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("41"))
                {

                    // CST 41 and 50 reuse the ICMS40 group type with only the code and the origin;
                    // they set no exemption value and add nothing to the total.
                    var Icms = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS40();

                    Icms.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS40CST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS40CST), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    Icms.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());

                    icmsX.Item = Icms;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("50"))
                {

                    var Icms = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS40();

                    Icms.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS40CST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS40CST), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    Icms.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());


                    icmsX.Item = Icms;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("51"))
                {

                    var Icms = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS51();


                    Icms.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS51CST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS51CST), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    Icms.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());
                    Icms.modBC = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS51ModBC)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS51ModBC), "Item3");
                    // CST 51 fixes the deferral percentage at 100, and both vICMSDif and vICMSOp
                    // take the item's ICMS value.
                    Icms.pDif = "100";
                    Icms.pICMS = Convert.ToDecimal(item["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    Icms.vBC = Convert.ToDecimal(item["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    Icms.vICMSDif = Convert.ToDecimal(item["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.vICMSOp = Convert.ToDecimal(item["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {
                        Icms.vBCFCP = Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        Icms.pFCP = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        Icms.vFCP = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    icmsX.Item = Icms;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("60"))
                {

                    var Icms = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS60();

                    Icms.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS60CST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS60CST), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    Icms.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());
                    // CST 60 fixes the retained ST base and value and pST at 0.00; only the
                    // retained FCP fields come from the row, and only when the flag is set.
                    Icms.vBCSTRet = "0.00";
                    Icms.vICMSSTRet = "0.00";

                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {
                        Icms.vBCFCPSTRet = Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        Icms.pFCPSTRet = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        Icms.vFCPSTRet = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    Icms.pST = "0.00";

                    icmsX.Item = Icms;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                }
                else if (item["NFeItemIcmsCstCsosn"].ToString().Equals("90"))
                {

                    Decimal nValorDesoneracaoItem = 0;

                    // CST 90 applies the same exempted-ICMS rule and 0.01 adjustment as 20 and 40.
                    if (Convert.ToDecimal(item["NFeItemIcmsValor"]) > 0 && Convert.ToDecimal(item["NFeItemValorTotal"]) > 0 && Convert.ToDecimal(item["NFeItemIcmsBaseCalculo"]) != Convert.ToDecimal(item["NFeItemValorTotal"]))
                    {
                        nValorDesoneracaoItem = Convert.ToDecimal(item["NFeItemValorTotal"]) * Convert.ToDecimal(item["NFeItemIcmsPercentual"]) / 100;

                        nValorDesoneracaoItem -= Convert.ToDecimal(item["NFeItemIcmsValor"]);
                    }

                    var Icms = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS90();


                    Icms.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS90CST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS90CST), "Item" + item["NFeItemIcmsCstCsosn"].ToString());
                    Icms.modBC = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS90ModBC)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS90ModBC), "Item3");
                    Icms.modBCST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS90ModBCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS90ModBCST), "Item4");

                    Icms.motDesICMS = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS90MotDesICMS)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS90MotDesICMS), "Item9");
                    Icms.orig = (AlbeLix.Nfe.Schema400.Torig)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.Torig), "Item" + item["NFeItemIcmsOrigem"].ToString());


                    Icms.pICMS = Convert.ToDecimal(item["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.pICMSST = Convert.ToDecimal(item["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.pMVAST = Convert.ToDecimal(item["NFeItemIcmsSTIva"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    // Base reduction percentages for own ICMS and ST are both fixed to 0.00 in
                    // this group.
                    Icms.pRedBC = "0.00";
                    Icms.pRedBCST = "0.00";
                    Icms.vBC = Convert.ToDecimal(item["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.vBCST = Convert.ToDecimal(item["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.vICMS = Convert.ToDecimal(item["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    Icms.motDesICMS = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS90MotDesICMS)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSICMS90MotDesICMS), "Item9");

                    if (nValorDesoneracaoItem > 0)
                    {
                        Icms.vICMSDeson = nValorDesoneracaoItem.ToString("N2").Replace(".", "").Replace(",", ".");
                    }
                    else
                    {
                        nValorDesoneracaoItem = nValorDesoneracaoItem + Convert.ToDecimal("0,01");
                        Icms.vICMSDeson = nValorDesoneracaoItem.ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    Icms.vICMSST = Convert.ToDecimal(item["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {
                        // CST 90 needs both the destination flag and a positive FCP value before
                        // the FCP fields are written, so the conditional inside vBCFCP always
                        // takes its first branch where it runs.
                        if (Convert.ToDecimal(item["NFeItemValorFCP"]) > 0)
                        {
                            Icms.vBCFCP = Convert.ToDecimal(item["NFeItemValorFCP"]) > 0 ? Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".") : "0.00";
                            Icms.pFCP = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                            Icms.vFCP = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
                        }
                    }

                    icmsX.Item = Icms;

                    XmlNFe.infNFe.det[pos].imposto.Items[0] = icmsX;
                    nValorDesoneracao = nValorDesoneracao + nValorDesoneracaoItem;
                }

                // A return note (finalidade 4) whose item has positive IPI gets an impostoDevol
                // group, with pDevol from the IPI percentage and vIPIDevol from the IPI value, and
                // no IPI in Items[1]. Every other item gets a regular IPI group in Items[1].
                if (dt.Rows[0]["NFeFinalidadeEmissao"].ToString() == "4" && Convert.ToDecimal(item["NFeItemIpiValor"]) > 0)
                {
                    //Se Bloco 420– Grupo de Informações de Tributos Devolvidos   NT2012.006
                    XmlNFe.infNFe.det[pos].impostoDevol = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoDevol();
                    // The returned percentage is filled from the item's IPI percentage column.
                    XmlNFe.infNFe.det[pos].impostoDevol.pDevol = Convert.ToDecimal(item["NFeItemIpiPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    XmlNFe.infNFe.det[pos].impostoDevol.IPI = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoDevolIPI();
                    XmlNFe.infNFe.det[pos].impostoDevol.IPI.vIPIDevol = Convert.ToDecimal(item["NFeItemIpiValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
                }
                else 
                {
                    //Bloco nota normal

                    XmlNFe.infNFe.det[pos].imposto.Items[1] = new AlbeLix.Nfe.Schema400.TIpi();

                    // cEnq defaults to 999 when the framing-code column is empty.
                    if (!string.IsNullOrEmpty(item["Tributo_IpiCodigoEnquadramento"].ToString()))
                        ((AlbeLix.Nfe.Schema400.TIpi)XmlNFe.infNFe.det[pos].imposto.Items[1]).cEnq = item["Tributo_IpiCodigoEnquadramento"].ToString();
                    else
                        ((AlbeLix.Nfe.Schema400.TIpi)XmlNFe.infNFe.det[pos].imposto.Items[1]).cEnq = "999";


                    // IPI CSTs 00, 49, 50 and 99 use IPITrib; any other code becomes IPINT, which
                    // carries only the CST.
                    if (item["NFeItemIpiCst"].ToString().Equals("00") ||
                        item["NFeItemIpiCst"].ToString().Equals("49") ||
                        item["NFeItemIpiCst"].ToString().Equals("50") ||
                        item["NFeItemIpiCst"].ToString().Equals("99"))
                    {
                        AlbeLix.Nfe.Schema400.TIpiIPITrib IpiTrib = new AlbeLix.Nfe.Schema400.TIpiIPITrib();

                        IpiTrib.CST = (AlbeLix.Nfe.Schema400.TIpiIPITribCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TIpiIPITribCST), "Item" + item["NFeItemIpiCst"].ToString());

                        // ItemsElementName and Items are parallel arrays: the first string is
                        // written as vBC and the second as pIPI, so both arrays must keep the same
                        // order.
                        IpiTrib.ItemsElementName = new AlbeLix.Nfe.Schema400.ItemsChoiceType[] { AlbeLix.Nfe.Schema400.ItemsChoiceType.vBC, AlbeLix.Nfe.Schema400.ItemsChoiceType.pIPI };

                        IpiTrib.Items = new string[]{Convert.ToDecimal(item["NFeItemIpiBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".")
                                                , Convert.ToDecimal(item["NFeItemIpiPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".")};

                        IpiTrib.vIPI = Convert.ToDecimal(item["NFeItemIpiValor"]).ToString("N2").Replace(".", "").Replace(",", ".");


                        ((AlbeLix.Nfe.Schema400.TIpi)XmlNFe.infNFe.det[pos].imposto.Items[1]).Item = IpiTrib;
                    }
                    else
                    {
                        AlbeLix.Nfe.Schema400.TIpiIPINT IpiInt = new AlbeLix.Nfe.Schema400.TIpiIPINT();

                        IpiInt.CST = (AlbeLix.Nfe.Schema400.TIpiIPINTCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TIpiIPINTCST), "Item" + item["NFeItemIpiCst"].ToString());

                        ((AlbeLix.Nfe.Schema400.TIpi)XmlNFe.infNFe.det[pos].imposto.Items[1]).Item = IpiInt;
                    }
                }



                //Bloco pis

                XmlNFe.infNFe.det[pos].imposto.PIS = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPIS();

                // PIS CSTs 01 and 02 use PISAliq with base, rate and value.
                if (item["NFeItemPisCst"].ToString().Equals("01") || item["NFeItemPisCst"].ToString().Equals("02"))
                {
                    AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISAliq PisAliq = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISAliq();

                    PisAliq.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISAliqCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISAliqCST), "Item" + item["NFeItemPisCst"].ToString());
                    PisAliq.vBC = Convert.ToDecimal(item["NFeItemPisBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    PisAliq.pPIS = Convert.ToDecimal(item["NFeItemPisPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    PisAliq.vPIS = Convert.ToDecimal(item["NFeItemPisValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    XmlNFe.infNFe.det[pos].imposto.PIS.Item = PisAliq;
                }
                else if (item["NFeItemPisCst"].ToString().Equals("04") ||
                         item["NFeItemPisCst"].ToString().Equals("05") ||
                         item["NFeItemPisCst"].ToString().Equals("06") ||
                         item["NFeItemPisCst"].ToString().Equals("07") ||
                         item["NFeItemPisCst"].ToString().Equals("08") ||
                         item["NFeItemPisCst"].ToString().Equals("09"))
                {
                    // PIS CSTs 04 to 09 use PISNT, which carries the CST only.
                    AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISNT PIsNtx = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISNT();

                    PIsNtx.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISNTCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISNTCST), "Item" + item["NFeItemPisCst"].ToString());

                    XmlNFe.infNFe.det[pos].imposto.PIS.Item = PIsNtx;
                }
                else
                {
                    // Every other PIS code falls to PISOutr, so it must be a member of that
                    // group's enum or the parse throws. Base and rate go into parallel arrays as
                    // for IPI.
                    AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISOutr PisOut = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISOutr();

                    PisOut.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISOutrCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoPISPISOutrCST), "Item" + item["NFeItemPisCst"].ToString());
                    PisOut.ItemsElementName = new AlbeLix.Nfe.Schema400.ItemsChoiceType1[] { AlbeLix.Nfe.Schema400.ItemsChoiceType1.vBC, AlbeLix.Nfe.Schema400.ItemsChoiceType1.pPIS };
                    PisOut.Items = new string[]{Convert.ToDecimal(item["NFeItemPisBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".")
                                                , Convert.ToDecimal(item["NFeItemPisPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".")};

                    PisOut.vPIS = Convert.ToDecimal(item["NFeItemPisValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    XmlNFe.infNFe.det[pos].imposto.PIS.Item = PisOut;
                }

                //Bloco cofins

                XmlNFe.infNFe.det[pos].imposto.COFINS = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINS();

                // COFINS follows the same three-way split as PIS: codes 01 and 02, codes 04 to 09,
                // and everything else.
                if (item["NFeItemCofinsCst"].ToString().Equals("01") || item["NFeItemCofinsCst"].ToString().Equals("02"))
                {
                    AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSAliq CofinsAliq = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSAliq();
                    CofinsAliq.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSAliqCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSAliqCST), "Item" + item["NFeItemCofinsCst"].ToString());
                    CofinsAliq.vBC = Convert.ToDecimal(item["NFeItemCofinsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CofinsAliq.pCOFINS = Convert.ToDecimal(item["NFeItemCofinsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CofinsAliq.vCOFINS = Convert.ToDecimal(item["NFeItemCofinsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    XmlNFe.infNFe.det[pos].imposto.COFINS.Item = CofinsAliq;
                }

                else if (item["NFeItemCofinsCst"].ToString().Equals("04") ||
                         item["NFeItemCofinsCst"].ToString().Equals("05") ||
                         item["NFeItemCofinsCst"].ToString().Equals("06") ||
                         item["NFeItemCofinsCst"].ToString().Equals("07") ||
                         item["NFeItemCofinsCst"].ToString().Equals("08") ||
                         item["NFeItemCofinsCst"].ToString().Equals("09"))
                {
                    AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSNT CofinsNt = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSNT();
                    CofinsNt.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSNTCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSNTCST), "Item" + item["NFeItemCofinsCst"].ToString());

                    XmlNFe.infNFe.det[pos].imposto.COFINS.Item = CofinsNt;
                }
                else
                {
                    AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSOutr CofinsOut = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSOutr();

                    CofinsOut.CST = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST), "Item" + item["NFeItemCofinsCst"].ToString());
                    // Parallel arrays again: the first string is vBC and the second pCOFINS.
                    CofinsOut.ItemsElementName = new AlbeLix.Nfe.Schema400.ItemsChoiceType3[] { AlbeLix.Nfe.Schema400.ItemsChoiceType3.vBC, AlbeLix.Nfe.Schema400.ItemsChoiceType3.pCOFINS };
                    CofinsOut.Items = new string[]{Convert.ToDecimal(item["NFeItemCofinsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".")
                                                , Convert.ToDecimal(item["NFeItemCofinsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".")};

                    CofinsOut.vCOFINS = Convert.ToDecimal(item["NFeItemCofinsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    XmlNFe.infNFe.det[pos].imposto.COFINS.Item = CofinsOut;
                }

                var cultureUS = new System.Globalization.CultureInfo("en-us");

                // The interstate destination group is added only when the flag column is non-empty
                // and converts to true, so an empty flag skips it here instead of throwing.
                if (!string.IsNullOrEmpty(item["NFeItemTemIcmsDestino"].ToString()))
                {
                    if (Convert.ToBoolean(item["NFeItemTemIcmsDestino"]).Equals(true))
                    {

                        var ufDest = new AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSUFDest();

                        // vBCUFDest takes the destination base; vBCFCPUFDest and pFCPUFDest are
                        // added only when the FCP value is positive.
                        ufDest.vBCUFDest = Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(".", "").Replace(",", ".");

                        if (Convert.ToDecimal(item["NFeItemValorFCP"]) > 0)
                        {
                            ufDest.vBCFCPUFDest = Convert.ToDecimal(item["NFeItemBaseCalculoUFDestinatario"]).ToString("N2").Replace(".", "").Replace(".", "").Replace(",", ".");
                            ufDest.pFCPUFDest = Convert.ToDecimal(item["NFeItemPercentualFCP"]).ToString("N2").Replace(".", "").Replace(".", "").Replace(",", ".");
                        }

                        ufDest.pICMSUFDest = Convert.ToDecimal(item["NFeItemAliquotaInterna"]).ToString("N2").Replace(".", "").Replace(".", "").Replace(",", ".");

                        var aliqInter = string.Empty;

                        // The interstate rate text selects a member by number, not by name: 12
                        // gives 2, 4 gives 0 and any other value 1. Enum.Parse reads a digit
                        // string as the underlying value, so these select the members whose
                        // underlying values are 2, 0 and 1.
                        if (item["NFeItemAliquotaInterestadual"].ToString().Equals("12"))
                            aliqInter = "2";
                        else if (item["NFeItemAliquotaInterestadual"].ToString().Equals("4"))
                            aliqInter = "0";
                        else
                            aliqInter = "1";

                        ufDest.pICMSInter = (AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSUFDestPICMSInter)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeDetImpostoICMSUFDestPICMSInter), aliqInter);

                        // The sharing percentage and the destination and origin ICMS values come
                        // straight from the item row; vFCPUFDest is set only when FCP is positive.
                        ufDest.pICMSInterPart = Convert.ToDecimal(item["NFeItemPercentualPartilha"]).ToString("N2").Replace(".", "").Replace(".", "").Replace(",", ".");

                        if (Convert.ToDecimal(item["NFeItemValorFCP"]) > 0)
                        {
                            ufDest.vFCPUFDest = Convert.ToDecimal(item["NFeItemValorFCP"]).ToString("N2").Replace(".", "").Replace(".", "").Replace(",", ".");
                        }

                        ufDest.vICMSUFDest = Convert.ToDecimal(item["NFeItemValorICMSDestinatario"]).ToString("N2").Replace(".", "").Replace(".", "").Replace(",", ".");
                        ufDest.vICMSUFRemet = Convert.ToDecimal(item["NFeItemValorICMSRemetetente"]).ToString("N2").Replace(".", "").Replace(".", "").Replace(",", ".");

                        XmlNFe.infNFe.det[pos].imposto.ICMSUFDest = ufDest;
                    }
                }

                // pos advances after each row, keeping the det index and nItem in step with the
                // item order.
                pos++;
            }

            // Totals mostly come from stored header columns, not from sums of the items; only
            // vICMSDeson uses the value accumulated in the loop.
            XmlNFe.infNFe.total = new AlbeLix.Nfe.Schema400.TNFeInfNFeTotal();
            XmlNFe.infNFe.total.ICMSTot = new AlbeLix.Nfe.Schema400.TNFeInfNFeTotalICMSTot();
            XmlNFe.infNFe.total.ICMSTot.vBC = Convert.ToDecimal(dt.Rows[0]["NFeIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
            XmlNFe.infNFe.total.ICMSTot.vICMS = Convert.ToDecimal(dt.Rows[0]["NFeIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
            XmlNFe.infNFe.total.ICMSTot.vICMSDeson = nValorDesoneracao.ToString("N2").Replace(".", "").Replace(",", ".");


            // vFCP takes the header's FCP sharing total; the FCP ST and retained FCP ST totals are
            // fixed to 0.00.
            XmlNFe.infNFe.total.ICMSTot.vFCP = Convert.ToDecimal(dt.Rows[0]["NFePartilhaIcmsTotalFCP"]).ToString("N2").Replace(".", "").Replace(",", ".");
            XmlNFe.infNFe.total.ICMSTot.vFCPST = "0.00";
            XmlNFe.infNFe.total.ICMSTot.vFCPSTRet = "0.00";

            // The destination and origin ICMS totals are set when the first item's flag is true.
            // This reads dtItens.Rows[0], so it needs at least one item with a non-null flag.
            if (Convert.ToBoolean(dtItens.Rows[0]["NFeItemTemIcmsDestino"]).Equals(true))
            {
            XmlNFe.infNFe.total.ICMSTot.vICMSUFDest = Convert.ToDecimal(dt.Rows[0]["NFePartilhaIcmsTotalDestino"]).ToString("N2").Replace(".", "").Replace(",", ".");
            XmlNFe.infNFe.total.ICMSTot.vICMSUFRemet = Convert.ToDecimal(dt.Rows[0]["NFePartilhaIcmsTotalOrigem"]).ToString("N2").Replace(".", "").Replace(",", ".");
            }

            XmlNFe.infNFe.total.ICMSTot.vBCST = Convert.ToDecimal(dt.Rows[0]["NFeIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
            XmlNFe.infNFe.total.ICMSTot.vST = Convert.ToDecimal(dt.Rows[0]["NFeIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
            // For finalidade 2 the products total and, below, the note total are sent as 0.00,
            // matching the zeroed item values.
            XmlNFe.infNFe.total.ICMSTot.vProd = dt.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(dt.Rows[0]["NFeTotalProdutos"]).ToString("N2").Replace(".", "").Replace(",", ".") : "0.00";
            XmlNFe.infNFe.total.ICMSTot.vFrete = Convert.ToDecimal(dt.Rows[0]["NFeValorFrete"]).ToString("N2").Replace(".", "").Replace(",", ".");
            XmlNFe.infNFe.total.ICMSTot.vSeg = Convert.ToDecimal(dt.Rows[0]["NFeValorSeguro"]).ToString("N2").Replace(".", "").Replace(",", ".");
            XmlNFe.infNFe.total.ICMSTot.vDesc = Convert.ToDecimal(dt.Rows[0]["NFeDescontoNota"]).ToString("N2").Replace(".", "").Replace(",", ".");
            // The import tax total is fixed to 0.00.
            XmlNFe.infNFe.total.ICMSTot.vII = "0.00";

            // A return note puts the IPI total into vIPIDevol and sets vIPI to 0.00; any other
            // note does the reverse.
            if (dt.Rows[0]["NFeFinalidadeEmissao"].ToString() == "4")
            {
                XmlNFe.infNFe.total.ICMSTot.vIPI = "0.00";
                XmlNFe.infNFe.total.ICMSTot.vIPIDevol = Convert.ToDecimal(dt.Rows[0]["NFeIpiValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
            }
            else 
            {
                XmlNFe.infNFe.total.ICMSTot.vIPI = Convert.ToDecimal(dt.Rows[0]["NFeIpiValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
                XmlNFe.infNFe.total.ICMSTot.vIPIDevol = "0.00";
            }

            XmlNFe.infNFe.total.ICMSTot.vPIS = Convert.ToDecimal(dt.Rows[0]["NFePisValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
            XmlNFe.infNFe.total.ICMSTot.vCOFINS = Convert.ToDecimal(dt.Rows[0]["NFeCofinsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
            XmlNFe.infNFe.total.ICMSTot.vOutro = Convert.ToDecimal(dt.Rows[0]["NFeOutrasDespesas"]).ToString("N2").Replace(".", "").Replace(",", ".");
            XmlNFe.infNFe.total.ICMSTot.vNF = dt.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(dt.Rows[0]["NFeTotalGeral"]).ToString("N2").Replace(".", "").Replace(",", ".") : "0.00";
            // The approximate-tax total is the stored IBPT total column, not the sum of the item
            // vTotTrib values.
            XmlNFe.infNFe.total.ICMSTot.vTotTrib = Convert.ToDecimal(dt.Rows[0]["NFeIbptTotalGeral"] ).ToString("N2").Replace(".", "").Replace(",", ".");

            XmlNFe.infNFe.transp = new AlbeLix.Nfe.Schema400.TNFeInfNFeTransp();
            // The freight mode is the NFeFretePorConta code parsed with the Item prefix.
            XmlNFe.infNFe.transp.modFrete = (AlbeLix.Nfe.Schema400.TNFeInfNFeTranspModFrete)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFeTranspModFrete), "Item" + dt.Rows[0]["NFeFretePorConta"].ToString());


            // A carrier group is created only for a non-empty carrier ID greater than zero.
            if (!string.IsNullOrEmpty(dt.Rows[0]["NFeTransportadoraID"].ToString()))
            {
                if (Convert.ToInt32(dt.Rows[0]["NFeTransportadoraID"]) > 0)
                {
                    XmlNFe.infNFe.transp.transporta = new AlbeLix.Nfe.Schema400.TNFeInfNFeTranspTransporta();
                    if (!string.IsNullOrEmpty(dt.Rows[0]["TransportadoraCPFCNPJ"].ToString()))
                    {
                        // The same masked-length rule applies: 14 characters is CPF, anything else
                        // CNPJ. The document number is sent without its mask.
                        XmlNFe.infNFe.transp.transporta.ItemElementName = dt.Rows[0]["TransportadoraCPFCNPJ"].ToString().Length.Equals(14) ? AlbeLix.Nfe.Schema400.ItemChoiceType6.CPF : AlbeLix.Nfe.Schema400.ItemChoiceType6.CNPJ;
                        XmlNFe.infNFe.transp.transporta.Item = dt.Rows[0]["TransportadoraCPFCNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "");
                    }

                    // The carrier name is always set inside the group, even when the document
                    // number column was empty.
                    XmlNFe.infNFe.transp.transporta.xNome = dt.Rows[0]["TransportadoraNomeRazaoSocial"].ToString().Trim();

                    // IE and UF are sent only when the masked document is 18 characters long, the
                    // masked CNPJ length; the IE also loses commas and parentheses. UFSpecified
                    // must be true for the serializer to write UF.
                    if (dt.Rows[0]["TransportadoraCPFCNPJ"].ToString().Length.Equals(18))
                    {
                        if (!string.IsNullOrEmpty(dt.Rows[0]["TransportadoraRGIE"].ToString().Trim()))
                        {
                            XmlNFe.infNFe.transp.transporta.IE = dt.Rows[0]["TransportadoraRGIE"].ToString().Trim().Replace(".", "").Replace(",", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "");
                        }
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["TransportadoraEndereco"].ToString().Trim()))
                    {
                        XmlNFe.infNFe.transp.transporta.xEnder = dt.Rows[0]["TransportadoraEndereco"].ToString().Trim();
                    }

                    XmlNFe.infNFe.transp.transporta.xMun = dt.Rows[0]["CidadeTransportadora"].ToString();

                    if (dt.Rows[0]["TransportadoraCPFCNPJ"].ToString().Length.Equals(18))
                    {
                        XmlNFe.infNFe.transp.transporta.UFSpecified = true;
                        XmlNFe.infNFe.transp.transporta.UF = (AlbeLix.Nfe.Schema400.TUf)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TUf), dt.Rows[0]["UFTransportadora"].ToString());
                    }
                }
            }

            // A vehicle is added when the plate without hyphens and spaces is non-empty. Items and
            // ItemsElementName are one-slot parallel arrays whose entry is tagged veicTransp, and
            // the vehicle UF reuses the carrier's UF column.
            if (dt.Rows[0]["NFePlaca"].ToString().Replace("-", "").Replace(" ", "").Trim() != "")
            {
                XmlNFe.infNFe.transp.Items = new AlbeLix.Nfe.Schema400.TVeiculo[1];
                XmlNFe.infNFe.transp.ItemsElementName = new AlbeLix.Nfe.Schema400.ItemsChoiceType5[1];
                var veic = new AlbeLix.Nfe.Schema400.TVeiculo();
                veic.placa = dt.Rows[0]["NFePlaca"].ToString().Replace("-", "").Replace(" ", "").Trim();
                veic.UF = (AlbeLix.Nfe.Schema400.TUf)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TUf), dt.Rows[0]["UFTransportadora"].ToString());
                XmlNFe.infNFe.transp.Items[0] = veic;
                XmlNFe.infNFe.transp.ItemsElementName[0] = AlbeLix.Nfe.Schema400.ItemsChoiceType5.veicTransp;
            }

            // A single volume entry is created when a species ID is present or the volume count,
            // net weight or gross weight is positive.
            if (!string.IsNullOrEmpty(dt.Rows[0]["NFeEspecieID"].ToString()) ||
                Convert.ToDecimal(dt.Rows[0]["NFeVolume"]) > 0 ||
                Convert.ToDecimal(dt.Rows[0]["NFePesoLiquido"]) > 0 ||
                Convert.ToDecimal(dt.Rows[0]["NFePesoBruto"]) > 0)
            {
                XmlNFe.infNFe.transp.vol = new AlbeLix.Nfe.Schema400.TNFeInfNFeTranspVol[1];
                var volume = new AlbeLix.Nfe.Schema400.TNFeInfNFeTranspVol();

                // qVol is the column's raw text.
                volume.qVol = dt.Rows[0]["NFeVolume"].ToString();

                if (!string.IsNullOrEmpty(dt.Rows[0]["NFeEspecieID"].ToString()))
                {
                    // The species description is used only when the species ID is positive.
                    if (Convert.ToInt32(dt.Rows[0]["NFeEspecieID"]) > 0)
                        volume.esp = dt.Rows[0]["EspecieDescricao"].ToString().Trim();
                }

                // Weights use three decimals: 12.5 becomes 12.500 after the separator swap.
                volume.pesoL = Convert.ToDecimal(dt.Rows[0]["NFePesoLiquido"]).ToString("N3").Replace(".", "").Replace(",", ".");
                volume.pesoB = Convert.ToDecimal(dt.Rows[0]["NFePesoBruto"]).ToString("N3").Replace(".", "").Replace(",", ".");

                XmlNFe.infNFe.transp.vol[0] = volume;
            }



            // With billing rows, cobr and one payment entry per row are built; without them a
            // single payment of member Item90 and value 0.00 is written.
            if (dtFatura.Rows.Count > 0)
            {
                XmlNFe.infNFe.cobr = new AlbeLix.Nfe.Schema400.TNFeInfNFeCobr();

                AlbeLix.Nfe.Schema400.TNFeInfNFeCobrFat Fat = new AlbeLix.Nfe.Schema400.TNFeInfNFeCobrFat();


                // The invoice uses the note number and header total; vOrig and vLiq are equal and
                // vDesc is 0.00.
                Fat.nFat = dt.Rows[0]["NFeNumero"].ToString();
                Fat.vOrig = Convert.ToDecimal(dt.Rows[0]["NFeTotalGeral"]).ToString("N2").Replace(".", "").Replace(",", ".");
                Fat.vDesc = "0.00";
                Fat.vLiq = Convert.ToDecimal(dt.Rows[0]["NFeTotalGeral"]).ToString("N2").Replace(".", "").Replace(",", ".");

                XmlNFe.infNFe.cobr.fat = Fat;

                Int32 cobrpos = 0;
                // Duplicates come from a separate query, and cobr.dup is created only when it
                // returns rows.
                DataTable Duplicatas = FaturaControl.PesquisarDuplicatas(paramNFeNumero, paramNFeAmbiente, System.Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

                if (Duplicatas.Rows.Count > 0)
                {
                    XmlNFe.infNFe.cobr.dup = new AlbeLix.Nfe.Schema400.TNFeInfNFeCobrDup[Duplicatas.Rows.Count];

                    Int32 nDup = 1;

                    foreach (DataRow Duplicata in Duplicatas.Rows)
                    {
                        AlbeLix.Nfe.Schema400.TNFeInfNFeCobrDup Dup = new AlbeLix.Nfe.Schema400.TNFeInfNFeCobrDup();

                        // nDup counts from 1 and is padded to three digits, giving 001, 002 and so
                        // on; dVenc keeps only the date.
                        Dup.nDup = nDup.ToString().PadLeft(3, '0');
                        Dup.dVenc = Convert.ToDateTime(Duplicata["FaturaDataVencimento"]).ToString("yyyy-MM-dd");
                        Dup.vDup = Convert.ToDecimal(Duplicata["FaturaValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                        XmlNFe.infNFe.cobr.dup[cobrpos] = Dup;

                        cobrpos++;
                        nDup++;
                    }
                }

                XmlNFe.infNFe.pag = new AlbeLix.Nfe.Schema400.TNFeInfNFePag();

                // One detPag per billing row, independent of the number of duplicates.
                XmlNFe.infNFe.pag.detPag = new AlbeLix.Nfe.Schema400.TNFeInfNFePagDetPag[dtFatura.Rows.Count];

                cobrpos = 0;

                foreach (DataRow Fatura in dtFatura.Rows)
                {
                    var detPag = new AlbeLix.Nfe.Schema400.TNFeInfNFePagDetPag();

                    // tPag uses the first two characters of the payment form text with the Item
                    // prefix: a text starting with 01 gives Item01. A text shorter than two
                    // characters throws.
                    detPag.tPag = (AlbeLix.Nfe.Schema400.TNFeInfNFePagDetPagTPag)Enum.Parse(typeof(AlbeLix.Nfe.Schema400.TNFeInfNFePagDetPagTPag), "Item" + Fatura["FaturaFormaPagamento"].ToString().Substring(0, 2));
                    detPag.vPag = Convert.ToDecimal(Fatura["FaturaValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    XmlNFe.infNFe.pag.detPag[cobrpos] = detPag;
                    cobrpos++;
                }
            }
            else
            {
                // Without billing rows, pag still receives exactly one entry.
                XmlNFe.infNFe.pag = new AlbeLix.Nfe.Schema400.TNFeInfNFePag();

                XmlNFe.infNFe.pag.detPag = new AlbeLix.Nfe.Schema400.TNFeInfNFePagDetPag[1];

                var detPag = new AlbeLix.Nfe.Schema400.TNFeInfNFePagDetPag();

                detPag.tPag = AlbeLix.Nfe.Schema400.TNFeInfNFePagDetPagTPag.Item90;
                detPag.vPag = "0.00";

                XmlNFe.infNFe.pag.detPag[0] = detPag;
            }

            // infAdic is built when the additional information or the fixed message is non-empty,
            // or when the IBPT message is non-empty.
            if (!(string.IsNullOrEmpty(dt.Rows[0]["NFeInformacoesAdicionais"].ToString()) && string.IsNullOrEmpty(dt.Rows[0]["NFeMensagemFixa"].ToString())) || !string.IsNullOrEmpty(dt.Rows[0]["NFeMensagemIBPT"].ToString()))
            {
                XmlNFe.infNFe.infAdic = new AlbeLix.Nfe.Schema400.TNFeInfNFeInfAdic();
                // With a positive redespacho ID, the redespacho name is appended to the additional
                // information column of the in-memory header row before it is joined below.
                if (!string.IsNullOrEmpty(dt.Rows[0]["NFeRedespachoID"].ToString()) && Convert.ToInt32(dt.Rows[0]["NFeRedespachoID"]) > 0)
                {
                    dt.Rows[0]["NFeInformacoesAdicionais"] = dt.Rows[0]["NFeInformacoesAdicionais"].ToString() + " | Redespacho: " + dt.Rows[0]["RedespachoNomeRazaoSocial"].ToString() + ".";
                }

                // infCpl joins the three texts with a period and space, trims the ends, turns
                // every ampersand into E and removes hyphens and line feeds: texts A, empty and B
                // give A. . B.
                XmlNFe.infNFe.infAdic.infCpl = (dt.Rows[0]["NFeInformacoesAdicionais"].ToString() + ". " + dt.Rows[0]["NFeMensagemFixa"].ToString() + ". " + dt.Rows[0]["NFeMensagemIBPT"].ToString()).Trim().Replace("&", "E").Replace("-", "").Replace("\n", "");
            }


            //Serializando
            XmlNode xmlNode = AlbeLix.Nfe.Util.Serializacao.serializar(XmlNFe);

            // Unsigned and signed copies go to an NFeTemp folder inside a fixed subfolder of the
            // user's roaming application data; the folder is created on first use and each run
            // overwrites the same two file names.
            var nfe_pastaTemp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TalveTix";

            if (!Directory.Exists(nfe_pastaTemp + @"\NFeTemp"))
                Directory.CreateDirectory(nfe_pastaTemp + @"\NFeTemp");

            // The unsigned copy is written before signing, so it exists even when signing fails.
            System.IO.File.WriteAllText(nfe_pastaTemp + @"\NFeTemp\NFe_TempSemAssinatura-nfe.xml", xmlNode.OuterXml);

            //Assinar o documento eletronico
            AlbeLix.Nfe.Util.AssinaturaDigital doc = new AlbeLix.Nfe.Util.AssinaturaDigital();
           
            // The infNFe element is signed with the certificate held in
            // FrmPrincipal._CertificadoDigital; the result code is returned and the message stays
            // in doc.msgResultado.
            var retorno = doc.assinar(xmlNode.OuterXml, "infNFe", FrmPrincipal._CertificadoDigital);


            // Code 7 means signing failed: its message is shown and the method returns false
            // without sending anything.
            if (retorno.Equals(7))
            {
                MessageBox.Show(doc.msgResultado, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            else
            {

                // The signature is taken as the second child of the first child of the signed
                // document and deserialized into SignatureType, so the signed XML must keep that
                // layout. The object is then serialized again with the signature, and that text is
                // the signed copy written below.
                XmlNFe.Signature = (AlbeLix.Nfe.Schema400.SignatureType)AlbeLix.Nfe.Util.Serializacao.deserializar(doc.XmlDocumentoAssinado.ChildNodes[0].ChildNodes[1], typeof(AlbeLix.Nfe.Schema400.SignatureType));

                xmlNode = AlbeLix.Nfe.Util.Serializacao.serializar(XmlNFe);

                System.IO.File.WriteAllText(nfe_pastaTemp + @"\NFeTemp\NFe_TempAssinado-nfe.xml", xmlNode.OuterXml);

                try
                {
                    // Everything from here on runs inside one try block, so a failure in sending,
                    // polling or the follow-up steps ends in a message box.
                    var NfeService = new AlbeLix.Nfe.NfeService();

                    NfeAutorizacaoRetorno NfeRetornoAutorizacao = new NfeAutorizacaoRetorno();

                    // A stored receipt means the note was already submitted, so submission is
                    // skipped and only the result is polled.
                    if (string.IsNullOrEmpty(dt.Rows[0]["NFeReciboEnvio"].ToString()))
                    {
                        NfeRetornoAutorizacao = NfeService.autorizarV4(new AlbeLix.Nfe.Schema400.TNFe[] { XmlNFe });

                        if (NfeRetornoAutorizacao.NumeroRecibo != null)
                        {
                            // The new receipt is saved right away, so a later call can poll it
                            // instead of submitting again.
                            Control.SalvarReciboNFe(Convert.ToInt32(dt.Rows[0]["NFeNumero"]), Convert.ToInt32(dt.Rows[0]["NFeAmbiente"]), Convert.ToInt32(dt.Rows[0]["NFeEmpresaID"]), NfeRetornoAutorizacao.NumeroRecibo);
                        }
                    }

                    // Polling: numeroConsultas takes 0, 1 and 2, so there are at most three
                    // queries, each preceded by a 4-second wait, about 12 seconds in all before
                    // network time.
                    bool ficarNoLoop = true;
                    int numeroConsultas = 0;

                    while (ficarNoLoop && numeroConsultas <= 2) //Atenção: Tem que esperar o tempo suficiente, a Receita demora um tempo para processar a informação
                    {
                        System.Threading.Thread.Sleep(4000); //Aguarda 4 segundos, recomendação da Receita

                        // The receipt from this call is preferred; the stored one is used when
                        // none came back.
                        AlbeLix.Nfe.Services.NfeRetAutorizacaoRetorno Retorno = NfeService.verificarRetornoV4(!string.IsNullOrEmpty(NfeRetornoAutorizacao.NumeroRecibo) ? NfeRetornoAutorizacao.NumeroRecibo : dt.Rows[0]["NFeReciboEnvio"].ToString(), new AlbeLix.Nfe.Schema400.TNFe[] { XmlNFe });
                        numeroConsultas++;

                        if (Retorno.NfeProt.Count > 0)
                        {
                            // Any status other than 100, 110 or 150 clears the stored receipt, so
                            // the next GerarXml call submits again. The loop keeps running, so the
                            // same receipt can be queried again until the attempts run out.
                            if (Retorno.NfeProt[0].CodigoStatus != "100" && Retorno.NfeProt[0].CodigoStatus != "110" && Retorno.NfeProt[0].CodigoStatus != "150")
                            {
                                Control.SalvarReciboNFe(Convert.ToInt32(dt.Rows[0]["NFeNumero"]), Convert.ToInt32(dt.Rows[0]["NFeAmbiente"]), Convert.ToInt32(dt.Rows[0]["NFeEmpresaID"]), string.Empty);
                            }

                            // Statuses 100, 110 and 150 end the loop; every returned protocol is
                            // stored with its date and time, then the DANFE is generated and the
                            // e-mail sent.
                            if (Retorno.NfeProt[0].CodigoStatus == "100" || Retorno.NfeProt[0].CodigoStatus == "110" || Retorno.NfeProt[0].CodigoStatus == "150")
                            {
                                ficarNoLoop = false;
       
                                //Salvar os dados da autorizacao
                                foreach (AlbeLix.Nfe.Services.NfeLoteProtocolo Protocolos in Retorno.NfeProt)
                                {
                                    // Each protocol is saved under the header's number,
                                    // environment and company ID, not the method parameters.
                                    nfeInfo InfoControl = new nfeInfo();

                                    InfoControl.NFeNumero = Convert.ToInt32(dt.Rows[0]["NFeNumero"]);
                                    InfoControl.NFeAmbiente = Convert.ToInt32(dt.Rows[0]["NFeAmbiente"]);
                                    InfoControl.NFeEmpresaID = Convert.ToInt32(dt.Rows[0]["NFeEmpresaID"]);
                                    InfoControl.NFeProtolocoAutorizacao = Protocolos.NumProtocolo;
                                    InfoControl.NFeDataHoraAutorizacao = Convert.ToDateTime(Protocolos.DataHora);
                                    Control.SalvarDadosAutorizacao(InfoControl);
                                }

                                //Gerar o Danfe.

                                NFe_GerarDanfe oGerarDanfe = new NFe_GerarDanfe();
                                // The DANFE is generated for the same number and environment with
                                // false and an empty string as the remaining arguments.
                                oGerarDanfe.GerarDanfe(Convert.ToInt32(dt.Rows[0]["NFeNumero"]), Convert.ToInt32(dt.Rows[0]["NFeAmbiente"]), false, string.Empty);


                                //Enviar email

                                NFe_Padrao Geral = new NFe_Padrao();
                                // The e-mail is sent for the same note with a fixed subject text.
                                Geral.EnviarEmail(Convert.ToInt32(dt.Rows[0]["NFeNumero"]), Convert.ToInt32(dt.Rows[0]["NFeAmbiente"]), "Nota Fiscal Eletrônica", string.Empty, true, null);

                            }

                            // The first protocol's reason is shown on every query that returned
                            // protocols, whatever its status.
                            MessageBox.Show(Retorno.NfeProt[0].Motivo, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                    }

                    // Still true when no accepted status arrived within the three queries.
                    if (ficarNoLoop)
                    {
                        MessageBox.Show("Não foi possivel obter o retorno da sefaz, por favor tente novamente!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                catch (Exception ex)
                {
                    // Exceptions from sending, polling, saving, the DANFE or the e-mail are only
                    // shown as a message; the method still returns true below.
                    MessageBox.Show(ex.Message);
                }
                // Reached after any successful signature, whatever the authorization outcome.
                return true; 
            }
        }
    }

}
