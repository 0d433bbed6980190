/*
 * Sets up the shared state that the NF-e tests rely on: the global NfeParametros singleton, a
 * signing certificate, a scratch folder and a unique NF-e number for each call. Tests call
 * Configurar first, because Nota reads the state code and UF from the parameters it sets. Nota
 * builds an unsigned one-item 4.00 note. AssinadaV4 and Assinada310 sign it through Assinatura.
 * AutorizarV4 then sends it with NfeService and polls for its protocol.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using AlbeLix.Nfe;
using AlbeLix.Nfe.Parametros;
using AlbeLix.Nfe.Services;
using AlbeLix.Nfe.Util;
using Xunit;
using N3 = AlbeLix.Nfe.Schema310;
using N4 = AlbeLix.Nfe.Schema400;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Set-up shared by the NF-e tests: the parameters as FrmPrincipal.CarregarConfiguracaoSistema sets them, the test
    /// certificate, and a small NF-e signed as NFe_GerarXmlV4 signs it. The SEFAZ stand-in keeps its records across
    /// runs, so every NF-e gets a new number (from the clock, 10 per second).
    /// </summary>
    public static class NfeTestes
    {
        public const string Cnpj = "11222333000181";
        public static readonly string Pasta = Path.Combine(Path.GetTempPath(), "albelix-nfe-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Seconds of the clock modulo 9000000, times 10, so each second starts a fresh block of
        /// ten numbers. For example, 1234567 seconds gives 12345670, and the first NovoNumero
        /// returns 12345671. A run started one second later begins after 12345680, so up to ten
        /// notes per run avoid reusing a number.
        /// </summary>
        private static int numero = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 9000000) * 10;
        public static readonly X509Certificate2 Certificado = CarregarCertificado();

        static NfeTestes()
        {
            // Removes the whole scratch tree, including its subfolders, when the test domain
            // unloads.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(Pasta, true);
        }

        /// <summary>
        /// The increment happens before the return, so the base value itself is never used as a
        /// note number.
        /// </summary>
        public static int NovoNumero() { return ++numero; }

        /// <summary>
        /// The pfx made by scripts/cert.sh under the repository root; else the store entry of the same subject.
        /// </summary>
        private static X509Certificate2 CarregarCertificado()
        {
            string raiz = AppDomain.CurrentDomain.BaseDirectory;
            while (raiz != null && !File.Exists(Path.Combine(raiz, "AlbeLix.sln"))) raiz = Path.GetDirectoryName(raiz.TrimEnd('/', '\\'));
            // With no solution folder found, pfx stays empty, so File.Exists fails and the store
            // lookup below runs.
            string pfx = raiz == null ? "" : Path.Combine(raiz, ".run", "cert", "albelix-teste.pfx");
            if (File.Exists(pfx)) return new X509Certificate2(pfx, "1234");
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // Passing false as validOnly lets an untrusted self-made test certificate match. Only
            // an entry with a private key can sign.
            foreach (X509Certificate2 c in store.Certificates.Find(X509FindType.FindBySubjectName, "EMPRESA TESTE LTDA", false))
                if (c.HasPrivateKey) return c;
            throw new FileNotFoundException("Certificado de teste ausente: rode scripts/cert.sh", pfx);
        }

        public static void Configurar(NfeUfEnum uf)
        {
            // All of these values go into the single shared instance, so this call affects every
            // later NfeService or signing call in the process.
            NfeParametros parametros = NfeParametros.getInstance();
            parametros.CNPJ = Cnpj;
            parametros.Uf = uf;
            parametros.Modelo = NfeModeloDocEnum.NFe;
            parametros.TipoEmissao = TipoEmissaoNfeEnum.NORMAL;
            parametros.LocalArquivos = Pasta;
            parametros.LocalSchemas = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema");
            parametros.Certificado = Certificado;
            parametros.Ambiente = AmbienteNfeEnum.HOMOLOGACAO;
        }

        public static string Arquivo(DiretorioEnum diretorio, string nome)
        {
            // The backslash is joined literally rather than through Path.Combine.
            return NfeDiretorios.getDiretorio(diretorio) + "\\" + nome;
        }

        /// <summary>
        /// NF-e of one item for the configured state, its key from GeradorChaveNFe; not signed.
        /// </summary>
        public static N4.TNFe Nota(string versao = "4.00")
        {
            NfeParametros parametros = NfeParametros.getInstance();
            // The same number n feeds both the access key and nNF, and the same instant agora
            // feeds both the key and dhEmi. This keeps the Id consistent with the ide fields.
            int n = NovoNumero();
            DateTime agora = DateTime.Now;
            ChaveNfeRetorno chave = GeradorChaveNFe.gerarChave(n, 1, agora, 1);
            N4.TNFeInfNFe inf = new N4.TNFeInfNFe { versao = versao, Id = "NFe" + chave.Chave };
            inf.ide = new N4.TNFeInfNFeIde
            {
                cUF = (N4.TCodUfIBGE)Enum.Parse(typeof(N4.TCodUfIBGE), "Item" + parametros.CodigoUf), cNF = chave.CodigoNumerico,
                natOp = "VENDA", mod = N4.TMod.Item55, serie = "1", nNF = n.ToString(), dhEmi = agora.ToString("yyyy-MM-ddTHH':'mm':'sszzz"),
                tpNF = N4.TNFeInfNFeIdeTpNF.Item1, idDest = N4.TNFeInfNFeIdeIdDest.Item1, cMunFG = "3550308", tpEmis = N4.TNFeInfNFeIdeTpEmis.Item1,
                cDV = chave.DigitoVerificador, tpAmb = N4.TAmb.Item2, indFinal = N4.TNFeInfNFeIdeIndFinal.Item1, verProc = "1.0"
            };
            inf.emit = new N4.TNFeInfNFeEmit
            {
                Item = Cnpj, ItemElementName = N4.ItemChoiceType2.CNPJ, xNome = "EMPRESA TESTE LTDA", IE = "111111111111", CRT = N4.TNFeInfNFeEmitCRT.Item3,
                enderEmit = new N4.TEnderEmi { xLgr = "RUA A", nro = "1", xBairro = "CENTRO", cMun = "3550308", xMun = "SAO PAULO", CEP = "01001000",
                    UF = (N4.TUfEmi)Enum.Parse(typeof(N4.TUfEmi), parametros.Uf.ToString()) }
            };
            inf.dest = new N4.TNFeInfNFeDest { Item = "12345678909", ItemElementName = N4.ItemChoiceType3.CPF, xNome = "CLIENTE TESTE", indIEDest = N4.TNFeInfNFeDestIndIEDest.Item9 };
            inf.det = new[] { new N4.TNFeInfNFeDet { nItem = "1", prod = new N4.TNFeInfNFeDetProd {
                cProd = "1", cEAN = "", xProd = "PRODUTO", NCM = "00000000", CFOP = "5102", uCom = "UN", qCom = "1.0000", vUnCom = "10.00",
                vProd = "10.00", cEANTrib = "", uTrib = "UN", qTrib = "1.0000", vUnTrib = "10.00" } } };
            // The totals repeat the single item's 10.00, matching vProd, vNF and the payment
            // below.
            inf.total = new N4.TNFeInfNFeTotal { ICMSTot = new N4.TNFeInfNFeTotalICMSTot { vBC = "0.00", vICMS = "0.00", vProd = "10.00", vNF = "10.00" } };
            inf.transp = new N4.TNFeInfNFeTransp { modFrete = N4.TNFeInfNFeTranspModFrete.Item9 };
            inf.pag = new N4.TNFeInfNFePag { detPag = new[] { new N4.TNFeInfNFePagDetPag { tPag = N4.TNFeInfNFePagDetPagTPag.Item01, vPag = "10.00" } } };
            return new N4.TNFe { infNFe = inf };
        }

        /// <summary>
        /// Signs infNFe with AssinaturaDigital and returns the Signature element, as NFe_GerarXml does.
        /// </summary>
        private static XmlNode Assinatura(object nfe)
        {
            AssinaturaDigital assinatura = new AssinaturaDigital();
            // An assinar result of 0 is taken as success. The signed XML covers the serialization
            // of the object exactly as passed in.
            Assert.Equal(0, assinatura.assinar(Serializacao.serializar(nfe).OuterXml, "infNFe", Certificado));
            // Takes the second child of the signed document's first node, the element that follows
            // infNFe.
            return assinatura.XmlDocumentoAssinado.ChildNodes[0].ChildNodes[1];
        }

        public static N4.TNFe AssinadaV4()
        {
            N4.TNFe nfe = Nota();
            // The Signature is computed before it is attached, so the signed XML does not contain
            // it.
            nfe.Signature = (N4.SignatureType)Serializacao.deserializar(Assinatura(nfe), typeof(N4.SignatureType));
            return nfe;
        }

        public static N3.TNFe Assinada310()
        {
            // Re-reads the XML of a note stamped "3.10" into the 3.10 schema types, so the
            // signature below is taken over the 3.10 serialization.
            N3.TNFe nfe = (N3.TNFe)Serializacao.deserializar(Serializacao.serializar(Nota("3.10")), typeof(N3.TNFe));
            nfe.Signature = (N3.SignatureType)Serializacao.deserializar(Assinatura(nfe), typeof(N3.SignatureType));
            return nfe;
        }

        /// <summary>
        /// Sends a signed 4.00 NF-e and polls its receipt, as NFe_GerarXmlV4 does; returns its protocol.
        /// </summary>
        public static NfeLoteProtocolo AutorizarV4(N4.TNFe nfe)
        {
            NfeService servico = new NfeService();
            NfeAutorizacaoRetorno envio = servico.autorizarV4(nfe);
            Assert.Equal("103", envio.CodigoStatus);
            NfeRetAutorizacaoRetorno retorno = servico.verificarRetornoV4(envio.NumeroRecibo, nfe);
            Assert.Equal("104", retorno.CodigoStatus);
            // Assert.Single fails unless exactly one protocol came back, and returns that one
            // protocol.
            return Assert.Single(retorno.NfeProt);
        }
    }
}
