/*
 * Builds an electronic invoice document (NF-e, schema 3.10) for one invoice number and
 * environment, signs it, sends it to the tax authority's web service and polls for the
 * authorization result. GerarXml first loads three tables: the invoice header, its item rows and
 * its installment rows. It then fills the TNFe object tree section by section: identification,
 * referenced documents, emitter, recipient, items with their taxes, totals, transport, billing and
 * additional information. Throughout, it reads the logged-in company row in
 * FrmPrincipal.dtEmpresaLogada and the settings row in FrmPrincipal.dtConfiguracao. After
 * building, it serializes the tree, signs it with FrmPrincipal._CertificadoDigital, rebuilds it
 * with the signature and writes both versions to temporary files. On an accepted status it stores
 * the protocol, generates the DANFE and sends the e-mail, reporting every outcome through message
 * boxes.
 */
using MelviRo.Classes;
using AlbeLix.Nfe;
using AlbeLix.Nfe.Parametros;
using AlbeLix.Nfe.Schema310;
using AlbeLix.Nfe.Services;
using AlbeLix.Nfe.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace AlbeLix.Classes
{
    /// <summary>
    /// Holds no fields. Every input comes from the two parameters, the static tables on
    /// FrmPrincipal and the NfeParametros singleton, so instances can be created per call.
    /// </summary>
    public class NFe_GerarXml
    {
        /// <summary>
        /// Returns false only when signing reports code 7. It returns true in every other case
        /// where it reaches the end, including when polling gets no answer or the send step throws
        /// inside its try block. Failures while building the document throw out of this method,
        /// because that part is not inside the try. These include an Enum.Parse on a value with no
        /// matching member, a Convert on DBNull and Rows[0] on an empty table.
        /// </summary>
        public bool GerarXml(int paramNFeNumero, int paramNFeAmbiente)
        {
            //Variaveis de pesquisa
            nfeControl controlPesquisa = new nfeControl();
            // This instance is used twice: here to read the items, and again inside the item loop
            // to look up the CEST for certain tax codes.
            nfeItensControl controlPesquisaItens = new nfeItensControl();
            nfeFaturaControl controlPesquisaFatura = new nfeFaturaControl();

            //Pesquisar os dados da NFe
            DataTable dtNfe = new DataTable();
            // The three queries share the same key: invoice number, environment and the logged-in
            // company's Codigo. Every later header read uses Rows[0], so an empty result throws at
            // the first such access. The DataTable created on the line above is replaced at once
            // by the query result.
            dtNfe = controlPesquisa.PesquisarNFe_GerarXML(paramNFeNumero, paramNFeAmbiente, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            //Pesquisar os itens da NFe
            DataTable dtNfeItens = controlPesquisaItens.PesquisarItens(paramNFeNumero, paramNFeAmbiente, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            //Pesquisar as faturas da NFe
            DataTable dtNfeFaturas = controlPesquisaFatura.PesquisarFatura(paramNFeNumero, paramNFeAmbiente, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            //Instancia variavel de parametros
            NfeParametros param = NfeParametros.getInstance();

            //Chamar classe TNfe e setar todos os campos obrigatórios
            TNFe nfe = new TNFe();

            #region nfe

            // infNFe is the element whose name is later passed to the signing call, so every field
            // below must be set before serialization.
            nfe.infNFe = new TNFeInfNFe();

            #region infNfe
            // Fixed to match the Schema310 classes used for every element in this method.
            nfe.infNFe.versao = "3.10";
            // The stored access key is prefixed with the literal "NFe". The same key also supplies
            // cDV below, so the key must be at least 44 characters long.
            nfe.infNFe.Id = "NFe" + dtNfe.Rows[0]["NFeChaveAcesso"].ToString();

            #endregion

            #region ide
            nfe.infNFe.ide = new TNFeInfNFeIde();
            // Every enum in the generated schema classes has members named "Item" plus the code.
            // The code therefore builds that name as text and parses it, and a code with no
            // matching member throws. Here the code comes from the shared parameters singleton,
            // not from the invoice row.
            nfe.infNFe.ide.cUF = (TCodUfIBGE)Enum.Parse(typeof(TCodUfIBGE), "Item" + param.CodigoUf);
            // Left-padded to 8 characters. For example, invoice number 123 becomes "00000123". nNF
            // below takes the same number without padding.
            nfe.infNFe.ide.cNF = dtNfe.Rows[0]["NFeNumero"].ToString().PadLeft(8, '0');

            // Keeps at most 60 characters of the first CFOP description and trims it either way. A
            // 75-character text keeps its first 60 characters, then loses any trailing spaces.
            nfe.infNFe.ide.natOp = dtNfe.Rows[0]["DescricaoCFOP1"].ToString().Length <= 60 ? dtNfe.Rows[0]["DescricaoCFOP1"].ToString().Trim() : dtNfe.Rows[0]["DescricaoCFOP1"].ToString().Substring(0, 60).Trim();
            // indPag, mod, tpImp, indPres and procEmi are written as fixed members, whatever the
            // invoice data holds.
            nfe.infNFe.ide.indPag = TNFeInfNFeIdeIndPag.Item0;
            nfe.infNFe.ide.mod = TMod.Item55;
            // The series is copied as stored, with no padding or trimming.
            nfe.infNFe.ide.serie = dtNfe.Rows[0]["NFeSerie"].ToString();
            nfe.infNFe.ide.nNF = dtNfe.Rows[0]["NFeNumero"].ToString();

            // The custom format gives the date, a literal T, the time with colons and the UTC
            // offset as ±hh:mm. The offset comes from the local time zone at conversion.
            nfe.infNFe.ide.dhEmi = Convert.ToDateTime(dtNfe.Rows[0]["NFeDataEmissao"]).ToString("yyyy-MM-ddTHH':'mm':'sszzz");
            // Same format as dhEmi. The departure date column must hold a value, because
            // Convert.ToDateTime of DBNull throws.
            nfe.infNFe.ide.dhSaiEnt = Convert.ToDateTime(dtNfe.Rows[0]["NFeDataSaida"]).ToString("yyyy-MM-ddTHH':'mm':'sszzz");

            // The note type member name is built from the Tributo_Tipo column of the header row.
            nfe.infNFe.ide.tpNF = (TNFeInfNFeIdeTpNF)Enum.Parse(typeof(TNFeInfNFeIdeTpNF), "Item" + dtNfe.Rows[0]["Tributo_Tipo"].ToString());

            //Verifica se é operação interna ou interestadual
            if (!string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()))
            {
                // The first two characters of the company's city code are compared with the
                // recipient's state code. An equal value gives idDest Item1, and any other gives
                // Item2. The client branch applies when NFeClienteID is non-empty. A company city
                // code shorter than 2 characters throws at Substring.
                if (dtNfe.Rows[0]["CodigoEstadoCliente"].ToString() == FrmPrincipal.dtEmpresaLogada.Rows[0]["Cidade"].ToString().Substring(0, 2))
                {
                    nfe.infNFe.ide.idDest = TNFeInfNFeIdeIdDest.Item1;
                }
                else
                    nfe.infNFe.ide.idDest = TNFeInfNFeIdeIdDest.Item2;
            }
            else
            {
                // This branch is taken when no client is linked, and it applies the same
                // comparison to the supplier's state code.
                if (dtNfe.Rows[0]["CodigoEstadoFornecedor"].ToString() == FrmPrincipal.dtEmpresaLogada.Rows[0]["Cidade"].ToString().Substring(0, 2))
                {
                    nfe.infNFe.ide.idDest = TNFeInfNFeIdeIdDest.Item1;
                }
                else
                    nfe.infNFe.ide.idDest = TNFeInfNFeIdeIdDest.Item2;
            }

            // The company's city code is used both as the place of the taxable event and, below,
            // as the emitter's address city.
            nfe.infNFe.ide.cMunFG = FrmPrincipal.dtEmpresaLogada.Rows[0]["Cidade"].ToString();
            nfe.infNFe.ide.tpImp = TNFeInfNFeIdeTpImp.Item1;
            // Emission form, environment and purpose are each parsed from one header column by the
            // same "Item" + value pattern.
            nfe.infNFe.ide.tpEmis = (TNFeInfNFeIdeTpEmis)Enum.Parse(typeof(TNFeInfNFeIdeTpEmis), "Item" + dtNfe.Rows[0]["NFeFormaEmissao"].ToString());
            // The single character at index 43, the 44th, of the stored access key becomes the
            // check-digit field.
            nfe.infNFe.ide.cDV = dtNfe.Rows[0]["NFeChaveAcesso"].ToString().Substring(43, 1);
            nfe.infNFe.ide.tpAmb = (TAmb)Enum.Parse(typeof(TAmb), "Item" + dtNfe.Rows[0]["NFeAmbiente"].ToString());
            nfe.infNFe.ide.finNFe = (TFinNFe)Enum.Parse(typeof(TFinNFe), "Item" + dtNfe.Rows[0]["NFeFinalidadeEmissao"].ToString());
            // An empty ClienteConsumidorFinal gives Item0. Otherwise the stored value is parsed.
            // The column is read even when the recipient is a supplier.
            nfe.infNFe.ide.indFinal = string.IsNullOrEmpty(dtNfe.Rows[0]["ClienteConsumidorFinal"].ToString()) ? TNFeInfNFeIdeIndFinal.Item0 : (TNFeInfNFeIdeIndFinal)Enum.Parse(typeof(TNFeInfNFeIdeIndFinal), "Item" + dtNfe.Rows[0]["ClienteConsumidorFinal"].ToString());
            nfe.infNFe.ide.indPres = TNFeInfNFeIdeIndPres.Item1;
            nfe.infNFe.ide.procEmi = TProcEmi.Item0;
            // A fixed text written as the emitting program's version; it does not come from the
            // data.
            nfe.infNFe.ide.verProc = "v.6.1 r01.0026";

            #endregion

            #region nfref

            // Referenced documents are added only when NFeFinalidadeEmissao is "4" or "2". For any
            // other purpose NFref stays null and no reference element is serialized.
            if (dtNfe.Rows[0]["NFeFinalidadeEmissao"].ToString().Equals("4") || dtNfe.Rows[0]["NFeFinalidadeEmissao"].ToString().Equals("2"))
            {
                //Variaveis de pesquisa
                nfeFinalidadeEmissaoControl controlPesquisaRefFinalidadeEmissao = new nfeFinalidadeEmissaoControl();

                //Pesquisar os dados de devolução ou complementar
                DataTable dtNfeRefDevolucaoComplementar = new DataTable();
                // Note the argument order here: company code, then invoice number, then
                // environment. This differs from the earlier queries, which take number,
                // environment, company.
                dtNfeRefDevolucaoComplementar = controlPesquisaRefFinalidadeEmissao.PesquisarRegistrosGerarXml(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), Convert.ToInt32(dtNfe.Rows[0]["NFeNumero"]), Convert.ToInt32(dtNfe.Rows[0]["NFeAmbiente"]));

                // The array has one slot per returned row. A row whose type is not NFe, CTe or ECF
                // fills no slot. iFinalidade advances only on a match, so filled entries sit at
                // the front and unused slots at the end stay null.
                nfe.infNFe.ide.NFref = new TNFeInfNFeIdeNFref[dtNfeRefDevolucaoComplementar.Rows.Count];

                int iFinalidade = 0;
                foreach (DataRow rFinalidade in dtNfeRefDevolucaoComplementar.Rows)
                {
                    // A new object per row, so no two array slots share one instance.
                    TNFeInfNFeIdeNFref ideNFref = new TNFeInfNFeIdeNFref();
                    // The type comparison is exact and case-sensitive. Each of the three branches
                    // stores the row's access key as Item and picks the matching choice element
                    // name.
                    if (rFinalidade["FinalidadeTipoDocumentoFiscal"].ToString().Equals("NFe"))
                    {
                        ideNFref.ItemElementName = ItemChoiceType1.refNFe;
                        ideNFref.Item = rFinalidade["FinalidadeChaveAcesso"].ToString();

                        nfe.infNFe.ide.NFref[iFinalidade] = ideNFref;
                        iFinalidade++;
                    }
                    else if (rFinalidade["FinalidadeTipoDocumentoFiscal"].ToString().Equals("CTe"))
                    {
                        ideNFref.ItemElementName = ItemChoiceType1.refCTe;
                        ideNFref.Item = rFinalidade["FinalidadeChaveAcesso"].ToString();

                        nfe.infNFe.ide.NFref[iFinalidade] = ideNFref;
                        iFinalidade++;
                    }
                    else if (rFinalidade["FinalidadeTipoDocumentoFiscal"].ToString().Equals("ECF"))
                    {
                        ideNFref.ItemElementName = ItemChoiceType1.refECF;
                        ideNFref.Item = rFinalidade["FinalidadeChaveAcesso"].ToString();

                        nfe.infNFe.ide.NFref[iFinalidade] = ideNFref;
                        iFinalidade++;
                    }

                }
            }

            #endregion

            #region emitente
            // Emitter data comes entirely from the logged-in company row, not from the invoice
            // tables.
            nfe.infNFe.emit = new TNFeInfNFeEmit();
            // Dots, slashes and dashes are removed, then the value is trimmed. "12.345.678-9"
            // becomes "123456789".
            nfe.infNFe.emit.IE = FrmPrincipal.dtEmpresaLogada.Rows[0]["InscricaoEstadual"].ToString().Replace(".", "").Replace("/", "").Replace("-", "").Trim();
            nfe.infNFe.emit.ItemElementName = ItemChoiceType2.CNPJ;
            // The emitter is always written as a CNPJ, after stripping the same punctuation.
            // Unlike the IE above, no Trim is applied.
            nfe.infNFe.emit.Item = FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "");

            //Verifica se o regime de tributação é 3 ou 2
            if (FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1).Equals("3") || FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1).Equals("2"))
            {
                // When the first character of RegimeTributacao is "3" or "2", CRT is set to Item3.
                // Any other first character is parsed as Item plus that character, for example
                // "1..." gives Item1. An empty RegimeTributacao throws at Substring.
                nfe.infNFe.emit.CRT = (TNFeInfNFeEmitCRT)Enum.Parse(typeof(TNFeInfNFeEmitCRT), "Item3");
            }
            else
            {
                nfe.infNFe.emit.CRT = (TNFeInfNFeEmitCRT)Enum.Parse(typeof(TNFeInfNFeEmitCRT), "Item" + FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0,1));
            }            

            // Name and trade name are trimmed but not shortened, so their length depends on the
            // stored data.
            nfe.infNFe.emit.xNome = FrmPrincipal.dtEmpresaLogada.Rows[0]["RazaoSocial"].ToString().Trim();

            nfe.infNFe.emit.xFant = FrmPrincipal.dtEmpresaLogada.Rows[0]["NomeFantasia"].ToString().Trim();

            #region enderEmit
            // Street and number are trimmed. The complement just below is set only when it is
            // non-blank, so the element is left out rather than sent empty.
            nfe.infNFe.emit.enderEmit = new TEnderEmi();
            nfe.infNFe.emit.enderEmit.xLgr = FrmPrincipal.dtEmpresaLogada.Rows[0]["Endereco"].ToString().Trim();
            nfe.infNFe.emit.enderEmit.nro = FrmPrincipal.dtEmpresaLogada.Rows[0]["Numero"].ToString().Trim();

            //Preenche o campo de complemento somente se o mesmo foi preenchido pelo cliente
            if (!string.IsNullOrEmpty(FrmPrincipal.dtEmpresaLogada.Rows[0]["Complemento"].ToString().Trim()))
                nfe.infNFe.emit.enderEmit.xCpl = FrmPrincipal.dtEmpresaLogada.Rows[0]["Complemento"].ToString().Trim();

            // The city code is the same company Cidade value used for cMunFG and for the
            // interstate check.
            nfe.infNFe.emit.enderEmit.xBairro = FrmPrincipal.dtEmpresaLogada.Rows[0]["Bairro"].ToString().Trim();
            nfe.infNFe.emit.enderEmit.cMun = FrmPrincipal.dtEmpresaLogada.Rows[0]["Cidade"].ToString();
            nfe.infNFe.emit.enderEmit.xMun = FrmPrincipal.dtEmpresaLogada.Rows[0]["NomeCidade"].ToString().Trim();
            // The state is parsed from the abbreviation as stored, with no "Item" prefix. Any
            // value that is not a TUfEmi member name throws.
            nfe.infNFe.emit.enderEmit.UF = (TUfEmi)Enum.Parse(typeof(TUfEmi), FrmPrincipal.dtEmpresaLogada.Rows[0]["SiglaEstado"].ToString());
            // The postal code is stripped of dots, slashes and dashes. "12.345-678" becomes
            // "12345678".
            nfe.infNFe.emit.enderEmit.CEP = FrmPrincipal.dtEmpresaLogada.Rows[0]["Cep"].ToString().Replace(".", "").Replace("/", "").Replace("-", "").Trim();
            // Country code and name are fixed enum members for the emitter. The recipient below
            // uses plain strings for the same two fields.
            nfe.infNFe.emit.enderEmit.cPais = TEnderEmiCPais.Item1058;
            nfe.infNFe.emit.enderEmit.xPais = TEnderEmiXPais.BRASIL;
            #endregion
            #endregion

            #region destinatario
            // Each recipient field below is read from the client columns when NFeClienteID is
            // non-empty, and from the supplier columns otherwise.
            nfe.infNFe.dest = new TNFeInfNFeDest();

            if (!string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()))
            {
                // The length is checked before punctuation is removed, so the stored document is
                // expected in its formatted form. 14 characters is taken as CPF, and any other
                // length as CNPJ.
                if (dtNfe.Rows[0]["ClienteCPFCNPJ"].ToString().Length.Equals(14))
                    nfe.infNFe.dest.ItemElementName = ItemChoiceType3.CPF;
                else
                    nfe.infNFe.dest.ItemElementName = ItemChoiceType3.CNPJ;

                nfe.infNFe.dest.Item = dtNfe.Rows[0]["ClienteCPFCNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "");
                // An empty contributor type gives Item1. Otherwise the stored value is parsed by
                // the "Item" pattern.
                nfe.infNFe.dest.indIEDest = string.IsNullOrEmpty(dtNfe.Rows[0]["ClienteTipoContribuinteIcms"].ToString()) ? TNFeInfNFeDestIndIEDest.Item1 : (TNFeInfNFeDestIndIEDest)Enum.Parse(typeof(TNFeInfNFeDestIndIEDest), "Item" + dtNfe.Rows[0]["ClienteTipoContribuinteIcms"].ToString());
            }
            else
            {
                if (dtNfe.Rows[0]["FornecedorCPFCNPJ"].ToString().Length.Equals(14))
                    nfe.infNFe.dest.ItemElementName = ItemChoiceType3.CPF;
                else
                    nfe.infNFe.dest.ItemElementName = ItemChoiceType3.CNPJ;

                nfe.infNFe.dest.Item = dtNfe.Rows[0]["FornecedorCPFCNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "");
                // This is the supplier-side mirror of the client branch, with the same defaults
                // and parsing.
                nfe.infNFe.dest.indIEDest = string.IsNullOrEmpty(dtNfe.Rows[0]["FornecedorTipoContribuinteIcms"].ToString()) ? TNFeInfNFeDestIndIEDest.Item1 : (TNFeInfNFeDestIndIEDest)Enum.Parse(typeof(TNFeInfNFeDestIndIEDest), "Item" + dtNfe.Rows[0]["FornecedorTipoContribuinteIcms"].ToString());
            }

            // The enum's member name is compared, so IE is written only for Item1. That includes
            // the default chosen when the contributor type column is empty.
            if (nfe.infNFe.dest.indIEDest.ToString().Equals("Item1"))
            {
                // The IE comes from the side chosen by NFeClienteID. Dots, commas, slashes and
                // dashes are removed, with trims before and after.
                nfe.infNFe.dest.IE = !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()) ? dtNfe.Rows[0]["ClienteRGIE"].ToString().Trim().Replace(".", "").Replace(",", "").Replace("/", "").Replace("-", "").Trim() : dtNfe.Rows[0]["FornecedorRGIE"].ToString().Trim().Replace(".", "").Replace(",", "").Replace("/", "").Replace("-", "").Trim();
            }

            //Verifica se é ambiente de produção ou homologação
            if (dtNfe.Rows[0]["NFeAmbiente"].ToString().Equals("2"))
                nfe.infNFe.dest.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
            else
                nfe.infNFe.dest.xNome = !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()) ? dtNfe.Rows[0]["ClienteNomeRazaoSocial"].ToString().Trim() : dtNfe.Rows[0]["FornecedorNomeRazaoSocial"].ToString().Trim();

            #region enderDest
            // The name set just above is the fixed test-environment text when NFeAmbiente is "2",
            // and the real client or supplier name otherwise. Address fields follow the same
            // client-or-supplier choice.
            nfe.infNFe.dest.enderDest = new TEndereco();
            // The complement set just below is written when either side's complement is non-blank.
            // The value is still read from the side chosen by NFeClienteID, so it can be an empty
            // string.
            nfe.infNFe.dest.enderDest.xLgr = !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()) ? dtNfe.Rows[0]["ClienteEndereco"].ToString().Trim() : dtNfe.Rows[0]["FornecedorEndereco"].ToString().Trim();
            nfe.infNFe.dest.enderDest.nro = !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()) ? dtNfe.Rows[0]["ClienteNumero"].ToString().Trim() : dtNfe.Rows[0]["FornecedorNumero"].ToString().Trim();

            //Preenche o campo de complemento somente se o mesmo foi preenchido pelo cliente
            if (!string.IsNullOrEmpty(dtNfe.Rows[0]["ClienteComplemento"].ToString().Trim()) || !string.IsNullOrEmpty(dtNfe.Rows[0]["FornecedorComplemento"].ToString().Trim()))
                nfe.infNFe.dest.enderDest.xCpl = !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()) ? dtNfe.Rows[0]["ClienteComplemento"].ToString().Trim() : dtNfe.Rows[0]["FornecedorComplemento"].ToString().Trim();

            nfe.infNFe.dest.enderDest.xBairro = !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()) ? dtNfe.Rows[0]["ClienteBairro"].ToString().Trim() : dtNfe.Rows[0]["FornecedorBairro"].ToString().Trim();
            nfe.infNFe.dest.enderDest.cMun = !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()) ? dtNfe.Rows[0]["ClienteCidadeID"].ToString() : dtNfe.Rows[0]["FornecedorCidadeID"].ToString();
            nfe.infNFe.dest.enderDest.xMun = !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()) ? dtNfe.Rows[0]["CidadeCliente"].ToString() : dtNfe.Rows[0]["CidadeFornecedor"].ToString();
            // The state is parsed from the abbreviation in UFCliente or UFFornecedor. Any text
            // that is not a TUf member name throws.
            nfe.infNFe.dest.enderDest.UF = !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()) ? (TUf)Enum.Parse(typeof(TUf), dtNfe.Rows[0]["UFCliente"].ToString()) : (TUf)Enum.Parse(typeof(TUf), dtNfe.Rows[0]["UFFornecedor"].ToString());
            // The postal code is stripped the same way as the emitter's, from whichever side is
            // chosen.
            nfe.infNFe.dest.enderDest.CEP = !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeClienteID"].ToString()) ? dtNfe.Rows[0]["ClienteCep"].ToString().Replace(".", "").Replace("/", "").Replace("-", "").Trim() : dtNfe.Rows[0]["FornecedorCep"].ToString().Replace(".", "").Replace("/", "").Replace("-", "").Trim();
            // Country fields are fixed strings here, matching the fixed enum members used for the
            // emitter.
            nfe.infNFe.dest.enderDest.cPais = "1058";
            nfe.infNFe.dest.enderDest.xPais = "BRASIL";
            #endregion

            #endregion

            #region itens

            // Position in det, advanced once at the end of each loop pass. It is also the source
            // of the 1-based item number.
            int i = 0;
            // Sized to the item row count. With no item rows, det is an empty array.
            nfe.infNFe.det = new TNFeInfNFeDet[dtNfeItens.Rows.Count];

            // Running total of the per-item relief values computed in the CST 20, 40 and 90
            // branches. After the loop it becomes the note-level vICMSDeson.
            decimal nIcmsDesoneracao = new decimal();

            foreach (DataRow dr in dtNfeItens.Rows)
            {
                nfe.infNFe.det[i] = new TNFeInfNFeDet();

                // Item numbers start at 1. The third row gets nItem "3".
                nfe.infNFe.det[i].nItem = (i + 1).ToString();
                // cProd is set just below. It uses ItemCodigoFornecedor only when
                // ConfiguracaoCodigoFornecedorXmlDanfe is "1" and that code is non-blank.
                // Otherwise it uses the item's NFeItemID.
                nfe.infNFe.det[i].prod = new TNFeInfNFeDetProd();

                //Verifica se o código do item na nfe deve ser o do fornecedor
                if (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoCodigoFornecedorXmlDanfe"].ToString().Equals("1"))
                {
                    //Verifica se o campo código do fornecedor foi preenchido
                    if (!string.IsNullOrEmpty(dr["ItemCodigoFornecedor"].ToString().Trim()))
                        nfe.infNFe.det[i].prod.cProd = dr["ItemCodigoFornecedor"].ToString().Trim();
                    else
                        nfe.infNFe.det[i].prod.cProd = dr["NFeItemID"].ToString();
                }
                else
                {
                    nfe.infNFe.det[i].prod.cProd = dr["NFeItemID"].ToString();
                }

                // EAN fields are always sent as empty strings. cEANTrib below does the same.
                nfe.infNFe.det[i].prod.cEAN = string.Empty;
                nfe.infNFe.det[i].prod.xProd = dr["ItemDescricao"].ToString().Trim();
                // The trimmed NCM also feeds the CEST lookup and the IPI class code below.
                nfe.infNFe.det[i].prod.NCM = dr["ItemNCM"].ToString().Trim();

                //Apenas obrigatório quando CST/CSOSN 10, 30, 60, 70, 201, 202, 203, 500 ou 900
                if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("201") || dr["NFeItemIcmsCstCsosn"].ToString().Equals("202") ||
                    dr["NFeItemIcmsCstCsosn"].ToString().Equals("203") || dr["NFeItemIcmsCstCsosn"].ToString().Equals("500") ||
                    dr["NFeItemIcmsCstCsosn"].ToString().Equals("900") || dr["NFeItemIcmsCstCsosn"].ToString().Equals("10") ||
                    dr["NFeItemIcmsCstCsosn"].ToString().Equals("30") || dr["NFeItemIcmsCstCsosn"].ToString().Equals("60") ||
                    dr["NFeItemIcmsCstCsosn"].ToString().Equals("70"))
                {
                    // The CEST is looked up by NCM only for the CST/CSOSN codes in the condition.
                    // For any other code the field stays unset.
                    nfe.infNFe.det[i].prod.CEST = controlPesquisaItens.PesquisarCEST(dr["ItemNCM"].ToString().Trim());
                }
                // CFOP and unit come from the item row. uTrib below repeats the same unit as uCom.
                nfe.infNFe.det[i].prod.CFOP = dr["NFeItemCFOP"].ToString().Trim();
                nfe.infNFe.det[i].prod.uCom = dr["UnidadeDescricao"].ToString().Trim();

                //Na nota com finalidade 2, os campos vQCom, vUnCom e vProd devem ser zerados
                nfe.infNFe.det[i].prod.qCom = dtNfe.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(dr["NFeItemQuantidade"]).ToString("N4").Replace(".", "").Replace(",", ".") : "0.0000";
                // qCom above uses N4, this field N10 and vProd N2. Each result is turned into a
                // dot-decimal string by removing "." and then changing "," to ".". That assumes a
                // culture that groups with "." and separates decimals with ",": 1234.5 formats as
                // "1.234,5000000000" and ends as "1234.5000000000". For purpose "2" the fixed zero
                // strings keep the same number of decimals.
                nfe.infNFe.det[i].prod.vUnCom = dtNfe.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(dr["NFeItemValorUnitario"]).ToString("N10").Replace(".", "").Replace(",", ".") : "0.0000000000";
                // The item total in N2. For purpose "2" it is "0.00", in step with vProd and vNF
                // at note level.
                nfe.infNFe.det[i].prod.vProd = dtNfe.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(dr["NFeItemValorTotal"]).ToString("N2").Replace(".", "").Replace(",", ".") : "0.00";
                nfe.infNFe.det[i].prod.cEANTrib = string.Empty;
                nfe.infNFe.det[i].prod.uTrib = dr["UnidadeDescricao"].ToString().Trim();

                //Na nota com finalidade 2, os campos qTrib, vUnTrib devem ser zerados
                nfe.infNFe.det[i].prod.qTrib = dtNfe.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(dr["NFeItemQuantidade"]).ToString("N4").Replace(".", "").Replace(",", ".") : "0.0000";
                // The taxable quantity and unit value repeat the commercial ones, with the same
                // zeroing for purpose "2".
                nfe.infNFe.det[i].prod.vUnTrib = dtNfe.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(dr["NFeItemValorUnitario"]).ToString("N10").Replace(".", "").Replace(",", ".") : "0.0000000000";

                //Preenche os campos vFrete, vSeg, vDesc, vOutro somente se forem maiores que 00.00
                if (Convert.ToDecimal(dr["NFeItemValorFrete"]) > 0)
                    nfe.infNFe.det[i].prod.vFrete = Convert.ToDecimal(dr["NFeItemValorFrete"]).ToString("N2").Replace(".", "").Replace(",", ".");

                // Freight, insurance, discount and other expenses are written only when greater
                // than zero, so zero or negative amounts leave the element out. Each column must
                // hold a value, because Convert.ToDecimal of DBNull throws.
                if (Convert.ToDecimal(dr["NFeItemValorSeguro"]) > 0)
                    nfe.infNFe.det[i].prod.vSeg = Convert.ToDecimal(dr["NFeItemValorSeguro"]).ToString("N2").Replace(".", "").Replace(",", ".");

                if (Convert.ToDecimal(dr["NFeItemValorDesconto"]) > 0)
                    nfe.infNFe.det[i].prod.vDesc = Convert.ToDecimal(dr["NFeItemValorDesconto"]).ToString("N2").Replace(".", "").Replace(",", ".");

                if (Convert.ToDecimal(dr["NFeItemValorOutrasDespesas"]) > 0)
                    nfe.infNFe.det[i].prod.vOutro = Convert.ToDecimal(dr["NFeItemValorOutrasDespesas"]).ToString("N2").Replace(".", "").Replace(",", ".");

                // Every item is marked with Item1 for indTot, without any condition.
                nfe.infNFe.det[i].prod.indTot = TNFeInfNFeDetProdIndTot.Item1;

                #region imposto

                nfe.infNFe.det[i].imposto = new TNFeInfNFeDetImposto();

                // DBNull.ToString() is an empty string, so a missing approximate tax value counts
                // as 0 here. The municipal and state lines below follow the same rule.
                decimal nImpFederal = !string.IsNullOrEmpty(dr["NFeItemValorAproximadoTributosFederal"].ToString()) ? Convert.ToDecimal(dr["NFeItemValorAproximadoTributosFederal"]) : 0;
                decimal nImpEstadual = !string.IsNullOrEmpty(dr["NFeItemValorAproximadoTributosEstadual"].ToString()) ? Convert.ToDecimal(dr["NFeItemValorAproximadoTributosEstadual"]) : 0;
                decimal nImpMunicipal = !string.IsNullOrEmpty(dr["NFeItemValorAproximadoTributosMunicipal"].ToString()) ? Convert.ToDecimal(dr["NFeItemValorAproximadoTributosMunicipal"]) : 0;

                // The three approximate tax values are summed before formatting. For example 1.50
                // + 2.25 + 0 gives "3.75".
                nfe.infNFe.det[i].imposto.vTotTrib = (nImpFederal + nImpEstadual + nImpMunicipal).ToString("N2").Replace(".", "").Replace(",", ".");

                // Slot 0 takes the ICMS group and slot 1 the IPI group. If the CST/CSOSN matches
                // none of the branches below, slot 0 stays null.
                nfe.infNFe.det[i].imposto.Items = new object[2];

                // One wrapper per item. Each branch below puts its own CST or CSOSN class in Item
                // and the wrapper in Items[0].
                TNFeInfNFeDetImpostoICMS item = new TNFeInfNFeDetImpostoICMS();

                /***
                    CSOSN 101
                ***/
                if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("101"))
                {
                    // CSOSN 101 writes the code and origin from the row. Both credit fields are
                    // fixed at "0.00".
                    TNFeInfNFeDetImpostoICMSICMSSN101 CST = new TNFeInfNFeDetImpostoICMSICMSSN101();
                    CST.CSOSN = (TNFeInfNFeDetImpostoICMSICMSSN101CSOSN)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN101CSOSN), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());
                    CST.pCredSN = "0.00";
                    CST.vCredICMSSN = "0.00";

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                /***
                    CST 102, 103, 300 ou 400_ CSOSN 102, 103, 300 e 400
                ***/
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("102") || dr["NFeItemIcmsCstCsosn"].ToString().Equals("103") || dr["NFeItemIcmsCstCsosn"].ToString().Equals("300") || dr["NFeItemIcmsCstCsosn"].ToString().Equals("400"))
                {
                    // One class serves codes 102, 103, 300 and 400. The code text is parsed into
                    // that class's CSOSN enum, so each of the four must be a member there.
                    TNFeInfNFeDetImpostoICMSICMSSN102 CST = new TNFeInfNFeDetImpostoICMSICMSSN102();
                    CST.CSOSN = (TNFeInfNFeDetImpostoICMSICMSSN102CSOSN)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN102CSOSN), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                /***
                    CST 201_ CSOSN 201
                ***/

                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("201"))
                {
                    // Base and tax for the ST part come from the item row, and the rate from
                    // NFeItemIcmsSTPercentualIcmsInternoDestinatario. modBCST is fixed to Item0,
                    // and the MVA, reduction and credit fields are fixed at "0.00".
                    TNFeInfNFeDetImpostoICMSICMSSN201 CST = new TNFeInfNFeDetImpostoICMSICMSSN201();
                    CST.CSOSN = (TNFeInfNFeDetImpostoICMSICMSSN201CSOSN)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN201CSOSN), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());
                    CST.modBCST = (TNFeInfNFeDetImpostoICMSICMSSN201ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN201ModBCST), "Item" + "0");

                    CST.pCredSN = "0.00";
                    CST.pICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pMVAST = "0.00";
                    CST.pRedBCST = "0.00";
                    CST.vBCST = Convert.ToDecimal(dr["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vCredICMSSN = "0.00";
                    CST.vICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                /***
                    CST 202_ CSOSN 202
                ***/

                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("202"))
                {
                    // Same pattern as 201, without the credit fields.
                    TNFeInfNFeDetImpostoICMSICMSSN202 CST = new TNFeInfNFeDetImpostoICMSICMSSN202();
                    CST.CSOSN = (TNFeInfNFeDetImpostoICMSICMSSN202CSOSN)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN202CSOSN), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());
                    CST.modBCST = (TNFeInfNFeDetImpostoICMSICMSSN202ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN202ModBCST), "Item" + "0");
                    CST.pMVAST = "0.00";
                    CST.pRedBCST = "0.00";
                    CST.vBCST = Convert.ToDecimal(dr["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                //CST 500_ CSOSN 500
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("500"))
                {
                    // The retained ST base and value are taken from the item's ST base and ST
                    // value columns.
                    TNFeInfNFeDetImpostoICMSICMSSN500 CST = new TNFeInfNFeDetImpostoICMSICMSSN500();
                    CST.CSOSN = (TNFeInfNFeDetImpostoICMSICMSSN500CSOSN)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN500CSOSN), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());

                    CST.vBCSTRet = Convert.ToDecimal(dr["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMSSTRet = Convert.ToDecimal(dr["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                //CST 900_ CSOSN 900
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("900"))
                {
                    // The normal ICMS fields come from the item row with modBC Item0. The ST
                    // fields also come from the row with modBCST Item0, and the credit fields are
                    // fixed at "0.00".
                    TNFeInfNFeDetImpostoICMSICMSSN900 CST = new TNFeInfNFeDetImpostoICMSICMSSN900();
                    CST.CSOSN = (TNFeInfNFeDetImpostoICMSICMSSN900CSOSN)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN900CSOSN), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());

                    CST.modBC = (TNFeInfNFeDetImpostoICMSICMSSN900ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN900ModBC), "Item0");
                    CST.vBC = Convert.ToDecimal(dr["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pRedBC = Convert.ToDecimal(dr["NFeItemIcmsPercentualReducaoBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pICMS = Convert.ToDecimal(dr["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMS = Convert.ToDecimal(dr["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    CST.modBCST = (TNFeInfNFeDetImpostoICMSICMSSN900ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN900ModBCST), "Item0");
                    CST.pMVAST = "0.00";
                    CST.pRedBCST = "0.00";
                    CST.vBCST = Convert.ToDecimal(dr["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    CST.pCredSN = "0.00";
                    CST.vCredICMSSN = "0.00";

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                /***
                    CST 00
                 ***/
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("00"))
                {
                    // Base, rate and value come from the item row, and modBC is fixed to Item3.
                    TNFeInfNFeDetImpostoICMSICMS00 CST = new TNFeInfNFeDetImpostoICMSICMS00();
                    CST.CST = (TNFeInfNFeDetImpostoICMSICMS00CST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS00CST), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.modBC = (TNFeInfNFeDetImpostoICMSICMS00ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS00ModBC), "Item3");
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());
                    CST.pICMS = Convert.ToDecimal(dr["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vBC = Convert.ToDecimal(dr["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMS = Convert.ToDecimal(dr["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                /***
                    CST 10
                 ***/
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("10"))
                {
                    // modBC is fixed to Item3 and modBCST to Item4. The MVA comes from
                    // NFeItemIcmsSTIva, and pRedBCST is fixed at "0.00".
                    TNFeInfNFeDetImpostoICMSICMS10 CST = new TNFeInfNFeDetImpostoICMSICMS10();
                    CST.CST = (TNFeInfNFeDetImpostoICMSICMS10CST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS10CST), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.modBC = (TNFeInfNFeDetImpostoICMSICMS10ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS10ModBC), "Item3");
                    CST.modBCST = (TNFeInfNFeDetImpostoICMSICMS10ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS10ModBCST), "Item4");
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());
                    CST.pICMS = Convert.ToDecimal(dr["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pMVAST = Convert.ToDecimal(dr["NFeItemIcmsSTIva"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pRedBCST = "0.00";
                    CST.vBC = Convert.ToDecimal(dr["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vBCST = Convert.ToDecimal(dr["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMS = Convert.ToDecimal(dr["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                /***
                    CST 20
                 ***/
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("20"))
                {
                    // Starts at zero and stays zero unless the test below passes.
                    decimal nVlrIcmsDesoneracao = new decimal();

                    // All three parts must hold: ICMS value above zero, item total above zero, and
                    // ICMS base different from the item total. With base equal to total, the
                    // relief stays 0.
                    if (Convert.ToDecimal(dr["NFeItemIcmsValor"]) > 0 && Convert.ToDecimal(dr["NFeItemValorTotal"]) > 0 && Convert.ToDecimal(dr["NFeItemIcmsBaseCalculo"]) != Convert.ToDecimal(dr["NFeItemValorTotal"]))
                    {
                        // The full-rate tax on the item total, minus the tax actually charged. For
                        // example, total 1000, rate 18 and ICMS 120 give 180 − 120 = 60, which is
                        // written as "60.00".
                        nVlrIcmsDesoneracao = Convert.ToDecimal(dr["NFeItemValorTotal"]) * Convert.ToDecimal(dr["NFeItemIcmsPercentual"]) / 100;

                        nVlrIcmsDesoneracao = nVlrIcmsDesoneracao - Convert.ToDecimal(dr["NFeItemIcmsValor"]);

                    }

                    // The accumulator takes the value before the 0.01 adjustment further down, so
                    // the note total counts only the computed amounts.
                    nIcmsDesoneracao += nVlrIcmsDesoneracao;

                    TNFeInfNFeDetImpostoICMSICMS20 CST = new TNFeInfNFeDetImpostoICMSICMS20();
                    CST.CST = (TNFeInfNFeDetImpostoICMSICMS20CST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS20CST), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());
                    CST.modBC = (TNFeInfNFeDetImpostoICMSICMS20ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS20ModBC), "Item3");
                    CST.pICMS = Convert.ToDecimal(dr["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pRedBC = Convert.ToDecimal(dr["NFeItemIcmsPercentualReducaoBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vBC = Convert.ToDecimal(dr["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMS = Convert.ToDecimal(dr["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    // The relief reason is fixed to Item9 for this code. Both the reduction
                    // percentage and the base come from the item row.
                    CST.motDesICMS = (TNFeInfNFeDetImpostoICMSICMS20MotDesICMS)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS20MotDesICMS), "Item9");

                    //Preenche os campos desoneração somente se o mesmo for maior que 00.00
                    if (nVlrIcmsDesoneracao > 0)
                    {
                        // The existing comment covers the check. Positive values are written as
                        // computed.
                        CST.vICMSDeson = nVlrIcmsDesoneracao.ToString("N2").Replace(".", "").Replace(",", ".");
                    }
                    else
                    {
                        // Any value not above zero, including a negative result of the
                        // subtraction, is raised by 0.01 before writing. 0 gives "0.01", and −3
                        // gives "−2.99". Convert.ToDecimal("0,01") reads as 0.01 only under a
                        // culture with "," as the decimal separator.
                        nVlrIcmsDesoneracao = nVlrIcmsDesoneracao + Convert.ToDecimal("0,01");
                        CST.vICMSDeson = nVlrIcmsDesoneracao.ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                /***
                    CST 30
                 ***/
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("30"))
                {
                    // modBCST is fixed to Item4, and the ST rate, MVA, base and value come from
                    // the item row.
                    TNFeInfNFeDetImpostoICMSICMS30 CST = new TNFeInfNFeDetImpostoICMSICMS30();
                    CST.CST = (TNFeInfNFeDetImpostoICMSICMS30CST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS30CST), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());
                    CST.modBCST = (TNFeInfNFeDetImpostoICMSICMS30ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS30ModBCST), "Item4");
                    CST.pICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pMVAST = Convert.ToDecimal(dr["NFeItemIcmsSTIva"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pRedBCST = "0.00";
                    CST.vBCST = Convert.ToDecimal(dr["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                /***
                    CST 40, 41 ou 50
                 ***/
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("40"))
                {
                    // The relief is computed by the same rule as CST 20. For example, total 500,
                    // rate 12 and ICMS 40 give 60 − 40 = 20.
                    decimal nVlrIcmsDesoneracao = new decimal();

                    if (Convert.ToDecimal(dr["NFeItemIcmsValor"]) > 0 && Convert.ToDecimal(dr["NFeItemValorTotal"]) > 0 && Convert.ToDecimal(dr["NFeItemIcmsBaseCalculo"]) != Convert.ToDecimal(dr["NFeItemValorTotal"]))
                    {
                        nVlrIcmsDesoneracao = Convert.ToDecimal(dr["NFeItemValorTotal"]) * Convert.ToDecimal(dr["NFeItemIcmsPercentual"]) / 100;

                        nVlrIcmsDesoneracao = nVlrIcmsDesoneracao - Convert.ToDecimal(dr["NFeItemIcmsValor"]);

                    }

                    nIcmsDesoneracao += nVlrIcmsDesoneracao;

                    // motDesICMS is fixed to Item9. vICMSDeson follows the same
                    // positive-or-plus-0.01 rule as CST 20.
                    TNFeInfNFeDetImpostoICMSICMS40 CST = new TNFeInfNFeDetImpostoICMSICMS40();
                    CST.CST = (TNFeInfNFeDetImpostoICMSICMS40CST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS40CST), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());
                    CST.motDesICMS = (TNFeInfNFeDetImpostoICMSICMS40MotDesICMS)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS40MotDesICMS), "Item9");

                    //Preenche os campos somente se forem maiores que 00.00
                    if (nVlrIcmsDesoneracao > 0)
                    {
                        CST.vICMSDeson = nVlrIcmsDesoneracao.ToString("N2").Replace(".", "").Replace(",", ".");
                    }
                    else
                    {
                        nVlrIcmsDesoneracao = nVlrIcmsDesoneracao + Convert.ToDecimal("0,01");
                        CST.vICMSDeson = nVlrIcmsDesoneracao.ToString("N2").Replace(".", "").Replace(",", ".");
                    }


                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                //CST 41
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("41"))
                {
                    // This class is also used for 40. For 41 only the code and origin are set,
                    // with no relief fields, and nothing is added to the accumulator.
                    TNFeInfNFeDetImpostoICMSICMS40 CST = new TNFeInfNFeDetImpostoICMSICMS40();
                    CST.CST = (TNFeInfNFeDetImpostoICMSICMS40CST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS40CST), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                //CST 50
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("50"))
                {
                    // Handled exactly like 41: the 40 class, with only the code and origin.
                    TNFeInfNFeDetImpostoICMSICMS40 CST = new TNFeInfNFeDetImpostoICMSICMS40();
                    CST.CST = (TNFeInfNFeDetImpostoICMSICMS40CST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS40CST), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                /***
                    CST 51
                 ***/
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("51"))
                {
                    // modBC is fixed to Item3 and pDif to "100". vICMSDif and vICMSOp are written
                    // as "0.00", while base, rate and value come from the row.
                    TNFeInfNFeDetImpostoICMSICMS51 CST = new TNFeInfNFeDetImpostoICMSICMS51();
                    CST.CST = (TNFeInfNFeDetImpostoICMSICMS51CST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS51CST), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());
                    CST.modBC = (TNFeInfNFeDetImpostoICMSICMS51ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS51ModBC), "Item3");
                    CST.pDif = "100";
                    CST.pICMS = Convert.ToDecimal(dr["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vBC = Convert.ToDecimal(dr["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMS = Convert.ToDecimal(dr["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMSDif = "0.00";
                    CST.vICMSOp = "0.00";

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                /***
                    CST 60
                 ***/
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("60"))
                {
                    // The retained ST base and value are fixed at "0.00" instead of being read
                    // from the row.
                    TNFeInfNFeDetImpostoICMSICMS60 CST = new TNFeInfNFeDetImpostoICMSICMS60();
                    CST.CST = (TNFeInfNFeDetImpostoICMSICMS60CST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS60CST), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());

                    CST.vBCSTRet = "0.00";
                    CST.vICMSSTRet = "0.00";

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                /***
                    CST 90
                 ***/
                else if (dr["NFeItemIcmsCstCsosn"].ToString().Equals("90"))
                {
                    // The same relief rule as CST 20 and 40, added to the same accumulator.
                    decimal nVlrIcmsDesoneracao = new decimal();

                    if (Convert.ToDecimal(dr["NFeItemIcmsValor"]) > 0 && Convert.ToDecimal(dr["NFeItemValorTotal"]) > 0 && Convert.ToDecimal(dr["NFeItemIcmsBaseCalculo"]) != Convert.ToDecimal(dr["NFeItemValorTotal"]))
                    {
                        nVlrIcmsDesoneracao = Convert.ToDecimal(dr["NFeItemValorTotal"]) * Convert.ToDecimal(dr["NFeItemIcmsPercentual"]) / 100;

                        nVlrIcmsDesoneracao = nVlrIcmsDesoneracao - Convert.ToDecimal(dr["NFeItemIcmsValor"]);
                    }

                    nIcmsDesoneracao += nVlrIcmsDesoneracao;

                    // modBC is fixed to Item3 and modBCST to Item4. pRedBC and pRedBCST are fixed
                    // at "0.00", and the remaining normal and ST values come from the row.
                    TNFeInfNFeDetImpostoICMSICMS90 CST = new TNFeInfNFeDetImpostoICMSICMS90();
                    CST.CST = (TNFeInfNFeDetImpostoICMSICMS90CST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS90CST), "Item" + dr["NFeItemIcmsCstCsosn"].ToString());
                    CST.modBC = (TNFeInfNFeDetImpostoICMSICMS90ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS90ModBC), "Item3");
                    CST.modBCST = (TNFeInfNFeDetImpostoICMSICMS90ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS90ModBCST), "Item4");
                    CST.orig = (Torig)Enum.Parse(typeof(Torig), "Item" + dr["NFeItemIcmsOrigem"].ToString());

                    CST.pICMS = Convert.ToDecimal(dr["NFeItemIcmsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pMVAST = Convert.ToDecimal(dr["NFeItemIcmsSTIva"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.pRedBC = "0.00";
                    CST.pRedBCST = "0.00";
                    CST.vBC = Convert.ToDecimal(dr["NFeItemIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vBCST = Convert.ToDecimal(dr["NFeItemIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.vICMS = Convert.ToDecimal(dr["NFeItemIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    CST.motDesICMS = (TNFeInfNFeDetImpostoICMSICMS90MotDesICMS)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS90MotDesICMS), "Item9");

                    //Preenche os campos desoneração somente se o mesmo for maior que 00.00
                    if (nVlrIcmsDesoneracao > 0)
                    {
                        CST.vICMSDeson = nVlrIcmsDesoneracao.ToString("N2").Replace(".", "").Replace(",", ".");
                    }
                    else
                    {
                        nVlrIcmsDesoneracao = nVlrIcmsDesoneracao + Convert.ToDecimal("0,01");
                        CST.vICMSDeson = nVlrIcmsDesoneracao.ToString("N2").Replace(".", "").Replace(",", ".");
                    }

                    // The ST value is set after the relief fields, the same way as the other
                    // row-based values.
                    CST.vICMSST = Convert.ToDecimal(dr["NFeItemIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    item.Item = CST;
                    nfe.infNFe.det[i].imposto.Items[0] = item;
                }

                // The IPI group is built for every item, whatever its tax codes, and always lands
                // in Items[1].
                TIpi itemIpi = new TIpi();

                //verifica se o item possui codigo de enquadramento
                if(dr["ItemNCM"].ToString().Length.Equals(8))
                {
                    // Only an NCM of exactly 8 characters gives a class code: its first 5
                    // characters, so "12345678" gives "12345". In both branches cEnq uses
                    // Tributo_IpiCodigoEnquadramento when present and "999" otherwise.
                    itemIpi.clEnq = dr["ItemNCM"].ToString().Substring(0,5);

                    if (!string.IsNullOrEmpty(dr["Tributo_IpiCodigoEnquadramento"].ToString()))
                        itemIpi.cEnq = dr["Tributo_IpiCodigoEnquadramento"].ToString();
                    else
                        itemIpi.cEnq = "999";
                }
                else
                {
                    if (!string.IsNullOrEmpty(dr["Tributo_IpiCodigoEnquadramento"].ToString()))
                        itemIpi.cEnq = dr["Tributo_IpiCodigoEnquadramento"].ToString();
                    else
                        itemIpi.cEnq = "999";
                }
                

                //Verificar se o cst é de tributado, isento ou sem incidencia
                if (dr["NFeItemIpiCst"].ToString().Equals("00") || dr["NFeItemIpiCst"].ToString().Equals("49") || dr["NFeItemIpiCst"].ToString().Equals("50") || dr["NFeItemIpiCst"].ToString().Equals("99"))
                {
                    // IPI CST 00, 49, 50 and 99 use the taxed form. Every other CST goes to the
                    // non-taxed form, where the "Item" parse throws for any code that is not a
                    // member.
                    TIpiIPITrib itemIpiTrib = new TIpiIPITrib();
                    itemIpiTrib.CST = (TIpiIPITribCST)Enum.Parse(typeof(TIpiIPITribCST), "Item" + dr["NFeItemIpiCst"].ToString());
                    // ItemsElementName and Items are parallel arrays. Entry 0 names the base and
                    // entry 1 names the rate, so both arrays must keep the same order and length.
                    itemIpiTrib.ItemsElementName = new ItemsChoiceType[2] { ItemsChoiceType.vBC, ItemsChoiceType.pIPI };
                    itemIpiTrib.Items = new string[2] { Convert.ToDecimal(dr["NFeItemIpiBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", "."),
                                                        Convert.ToDecimal(dr["NFeItemIpiPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".")
                    };

                    // The IPI value comes from the item row, in the same dot-decimal N2 form as
                    // the base and rate.
                    itemIpiTrib.vIPI = Convert.ToDecimal(dr["NFeItemIpiValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    itemIpi.Item = itemIpiTrib;
                }
                else
                {
                    TIpiIPINT itemIpiNaoTributado = new TIpiIPINT();
                    itemIpiNaoTributado.CST = (TIpiIPINTCST)Enum.Parse(typeof(TIpiIPINTCST), "Item" + dr["NFeItemIpiCst"].ToString());

                    itemIpi.Item = itemIpiNaoTributado;
                }

                // The IPI group is stored after the ICMS slot, completing the two-entry Items
                // array.
                nfe.infNFe.det[i].imposto.Items[1] = itemIpi;

                //Montar PIS
                nfe.infNFe.det[i].imposto.PIS = new TNFeInfNFeDetImpostoPIS();

                /***
                    CST 01 ou 02
                ***/
                if (dr["NFeItemPisCst"].ToString().Equals("01") || dr["NFeItemPisCst"].ToString().Equals("02"))
                {
                    // PIS CST 01 and 02 use the rate form, with base, rate and value each from the
                    // row.
                    TNFeInfNFeDetImpostoPISPISAliq itemPis = new TNFeInfNFeDetImpostoPISPISAliq();
                    itemPis.CST = (TNFeInfNFeDetImpostoPISPISAliqCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoPISPISAliqCST), "Item" + dr["NFeItemPisCst"].ToString());

                    itemPis.vBC = Convert.ToDecimal(dr["NFeItemPisBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemPis.pPIS = Convert.ToDecimal(dr["NFeItemPisPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemPis.vPIS = Convert.ToDecimal(dr["NFeItemPisValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    nfe.infNFe.det[i].imposto.PIS.Item = itemPis;
                }

                /***
                    CST 04, 05, 06, 07, 08 ou 09
                ***/
                else if (dr["NFeItemPisCst"].ToString().Equals("04") || dr["NFeItemPisCst"].ToString().Equals("05") || dr["NFeItemPisCst"].ToString().Equals("06") || dr["NFeItemPisCst"].ToString().Equals("07") || dr["NFeItemPisCst"].ToString().Equals("08") || dr["NFeItemPisCst"].ToString().Equals("09"))
                {
                    // CST 04 to 09 use the non-taxed form, which carries only the code.
                    TNFeInfNFeDetImpostoPISPISNT itemPis = new TNFeInfNFeDetImpostoPISPISNT();
                    itemPis.CST = (TNFeInfNFeDetImpostoPISPISNTCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoPISPISNTCST), "Item" + dr["NFeItemPisCst"].ToString());

                    nfe.infNFe.det[i].imposto.PIS.Item = itemPis;
                }

                /***
                    Demais CST
                 ***/
                else
                {
                    // Every other PIS code goes here. The parse throws if the code is not a member
                    // of the Outr CST enum, for example an empty string.
                    TNFeInfNFeDetImpostoPISPISOutr itemPis = new TNFeInfNFeDetImpostoPISPISOutr();
                    itemPis.CST = (TNFeInfNFeDetImpostoPISPISOutrCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoPISPISOutrCST), "Item" + dr["NFeItemPisCst"].ToString());
                    // These are parallel arrays, as with IPI. Index 0 is the base and index 1 the
                    // rate, in the same order in both.
                    itemPis.ItemsElementName = new ItemsChoiceType1[2] { ItemsChoiceType1.vBC, ItemsChoiceType1.pPIS };
                    itemPis.Items = new string[2] { Convert.ToDecimal(dr["NFeItemPisBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", "."), 
                                                    Convert.ToDecimal(dr["NFeItemPisPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".") };

                    itemPis.vPIS = Convert.ToDecimal(dr["NFeItemPisValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    nfe.infNFe.det[i].imposto.PIS.Item = itemPis;
                }

                //Montar COFINS
                nfe.infNFe.det[i].imposto.COFINS = new TNFeInfNFeDetImpostoCOFINS() ;

                /***
                    CST 01 ou 02
                ***/
                if (dr["NFeItemCofinsCst"].ToString().Equals("01") || dr["NFeItemCofinsCst"].ToString().Equals("02"))
                {
                    // COFINS mirrors the PIS rules code for code: 01 or 02 use the rate form.
                    TNFeInfNFeDetImpostoCOFINSCOFINSAliq itemCofins = new TNFeInfNFeDetImpostoCOFINSCOFINSAliq();
                    itemCofins.CST = (TNFeInfNFeDetImpostoCOFINSCOFINSAliqCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliqCST), "Item" + dr["NFeItemCofinsCst"].ToString());

                    itemCofins.vBC = Convert.ToDecimal(dr["NFeItemCofinsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemCofins.pCOFINS = Convert.ToDecimal(dr["NFeItemCofinsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    itemCofins.vCOFINS = Convert.ToDecimal(dr["NFeItemCofinsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
                    nfe.infNFe.det[i].imposto.COFINS.Item = itemCofins;
                }

                /***
                    CST 04, 05, 06, 07, 08 ou 09
                ***/
                else if (dr["NFeItemCofinsCst"].ToString().Equals("04") || dr["NFeItemCofinsCst"].ToString().Equals("05") || dr["NFeItemCofinsCst"].ToString().Equals("06") || dr["NFeItemCofinsCst"].ToString().Equals("07") || dr["NFeItemCofinsCst"].ToString().Equals("08") || dr["NFeItemCofinsCst"].ToString().Equals("09"))
                {
                    // COFINS CST 04 to 09 use the non-taxed form, with only the code.
                    TNFeInfNFeDetImpostoCOFINSCOFINSNT itemCofins = new TNFeInfNFeDetImpostoCOFINSCOFINSNT();
                    itemCofins.CST = (TNFeInfNFeDetImpostoCOFINSCOFINSNTCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoCOFINSCOFINSNTCST), "Item" + dr["NFeItemCofinsCst"].ToString());

                    nfe.infNFe.det[i].imposto.COFINS.Item = itemCofins;
                }

                /***
                    Demais CST
                 ***/
                else
                {
                    // Remaining COFINS codes use the Outr form, and any code that is not a member
                    // throws at the parse.
                    TNFeInfNFeDetImpostoCOFINSCOFINSOutr itemCofins = new TNFeInfNFeDetImpostoCOFINSCOFINSOutr();
                    itemCofins.CST = (TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST), "Item" + dr["NFeItemCofinsCst"].ToString());
                    // These parallel arrays must stay aligned: base at index 0, rate at index 1.
                    itemCofins.ItemsElementName = new ItemsChoiceType3[2] { ItemsChoiceType3.vBC, ItemsChoiceType3.pCOFINS };

                    itemCofins.Items = new string[2] { Convert.ToDecimal(dr["NFeItemCofinsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", "."), 
                                                   Convert.ToDecimal(dr["NFeItemCofinsPercentual"]).ToString("N2").Replace(".", "").Replace(",", ".") };

                    itemCofins.vCOFINS = Convert.ToDecimal(dr["NFeItemCofinsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    nfe.infNFe.det[i].imposto.COFINS.Item = itemCofins;
                }

                #endregion

                CultureInfo culture = new CultureInfo("en-us");
                i++;
            }

            #endregion

            #region total
            // Note totals come from the header row's stored sums, not from adding the item values
            // built above. The exception is vICMSDeson, which comes from the loop's accumulator.
            nfe.infNFe.total = new TNFeInfNFeTotal();
            nfe.infNFe.total.ICMSTot = new TNFeInfNFeTotalICMSTot();
            nfe.infNFe.total.ICMSTot.vBC = Convert.ToDecimal(dtNfe.Rows[0]["NFeIcmsBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
            nfe.infNFe.total.ICMSTot.vICMS = Convert.ToDecimal(dtNfe.Rows[0]["NFeIcmsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
            // The sum of the computed relief values of CST 20, 40 and 90 items. It does not
            // include the 0.01 adjustments written at item level.
            nfe.infNFe.total.ICMSTot.vICMSDeson = nIcmsDesoneracao.ToString("N2").Replace(".", "").Replace(",", ".");
            nfe.infNFe.total.ICMSTot.vBCST = Convert.ToDecimal(dtNfe.Rows[0]["NFeIcmsSTBaseCalculo"]).ToString("N2").Replace(".", "").Replace(",", ".");
            nfe.infNFe.total.ICMSTot.vST = Convert.ToDecimal(dtNfe.Rows[0]["NFeIcmsSTValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
            // For purpose "2", vProd and vNF are "0.00", in step with the zeroed item values.
            nfe.infNFe.total.ICMSTot.vProd = dtNfe.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(dtNfe.Rows[0]["NFeTotalProdutos"]).ToString("N2").Replace(".", "").Replace(",", ".") : "0.00";
            nfe.infNFe.total.ICMSTot.vFrete = Convert.ToDecimal(dtNfe.Rows[0]["NFeValorFrete"]).ToString("N2").Replace(".", "").Replace(",", ".");
            nfe.infNFe.total.ICMSTot.vSeg = Convert.ToDecimal(dtNfe.Rows[0]["NFeValorSeguro"]).ToString("N2").Replace(".", "").Replace(",", ".");
            nfe.infNFe.total.ICMSTot.vDesc = Convert.ToDecimal(dtNfe.Rows[0]["NFeDescontoNota"]).ToString("N2").Replace(".", "").Replace(",", ".");
            // The import tax total is always written as "0.00".
            nfe.infNFe.total.ICMSTot.vII = "0.00";
            nfe.infNFe.total.ICMSTot.vIPI = Convert.ToDecimal(dtNfe.Rows[0]["NFeIpiValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
            nfe.infNFe.total.ICMSTot.vPIS = Convert.ToDecimal(dtNfe.Rows[0]["NFePisValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
            nfe.infNFe.total.ICMSTot.vCOFINS = Convert.ToDecimal(dtNfe.Rows[0]["NFeCofinsValor"]).ToString("N2").Replace(".", "").Replace(",", ".");
            nfe.infNFe.total.ICMSTot.vOutro = Convert.ToDecimal(dtNfe.Rows[0]["NFeOutrasDespesas"]).ToString("N2").Replace(".", "").Replace(",", ".");
            nfe.infNFe.total.ICMSTot.vNF = dtNfe.Rows[0]["NFeFinalidadeEmissao"].ToString() != "2" ? Convert.ToDecimal(dtNfe.Rows[0]["NFeTotalGeral"]).ToString("N2").Replace(".", "").Replace(",", ".") : "0.00";
            // The approximate tax total comes from NFeIbptTotalGeral in the header, not from the
            // per-item vTotTrib values.
            nfe.infNFe.total.ICMSTot.vTotTrib = Convert.ToDecimal(dtNfe.Rows[0]["NFeIbptTotalGeral"]).ToString("N2").Replace(".", "").Replace(",", ".");
            #endregion

            #region transportadora

            // The freight mode is always set. The carrier, vehicle and volume parts that follow
            // are each optional.
            nfe.infNFe.transp = new TNFeInfNFeTransp();
            nfe.infNFe.transp.modFrete = (TNFeInfNFeTranspModFrete)Enum.Parse(typeof(TNFeInfNFeTranspModFrete), "Item" + dtNfe.Rows[0]["NFeFretePorConta"].ToString());

            //Verificar se a transportadora foi preenchida
            if (!string.IsNullOrEmpty(dtNfe.Rows[0]["NFeTransportadoraID"].ToString()))
            {
                // The carrier group is created only when the ID is non-empty and above zero. A
                // zero ID leaves transporta null.
                if (Convert.ToInt32(dtNfe.Rows[0]["NFeTransportadoraID"]) > 0)
                {
                    // The document is set only when TransportadoraCPFCNPJ is non-empty. Name and
                    // city are written whatever it holds.
                    nfe.infNFe.transp.transporta = new TNFeInfNFeTranspTransporta();

                    //Verifica se o documento foi preenchido
                    if (!string.IsNullOrEmpty(dtNfe.Rows[0]["TransportadoraCPFCNPJ"].ToString()))
                    {
                        // As for the recipient, 14 characters means a formatted CPF; otherwise the
                        // value is taken as a CNPJ. The element name and the document number are
                        // both set here.
                        nfe.infNFe.transp.transporta.ItemElementName = (dtNfe.Rows[0]["TransportadoraCPFCNPJ"].ToString().Length.Equals(14)) ? ItemChoiceType6.CPF : ItemChoiceType6.CNPJ;
                        // The document is stripped of dots, slashes and dashes, the same way as
                        // the emitter and recipient documents.
                        nfe.infNFe.transp.transporta.Item = dtNfe.Rows[0]["TransportadoraCPFCNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "");
                    }

                    // The name is trimmed and the city below is copied as stored. Both are written
                    // even when the carrier has no document.
                    nfe.infNFe.transp.transporta.xNome = dtNfe.Rows[0]["TransportadoraNomeRazaoSocial"].ToString().Trim();

                    //Preenche o campo RGIE somente se a transportadora for pessoa juridica e o mesmo for preenchido
                    if (dtNfe.Rows[0]["TransportadoraCPFCNPJ"].ToString().Length.Equals(18) && !string.IsNullOrEmpty(dtNfe.Rows[0]["TransportadoraRGIE"].ToString().Trim()))
                    {
                        // The IE is written only for an 18-character, formatted-CNPJ document with
                        // a non-blank IE. Dots, commas, dashes, slashes and parentheses are
                        // removed.
                        nfe.infNFe.transp.transporta.IE = dtNfe.Rows[0]["TransportadoraRGIE"].ToString().Trim().Replace(".", "").Replace(",", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "");
                    }

                    //Preenche o campo endereco somente se o mesmo foi preenchido
                    if (!string.IsNullOrEmpty(dtNfe.Rows[0]["TransportadoraEndereco"].ToString().Trim()))
                    {
                        // The address is written only when it is non-blank after trimming.
                        nfe.infNFe.transp.transporta.xEnder = dtNfe.Rows[0]["TransportadoraEndereco"].ToString().Trim();
                    }

                    // The city name is copied without trimming.
                    nfe.infNFe.transp.transporta.xMun = dtNfe.Rows[0]["CidadeTransportadora"].ToString();

                    //Verifica se a transportadora eh pessoa fisica ou juridica
                    if (dtNfe.Rows[0]["TransportadoraCPFCNPJ"].ToString().Length.Equals(18))
                    {
                        // UFSpecified must be set along with UF, or the state is not serialized.
                        // Only carriers with an 18-character document get a state.
                        nfe.infNFe.transp.transporta.UFSpecified = true;
                        nfe.infNFe.transp.transporta.UF = (TUf)Enum.Parse(typeof(TUf), dtNfe.Rows[0]["UFTransportadora"].ToString());
                    }
                }
            }

            //Preenche as informações do veiculo somente se a placa foi preenchida
            if (dtNfe.Rows[0]["NFePlaca"].ToString().Replace("-", "").Replace(" ", "").Trim() != "")
            {
                // Both parallel arrays get exactly one entry. The vehicle in Items[0] is named by
                // ItemsElementName[0].
                nfe.infNFe.transp.Items = new TVeiculo[1];
                nfe.infNFe.transp.ItemsElementName = new ItemsChoiceType5[1];
                TVeiculo v = new TVeiculo();
                v.placa = dtNfe.Rows[0]["NFePlaca"].ToString().Replace("-", "").Replace(" ", "").Trim();
                // The vehicle's state reuses the carrier's UFTransportadora. It must parse as a
                // TUf member even when no carrier is linked.
                v.UF = (TUf)Enum.Parse(typeof(TUf), dtNfe.Rows[0]["UFTransportadora"].ToString());
                nfe.infNFe.transp.Items[0] = v;
                nfe.infNFe.transp.ItemsElementName[0] = ItemsChoiceType5.veicTransp;
            }

            //Preenche as informações do item somente se foi preenchido
            if (!string.IsNullOrEmpty(dtNfe.Rows[0]["NFeEspecieID"].ToString()) || Convert.ToDecimal(dtNfe.Rows[0]["NFeVolume"]) > 0 || Convert.ToDecimal(dtNfe.Rows[0]["NFePesoLiquido"]) > 0 || Convert.ToDecimal(dtNfe.Rows[0]["NFePesoBruto"]) > 0)
            {
                // A single volume entry is written when there is a species, or when volume, net
                // weight or gross weight is above zero.
                nfe.infNFe.transp.vol = new TNFeInfNFeTranspVol[1];
                TNFeInfNFeTranspVol vol = new TNFeInfNFeTranspVol();
                // The quantity is the stored text as is, with no numeric formatting.
                vol.qVol = dtNfe.Rows[0]["NFeVolume"].ToString();

                //Verificar se a espécie foi preenchida
                if (!string.IsNullOrEmpty(dtNfe.Rows[0]["NFeEspecieID"].ToString()))
                {
                    // The species name is written only for a positive species ID.
                    if (Convert.ToInt32(dtNfe.Rows[0]["NFeEspecieID"]) > 0)
                        vol.esp = dtNfe.Rows[0]["EspecieDescricao"].ToString().Trim();
                }

                // Weights use three decimals and the same dot-decimal conversion. A net weight of
                // 12.5 becomes "12.500".
                vol.pesoL = Convert.ToDecimal(dtNfe.Rows[0]["NFePesoLiquido"]).ToString("N3").Replace(".", "").Replace(",", ".");
                vol.pesoB = Convert.ToDecimal(dtNfe.Rows[0]["NFePesoBruto"]).ToString("N3").Replace(".", "").Replace(",", ".");
                nfe.infNFe.transp.vol[0] = vol;
            }

            #endregion

            #region fatura

            //Verificar se foi preenchido algum campo de fatura
            if (dtNfeFaturas.Rows.Count > 0)
            {
                // Billing is added only when at least one installment row exists. With no rows,
                // cobr stays null.
                nfe.infNFe.cobr = new TNFeInfNFeCobr();

                TNFeInfNFeCobrFat fat = new TNFeInfNFeCobrFat();
                // The invoice number serves as the bill number. The original and net values below
                // are both the header's NFeTotalGeral.
                fat.nFat = dtNfe.Rows[0]["NFeNumero"].ToString();
                fat.vOrig = Convert.ToDecimal(dtNfe.Rows[0]["NFeTotalGeral"]).ToString("N2").Replace(".", "").Replace(",", ".");
                fat.vLiq = Convert.ToDecimal(dtNfe.Rows[0]["NFeTotalGeral"]).ToString("N2").Replace(".", "").Replace(",", ".");
                nfe.infNFe.cobr.fat = fat;

                //Criar array de fatura
                nfe.infNFe.cobr.dup = new TNFeInfNFeCobrDup[dtNfeFaturas.Rows.Count];

                // Index into dup, advanced once per installment row.
                int indFatura = 0;

                //Enviar cada parcela para o xml
                foreach (DataRow drFatura in dtNfeFaturas.Rows)
                {
                    TNFeInfNFeCobrDup dupFatura = new TNFeInfNFeCobrDup();
                    // The installment id is the invoice number from the installment row, a dash
                    // and the installment number. For example, number 123 and installment 2 give
                    // "123-2".
                    dupFatura.nDup = drFatura["FaturaNumeroNFe"].ToString() + "-" + drFatura["FaturaParcela"].ToString();
                    // Only the date part is written, as year-month-day.
                    dupFatura.dVenc = Convert.ToDateTime(drFatura["FaturaDataVencimento"]).ToString("yyyy-MM-dd");
                    // Each installment keeps its own value. Nothing here checks that the
                    // installments add up to vOrig.
                    dupFatura.vDup = Convert.ToDecimal(drFatura["FaturaValor"]).ToString("N2").Replace(".", "").Replace(",", ".");

                    nfe.infNFe.cobr.dup[indFatura] = dupFatura;

                    indFatura++;
                }

            }
            #endregion

            #region informacoes adicionais

            //Verifica se as informações foram preenchidas
            if (!string.IsNullOrEmpty(dtNfe.Rows[0]["NFeInformacoesAdicionais"].ToString()) || !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeMensagemFixa"].ToString()) || !string.IsNullOrEmpty(dtNfe.Rows[0]["NFeMensagemIBPT"].ToString()))
            {
                // The block is created when any of the three texts is non-empty.
                nfe.infNFe.infAdic = new TNFeInfNFeInfAdic();
                // The three texts are always joined with ". ". If the middle one is empty, "A", ""
                // and "B" give "A. . B".
                nfe.infNFe.infAdic.infCpl = dtNfe.Rows[0]["NFeInformacoesAdicionais"].ToString() + ". " + dtNfe.Rows[0]["NFeMensagemFixa"].ToString() + ". " + dtNfe.Rows[0]["NFeMensagemIBPT"].ToString();
                // After trimming, "&" becomes "E", and every "-" and "\n" is removed. A "\r"
                // before a line break stays in the text.
                nfe.infNFe.infAdic.infCpl = nfe.infNFe.infAdic.infCpl.Trim().Replace("&", "E").Replace("-", "").Replace("\n", "");
            }

            #endregion

            #endregion

            // The first serialization has no Signature. Its text is both saved and handed to the
            // signing call.
            XmlNode xmlSemAssinatura = Serializacao.serializar(nfe);

            // A fixed subfolder under the current user's roaming application-data directory holds
            // the temporary files.
            string caminhoSistema = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\NorriVio Sistemas";

            //Cria a pasta temporaria caso nao exista
            if (!System.IO.Directory.Exists(caminhoSistema + "\\NFeTemp"))
                System.IO.Directory.CreateDirectory(caminhoSistema + "\\NFeTemp");

            // Overwritten on every call, so it holds only the most recent unsigned document.
            System.IO.File.WriteAllText(caminhoSistema + "\\NFeTemp\\NFe_TempSemAssinatura.xml", xmlSemAssinatura.OuterXml);

            AssinaturaDigital ad = new AssinaturaDigital();

            // The unsigned XML is signed over the element named infNFe with the shared certificate
            // from FrmPrincipal.
            int iRetorno = ad.assinar(xmlSemAssinatura.OuterXml, "infNFe", FrmPrincipal._CertificadoDigital);

            // Return code 7 is the only one treated as failure: it shows ad.msgResultado and
            // returns false before anything is sent. Any other code goes on to read the signed
            // document.
            if (iRetorno.Equals(7))
            {
                MessageBox.Show(ad.msgResultado, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The signature is taken from the second child of the signed document's first node. It
            // is then deserialized into SignatureType and attached to the object tree, so the next
            // serialization includes it.
            nfe.Signature = (SignatureType)Serializacao.deserializar(ad.XmlDocumentoAssinado.ChildNodes[0].ChildNodes[1], typeof(SignatureType));

            // The second serialization produces the signed document. The same nfe object is what
            // gets sent below.
            XmlNode xml = Serializacao.serializar(nfe);

            // The signed document is saved next to the unsigned one and also overwritten on each
            // call.
            System.IO.File.WriteAllText(caminhoSistema + "\\NFeTemp\\NFe_Temp.xml", xml.OuterXml);

            // Only sending, polling and post-authorization steps are inside this try. A caught
            // exception shows its message, and the method still returns true.
            try
            {

                //Objeto criado para enviar a nf-e para a sefaz
                NfeService nfeService = new NfeService();

                //Objeto criado para verificar o retorno do envio
                NfeAutorizacaoRetorno retornoNfeAutorizacao = new NfeAutorizacaoRetorno();

                //Verificar se o recibo ainda não foi salvo no banco
                if (string.IsNullOrEmpty(dtNfe.Rows[0]["NFeReciboEnvio"].ToString()))
                {

                    //Enviar o xml para Sefaz
                    retornoNfeAutorizacao = nfeService.autorizar(new TNFe[] { nfe });

                    //Salvar o recibo do envio para poder enviar uma nova consulta posteriormente
                    if(retornoNfeAutorizacao.NumeroRecibo != null)
                    {
                       // A receipt is stored only when the authorization call returned one. The
                       // record is keyed by number, environment and NFeEmpresaID from the header
                       // row.
                       controlPesquisa.SalvarReciboNFe(Convert.ToInt32(dtNfe.Rows[0]["NFeNumero"]), Convert.ToInt32(dtNfe.Rows[0]["NFeAmbiente"]), Convert.ToInt32(dtNfe.Rows[0]["NFeEmpresaID"]), retornoNfeAutorizacao.NumeroRecibo);
                    }
                }

                //Variavel para confirmar o final do loop
                bool confirmarRetorno = true;

                // The loop runs at most 3 times, while attempts are 0, 1 and 2, each after a
                // 4-second wait.
                int iTentativas = 0;

                //Loop para consultar a nfe na sefaz, no maximo 3 tentativas
                while (confirmarRetorno && iTentativas <= 2)
                {
                    // Each attempt waits 4 seconds before querying. The query then uses this
                    // call's new receipt when it is non-empty, and the receipt stored in the
                    // header row otherwise.
                    System.Threading.Thread.Sleep(4000);

                    //Chamar a consulta da NFe Enviada
                    NfeRetAutorizacaoRetorno retornoRetAutorizacao = nfeService.verificarRetorno(!string.IsNullOrEmpty(retornoNfeAutorizacao.NumeroRecibo) ? retornoNfeAutorizacao.NumeroRecibo : dtNfe.Rows[0]["NFeReciboEnvio"].ToString(), new TNFe[] { nfe });

                    iTentativas = iTentativas + 1;

                    // An answer with no protocols counts as no answer. The loop simply tries again
                    // until the attempts run out.
                    if (retornoRetAutorizacao.NfeProt.Count > 0)
                    {
                        // Any status other than 100, 110 or 150 clears the stored receipt by
                        // saving an empty string. A later call will then send the document again
                        // instead of reusing the old receipt.
                        if (retornoRetAutorizacao.NfeProt[0].CodigoStatus != "100" && retornoRetAutorizacao.NfeProt[0].CodigoStatus != "110" && retornoRetAutorizacao.NfeProt[0].CodigoStatus != "150")
                        {
                            controlPesquisa.SalvarReciboNFe(Convert.ToInt32(dtNfe.Rows[0]["NFeNumero"]), Convert.ToInt32(dtNfe.Rows[0]["NFeAmbiente"]), Convert.ToInt32(dtNfe.Rows[0]["NFeEmpresaID"]), string.Empty);
                        }

                        // Status 100, 110 or 150 ends the loop and records the protocol. For any
                        // other status the loop goes on, so the reason message can appear on each
                        // of the three attempts.
                        if (retornoRetAutorizacao.NfeProt[0].CodigoStatus == "100" || retornoRetAutorizacao.NfeProt[0].CodigoStatus == "110" || retornoRetAutorizacao.NfeProt[0].CodigoStatus == "150")
                        {
                            // Setting this to false stops the loop and suppresses the "no return"
                            // message after it.
                            confirmarRetorno = false;

                            //Percorrer o processamentoNfe adicionando no List
                            foreach (NfeLoteProtocolo processarNfe in retornoRetAutorizacao.NfeProt)
                            {
                                //Criar nova instancia da classe
                                nfeInfo info = new nfeInfo();
                                info.NFeNumero = Convert.ToInt32(dtNfe.Rows[0]["NFeNumero"]);
                                info.NFeAmbiente = Convert.ToInt32(dtNfe.Rows[0]["NFeAmbiente"]);
                                info.NFeEmpresaID = Convert.ToInt32(dtNfe.Rows[0]["NFeEmpresaID"]);

                                //Setar as propriedades para a classe
                                info.NFeProtolocoAutorizacao = processarNfe.NumProtocolo;
                                // The protocol's DataHora text is converted with the current
                                // culture's date parsing.
                                info.NFeDataHoraAutorizacao = Convert.ToDateTime(processarNfe.DataHora);

                                //Atualizar o protocolo e a data/hora do ProcessamentoNFe
                                controlPesquisa.SalvarDadosAutorizacao(info);
                            }

                            //Gerar o danfe da nota
                            NFe_GerarDanfe danfe = new NFe_GerarDanfe();
                            // The DANFE and the e-mail run only after the protocol data has been
                            // saved, and only for the three final statuses.
                            danfe.GerarDanfe(Convert.ToInt32(dtNfe.Rows[0]["NFeNumero"]), Convert.ToInt32(dtNfe.Rows[0]["NFeAmbiente"]), false, string.Empty);

                            //Enviar email com a nota
                            NFe_Padrao email = new NFe_Padrao();
                            // The e-mail step is called with a fixed subject text and empty and
                            // null optional arguments.
                            email.EnviarEmail(Convert.ToInt32(dtNfe.Rows[0]["NFeNumero"]), Convert.ToInt32(dtNfe.Rows[0]["NFeAmbiente"]), "Nota Fiscal Eletrônica", string.Empty, true, null);
                        }

                        //Mostrar a mensagem de retorno da nota
                        MessageBox.Show(retornoRetAutorizacao.NfeProt[0].Motivo, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                //Mostrar mensagem caso nao foi recebido o retorno da sefaz
                if (confirmarRetorno)
                {
                    // Shown only when no attempt produced a final status, either because every
                    // answer had no protocols or because each protocol held another status.
                    MessageBox.Show("Não foi possivel obter o retorno da sefaz, por favor tente novamente!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // Only the exception's message is shown. No receipt or status is changed here.
                MessageBox.Show(ex.Message);
            }

            // It reaches here whether the note was authorized, rejected or not answered, so
            // callers cannot tell those outcomes apart from the return value.
            return true;
        }
    }
}
