// Stand-in for the SEFAZ NF-e web services (the Brazilian tax authority's servers cannot be reached
// here). It answers SOAP 1.2 POSTs the way the public NF-e layout (Manual de Orientacao do
// Contribuinte) describes: authorization (enviNFe), receipt query (consReciNFe), protocol query
// (consSitNFe), events (envEvento: cancellation 110111, CC-e 110110), disablement (inutNFe), service
// status (consStatServ) and registry query (ConsCad), in the 3.10 form (soap Header nfeCabecMsg)
// and the 4.00 form (Body nfeDadosMsg only). It checks the XML-DSig signatures, the access keys and
// the environment, numbers receipts and protocols, and keeps what it did in a data file.
// Usage: mono SefazStub.exe [port] [datafile]   (defaults 18080 and ./sefazstub-data.xml)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace SefazStub
{
    class Program
    {
        const string NS = "http://www.portalfiscal.inf.br/nfe";
        const string SOAP = "http://www.w3.org/2003/05/soap-envelope";
        const string DSIG = "http://www.w3.org/2000/09/xmldsig#";
        const string VerAplic = "SefazStub_1.0";
        const string UFs = "RO11AC12AM13RR14PA15AP16TO17MA21PI22CE23RN24PB25PE26AL27SE28BA29MG31ES32RJ33SP35PR41SC42RS43MS50MT51GO52DF53";

        static XmlDocument dados;   // the records: <sefazStub seq=> lote*, nfe*, inut*, infCad*
        static string arquivoDados;
        static XmlDocument r;       // document of the answer being built

        static void Main(string[] args)
        {
            int porta = args.Length > 0 ? int.Parse(args[0]) : 18080;
            arquivoDados = Path.GetFullPath(args.Length > 1 ? args[1] : "sefazstub-data.xml");
            dados = new XmlDocument();
            if (File.Exists(arquivoDados)) dados.Load(arquivoDados);
            else dados.LoadXml("<sefazStub seq=\"0\"/>");

            HttpListener listener = new HttpListener();
            // Serves plain HTTP on the loopback address only and never asks for a client
            // certificate, whereas the real services require TLS with the issuer's certificate.
            // Production and homologation also share this one address here and are told apart only
            // by tpAmb, while the real services have separate addresses for each.
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            Console.WriteLine("SefazStub listening on http://127.0.0.1:" + porta + "/ data " + arquivoDados);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Atender(ctx); }
                catch (Exception ex) { Console.WriteLine(Agora() + " error " + ex.Message); }
                finally { ctx.Response.Close(); }
            }
        }

        #region SOAP
        static void Atender(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            if (req.HttpMethod != "POST")
            {
                Responder(ctx, 200, "text/plain; charset=utf-8", "SefazStub: stand-in for the SEFAZ NF-e web services\n");
                return;
            }
            string corpo;
            using (StreamReader sr = new StreamReader(req.InputStream, Encoding.UTF8)) corpo = sr.ReadToEnd();
            string tipo = req.ContentType ?? "";
            int i = tipo.IndexOf("action=", StringComparison.OrdinalIgnoreCase);
            string acao = i >= 0 ? tipo.Substring(i + 7).Split(';')[0].Trim('"', ' ') : (req.Headers["SOAPAction"] ?? "").Trim('"');
            string linha = Agora() + " POST " + req.Url.AbsolutePath + " action=" + acao;
            try
            {
                XmlDocument env = new XmlDocument();
                env.PreserveWhitespace = true;
                env.LoadXml(corpo);
                XmlElement body = Filho(env.DocumentElement, "Body", null);
                XmlElement dadosMsg = Filho(body, "nfeDadosMsg", null);
                if (dadosMsg == null) throw new Exception("soap Body without nfeDadosMsg");
                XmlElement msg = Filho(dadosMsg, null, null);
                if (msg == null && dadosMsg.InnerText.Trim().StartsWith("<"))
                {
                    XmlDocument interno = new XmlDocument();
                    interno.PreserveWhitespace = true;
                    interno.LoadXml(dadosMsg.InnerText.Trim());
                    msg = interno.DocumentElement;
                }
                if (msg == null || msg.NamespaceURI != NS) throw new Exception("nfeDadosMsg without a message in " + NS);
                XmlElement cabec = Filho(Filho(env.DocumentElement, "Header", null), "nfeCabecMsg", null);

                r = new XmlDocument();
                XmlElement ret;
                switch (msg.LocalName)
                {
                    case "enviNFe": ret = EnviNFe(msg); break;
                    case "consReciNFe": ret = ConsReciNFe(msg); break;
                    case "consSitNFe": ret = ConsSitNFe(msg); break;
                    case "envEvento": ret = EnvEvento(msg); break;
                    case "inutNFe": ret = InutNFe(msg); break;
                    case "consStatServ": ret = ConsStatServ(msg); break;
                    case "ConsCad": ret = ConsCad(msg); break;
                    default: throw new Exception("unknown message " + msg.LocalName);
                }

                string wsdl = dadosMsg.NamespaceURI;
                StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SOAP + "\">");
                if (cabec != null)
                    sb.Append("<soap:Header><nfeCabecMsg xmlns=\"" + wsdl + "\"><cUF>" + Escapar(Txt(cabec, "cUF", cabec.NamespaceURI)) + "</cUF><versaoDados>"
                        + Escapar(Txt(cabec, "versaoDados", cabec.NamespaceURI)) + "</versaoDados></nfeCabecMsg></soap:Header>");
                sb.Append("<soap:Body><nfeResultMsg xmlns=\"" + wsdl + "\">" + ret.OuterXml + "</nfeResultMsg></soap:Body></soap:Envelope>");
                Responder(ctx, 200, "application/soap+xml; charset=utf-8", sb.ToString());

                List<string> stats = new List<string>();
                foreach (XmlNode n in ret.GetElementsByTagName("cStat", NS)) stats.Add(n.InnerText);
                XmlNodeList motivos = ret.GetElementsByTagName("xMotivo", NS);
                Console.WriteLine(linha + " " + msg.LocalName + " " + msg.GetAttribute("versao") + (cabec != null ? " +nfeCabecMsg" : "")
                    + " -> cStat " + string.Join("/", stats) + " " + motivos[motivos.Count - 1].InnerText);
            }
            catch (Exception ex)
            {
                Responder(ctx, 500, "application/soap+xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\""
                    + SOAP + "\"><soap:Body><soap:Fault><soap:Code><soap:Value>soap:Sender</soap:Value></soap:Code><soap:Reason><soap:Text xml:lang=\"en\">"
                    + Escapar(ex.Message) + "</soap:Text></soap:Reason></soap:Fault></soap:Body></soap:Envelope>");
                Console.WriteLine(linha + " -> fault: " + ex.Message);
            }
        }

        static void Responder(HttpListenerContext ctx, int status, string tipo, string texto)
        {
            byte[] b = Encoding.UTF8.GetBytes(texto);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = tipo;
            ctx.Response.ContentLength64 = b.Length;
            ctx.Response.OutputStream.Write(b, 0, b.Length);
        }

        static string Escapar(string s) { return System.Security.SecurityElement.Escape(s); }
        #endregion

        #region Services
        // enviNFe: every NF-e is checked at once; the receipt holds their protNFe for consReciNFe.
        static XmlElement EnviNFe(XmlElement msg)
        {
            string versao = msg.GetAttribute("versao");
            List<XmlElement> nfes = Filhos(msg, "NFe");
            string tpAmb = nfes.Count > 0 ? Txt(nfes[0], "infNFe/ide/tpAmb") : "2";
            string cUF = nfes.Count > 0 ? Txt(nfes[0], "infNFe/ide/cUF") : "35";
            string dh = Agora();
            XmlElement ret = Novo("retEnviNFe", versao);
            Add(ret, "tpAmb", tpAmb); Add(ret, "verAplic", VerAplic);
            if (nfes.Count == 0 || nfes.Count > 50)
            {
                Add(ret, "cStat", "225"); Add(ret, "xMotivo", "Rejeicao: Falha no Schema XML do lote de NFe");
                Add(ret, "cUF", cUF); Add(ret, "dhRecbto", dh);
                return ret;
            }
            List<XmlElement> prots = new List<XmlElement>();
            foreach (XmlElement nfe in nfes) prots.Add(AutorizarNFe(nfe, versao, tpAmb, dh));
            // This stub gives a synchronous answer for a batch of any size. The real services
            // reject indSinc=1 with more than one NF-e, with cStat 452.
            if (Txt(msg, "indSinc") == "1")
            {
                Add(ret, "cStat", "104"); Add(ret, "xMotivo", "Lote processado"); Add(ret, "cUF", cUF); Add(ret, "dhRecbto", dh);
                foreach (XmlElement p in prots) ret.AppendChild(p);
            }
            else
            {
                string nRec = NovoNumero(cUF);
                XmlElement lote = Registro("lote");
                lote.SetAttribute("nRec", nRec); lote.SetAttribute("tpAmb", tpAmb); lote.SetAttribute("cUF", cUF);
                foreach (XmlElement p in prots) lote.AppendChild(dados.ImportNode(p, true));
                Add(ret, "cStat", "103"); Add(ret, "xMotivo", "Lote recebido com sucesso"); Add(ret, "cUF", cUF); Add(ret, "dhRecbto", dh);
                XmlElement infRec = Grupo(ret, "infRec");
                Add(infRec, "nRec", nRec); Add(infRec, "tMed", "1");
            }
            Gravar();
            return ret;
        }

        static XmlElement AutorizarNFe(XmlElement nfe, string versao, string tpAmbLote, string dh)
        {
            XmlElement inf = Filho(nfe, "infNFe", NS);
            string id = inf == null ? "" : inf.GetAttribute("Id");
            string chave = id.StartsWith("NFe") ? id.Substring(3) : id;
            string digVal = null, nProt = null, cStat, xMotivo;
            XmlElement sig = Filho(nfe, "Signature", DSIG);
            if (sig != null) digVal = Txt(sig, "SignedInfo/Reference/DigestValue", DSIG);
            string ide = "infNFe/ide/";
            string doc = Txt(nfe, "infNFe/emit/CNPJ") ?? Txt(nfe, "infNFe/emit/CPF") ?? "";
            string dEmi = Txt(nfe, ide + "dhEmi") ?? Txt(nfe, ide + "dEmi") ?? "";
            string montada = Txt(nfe, ide + "cUF") + (dEmi.Length >= 7 ? dEmi.Substring(2, 2) + dEmi.Substring(5, 2) : "") + doc.PadLeft(14, '0')
                + Txt(nfe, ide + "mod") + (Txt(nfe, ide + "serie") ?? "").PadLeft(3, '0') + (Txt(nfe, ide + "nNF") ?? "").PadLeft(9, '0')
                + Txt(nfe, ide + "tpEmis") + (Txt(nfe, ide + "cNF") ?? "").PadLeft(8, '0') + Txt(nfe, ide + "cDV");
            XmlElement registro = Busca("nfe", "chNFe", chave);
            // Only the key, signature, environment, duplicates and disabled numbers are checked.
            // The real authorization also validates the schema, the issuer's registration and the
            // tax and total fields, so NF-e they would reject can be authorized here. No
            // denied-use status (110, 301, 302) is ever produced: the result is either 100 or a
            // rejection.
            if (inf == null || !id.StartsWith("NFe") || !Chave44(chave)) { cStat = "502"; xMotivo = "Rejeicao: Erro na Chave de Acesso - Campo Id nao corresponde a concatenacao dos campos correspondentes"; }
            else if (!AssinaturaValida(nfe, inf)) { cStat = "297"; xMotivo = "Rejeicao: Assinatura difere do calculado"; }
            else if (Txt(nfe, ide + "tpAmb") != tpAmbLote) { cStat = "252"; xMotivo = "Rejeicao: Ambiente informado diverge do Ambiente de recebimento"; }
            else if (montada != chave) { cStat = "502"; xMotivo = "Rejeicao: Erro na Chave de Acesso - Campo Id nao corresponde a concatenacao dos campos correspondentes"; }
            else if (Dv(chave.Substring(0, 43)) != chave[43] - '0') { cStat = "236"; xMotivo = "Rejeicao: Chave de Acesso com digito verificador invalido"; }
            else if (registro != null)
            {
                cStat = "204";
                xMotivo = "Rejeicao: Duplicidade de NF-e [nProt:" + registro.GetAttribute("nProt") + "][dhAut:" + registro.GetAttribute("dhRecbto") + "]";
            }
            else if (Inutilizada(chave, tpAmbLote)) { cStat = "206"; xMotivo = "Rejeicao: NF-e ja esta inutilizada na Base de dados da SEFAZ"; }
            else { cStat = "100"; xMotivo = "Autorizado o uso da NF-e"; nProt = NovoNumero(chave.Substring(0, 2)); }

            XmlElement prot = Novo("protNFe", versao);
            XmlElement ip = Grupo(prot, "infProt");
            if (nProt != null) ip.SetAttribute("Id", "ID" + nProt);
            Add(ip, "tpAmb", tpAmbLote); Add(ip, "verAplic", VerAplic); Add(ip, "chNFe", chave); Add(ip, "dhRecbto", dh);
            Add(ip, "nProt", nProt); Add(ip, "digVal", digVal); Add(ip, "cStat", cStat); Add(ip, "xMotivo", xMotivo);
            if (nProt != null)
            {
                XmlElement n = Registro("nfe");
                n.SetAttribute("chNFe", chave); n.SetAttribute("tpAmb", tpAmbLote); n.SetAttribute("cStat", "100");
                n.SetAttribute("nProt", nProt); n.SetAttribute("dhRecbto", dh);
                n.AppendChild(dados.ImportNode(prot, true));
                Contribuinte(Filho(Filho(nfe, "infNFe", NS), "emit", NS), "enderEmit", "1");
                Contribuinte(Filho(Filho(nfe, "infNFe", NS), "dest", NS), "enderDest", "0");
            }
            return prot;
        }

        static XmlElement ConsReciNFe(XmlElement msg)
        {
            string nRec = Txt(msg, "nRec") ?? "", tpAmb = Txt(msg, "tpAmb");
            XmlElement lote = Busca("lote", "nRec", nRec);
            XmlElement ret = Novo("retConsReciNFe", msg.GetAttribute("versao"));
            Add(ret, "tpAmb", tpAmb); Add(ret, "verAplic", VerAplic); Add(ret, "nRec", nRec);
            // There is no 105 "in processing" answer, because a batch is stored already processed.
            // A receipt is therefore complete on its first query, unlike the real services.
            if (lote == null) { Add(ret, "cStat", "106"); Add(ret, "xMotivo", "Lote nao localizado"); }
            else if (lote.GetAttribute("tpAmb") != tpAmb) { Add(ret, "cStat", "252"); Add(ret, "xMotivo", "Rejeicao: Ambiente informado diverge do Ambiente de recebimento"); }
            else { Add(ret, "cStat", "104"); Add(ret, "xMotivo", "Lote processado"); }
            Add(ret, "cUF", lote != null ? lote.GetAttribute("cUF") : nRec.Length >= 2 ? nRec.Substring(0, 2) : "35");
            Add(ret, "dhRecbto", Agora());
            if (Txt(ret, "cStat") == "104")
                foreach (XmlElement p in Filhos(lote, "protNFe")) ret.AppendChild(r.ImportNode(p, true));
            return ret;
        }

        static XmlElement ConsSitNFe(XmlElement msg)
        {
            string chave = Txt(msg, "chNFe") ?? "", tpAmb = Txt(msg, "tpAmb");
            XmlElement n = Busca("nfe", "chNFe", chave);
            XmlElement ret = Novo("retConsSitNFe", msg.GetAttribute("versao"));
            Add(ret, "tpAmb", tpAmb); Add(ret, "verAplic", VerAplic);
            if (!Chave44(chave) || Dv(chave.Substring(0, 43)) != chave[43] - '0') { Add(ret, "cStat", "236"); Add(ret, "xMotivo", "Rejeicao: Chave de Acesso com digito verificador invalido"); }
            else if (n == null) { Add(ret, "cStat", "217"); Add(ret, "xMotivo", "Rejeicao: NF-e nao consta na base de dados da SEFAZ"); }
            else if (n.GetAttribute("tpAmb") != tpAmb) { Add(ret, "cStat", "252"); Add(ret, "xMotivo", "Rejeicao: Ambiente informado diverge do Ambiente de recebimento"); }
            else if (n.GetAttribute("cStat") == "101") { Add(ret, "cStat", "101"); Add(ret, "xMotivo", "Cancelamento de NF-e homologado"); }
            else { Add(ret, "cStat", "100"); Add(ret, "xMotivo", "Autorizado o uso da NF-e"); }
            Add(ret, "cUF", chave.Length >= 2 ? chave.Substring(0, 2) : "35"); Add(ret, "dhRecbto", Agora()); Add(ret, "chNFe", chave);
            string cStat = Txt(ret, "cStat");
            if (cStat == "100" || cStat == "101")
            {
                ret.AppendChild(r.ImportNode(Filho(n, "protNFe", NS), true));
                foreach (XmlElement p in Filhos(n, "procEventoNFe")) ret.AppendChild(r.ImportNode(p, true));
            }
            return ret;
        }

        static XmlElement EnvEvento(XmlElement msg)
        {
            string versao = msg.GetAttribute("versao");
            List<XmlElement> eventos = Filhos(msg, "evento");
            XmlElement ret = Novo("retEnvEvento", versao);
            Add(ret, "idLote", Txt(msg, "idLote"));
            Add(ret, "tpAmb", eventos.Count > 0 ? Txt(eventos[0], "infEvento/tpAmb") : "2"); Add(ret, "verAplic", VerAplic);
            Add(ret, "cOrgao", eventos.Count > 0 ? Txt(eventos[0], "infEvento/cOrgao") : "91");
            if (eventos.Count == 0 || eventos.Count > 20) { Add(ret, "cStat", "215"); Add(ret, "xMotivo", "Rejeicao: Falha no schema XML"); return ret; }
            Add(ret, "cStat", "128"); Add(ret, "xMotivo", "Lote de Evento Processado");
            foreach (XmlElement ev in eventos) ret.AppendChild(Evento(ev, versao));
            Gravar();
            return ret;
        }

        static XmlElement Evento(XmlElement ev, string versao)
        {
            XmlElement inf = Filho(ev, "infEvento", NS);
            string tpAmb = Txt(inf, "tpAmb"), chave = Txt(inf, "chNFe") ?? "", tpEvento = Txt(inf, "tpEvento") ?? "";
            string nSeq = Txt(inf, "nSeqEvento") ?? "", autor = Txt(inf, "CNPJ") ?? Txt(inf, "CPF") ?? "";
            XmlElement n = Busca("nfe", "chNFe", chave);
            string cStat, xMotivo, nProt = null, dh = Agora();
            bool duplicado = false;
            if (n != null)
                foreach (XmlElement p in Filhos(n, "procEventoNFe"))
                    duplicado |= Txt(p, "evento/infEvento/tpEvento") == tpEvento && Txt(p, "evento/infEvento/nSeqEvento") == nSeq;
            // Only cancellation (110111) and CC-e (110110) are registered. Other event types the
            // real services accept, such as the recipient's manifestation events, get 491 here.
            // The cancellation deadline after authorization is not checked either, so a
            // cancellation of any age is accepted where the real services answer 501.
            if (!AssinaturaValida(ev, inf)) { cStat = "297"; xMotivo = "Rejeicao: Assinatura difere do calculado"; }
            else if (inf.GetAttribute("Id") != "ID" + tpEvento + chave + nSeq.PadLeft(2, '0'))
            { cStat = "572"; xMotivo = "Rejeicao: Erro Atributo ID do evento nao corresponde a concatenacao dos campos (ID + tpEvento + chNFe + nSeqEvento)"; }
            else if (tpEvento != "110111" && tpEvento != "110110") { cStat = "491"; xMotivo = "Rejeicao: O tpEvento informado invalido"; }
            else if (n == null) { cStat = "494"; xMotivo = "Rejeicao: Chave de Acesso inexistente"; }
            else if (n.GetAttribute("tpAmb") != tpAmb) { cStat = "252"; xMotivo = "Rejeicao: Ambiente informado diverge do Ambiente de recebimento"; }
            else if (chave.Substring(6, 14) != autor.PadLeft(14, '0')) { cStat = "574"; xMotivo = "Rejeicao: O autor do evento diverge do emissor da NF-e"; }
            else if (duplicado) { cStat = "573"; xMotivo = "Rejeicao: Duplicidade de Evento"; }
            else if (n.GetAttribute("cStat") != "100") { cStat = "580"; xMotivo = "Rejeicao: O evento exige uma NF-e autorizada"; }
            else if (tpEvento == "110111" && Txt(inf, "detEvento/nProt") != n.GetAttribute("nProt"))
            { cStat = "222"; xMotivo = "Rejeicao: Protocolo de Autorizacao de Uso difere do cadastrado"; }
            else { cStat = "135"; xMotivo = "Evento registrado e vinculado a NF-e"; nProt = NovoNumero(chave.Substring(0, 2)); }

            XmlElement ret = Novo("retEvento", versao);
            XmlElement ri = Grupo(ret, "infEvento");
            if (nProt != null) ri.SetAttribute("Id", "ID" + nProt);
            Add(ri, "tpAmb", tpAmb); Add(ri, "verAplic", VerAplic); Add(ri, "cOrgao", Txt(inf, "cOrgao"));
            Add(ri, "cStat", cStat); Add(ri, "xMotivo", xMotivo); Add(ri, "chNFe", chave); Add(ri, "tpEvento", tpEvento);
            if (nProt != null) Add(ri, "xEvento", tpEvento == "110111" ? "Cancelamento registrado" : "Carta de Correcao registrada");
            Add(ri, "nSeqEvento", nSeq); Add(ri, "dhRegEvento", dh); Add(ri, "nProt", nProt);
            if (nProt != null)
            {
                XmlElement proc = dados.CreateElement("procEventoNFe", NS);
                proc.SetAttribute("versao", versao);
                proc.AppendChild(dados.ImportNode(ev, true));
                proc.AppendChild(dados.ImportNode(ret, true));
                n.AppendChild(proc);
                if (tpEvento == "110111") n.SetAttribute("cStat", "101");
            }
            return ret;
        }

        static XmlElement InutNFe(XmlElement msg)
        {
            XmlElement inf = Filho(msg, "infInut", NS);
            string tpAmb = Txt(inf, "tpAmb"), cUF = Txt(inf, "cUF"), cnpj = Txt(inf, "CNPJ"), mod = Txt(inf, "mod");
            int serie = Num(Txt(inf, "serie")), ini = Num(Txt(inf, "nNFIni")), fim = Num(Txt(inf, "nNFFin"));
            string cStat, xMotivo, nProt = null, dh = Agora();
            XmlElement igual = null, sobreposta = null;
            foreach (XmlElement i in Filhos(dados.DocumentElement, "inut"))
                if (i.GetAttribute("tpAmb") == tpAmb && i.GetAttribute("CNPJ") == cnpj && i.GetAttribute("mod") == mod && Num(i.GetAttribute("serie")) == serie)
                {
                    if (Num(i.GetAttribute("nNFIni")) == ini && Num(i.GetAttribute("nNFFin")) == fim) igual = i;
                    else if (Num(i.GetAttribute("nNFIni")) <= fim && Num(i.GetAttribute("nNFFin")) >= ini) sobreposta = i;
                }
            bool usado = false;
            foreach (XmlElement n in Filhos(dados.DocumentElement, "nfe"))
            {
                string c = n.GetAttribute("chNFe");
                usado |= n.GetAttribute("tpAmb") == tpAmb && c.Substring(6, 14) == cnpj && c.Substring(20, 2) == mod
                    && Num(c.Substring(22, 3)) == serie && Num(c.Substring(25, 9)) >= ini && Num(c.Substring(25, 9)) <= fim;
            }
            if (!AssinaturaValida(msg, inf)) { cStat = "297"; xMotivo = "Rejeicao: Assinatura difere do calculado"; }
            else if (ini > fim) { cStat = "224"; xMotivo = "Rejeicao: A faixa inicial e maior que a faixa final"; }
            else if (igual != null)
            {
                cStat = "563";
                xMotivo = "Rejeicao: Ja existe pedido de Inutilizacao com a mesma faixa de inutilizacao [nProt:" + igual.GetAttribute("nProt")
                    + "][dhRecbto:" + igual.GetAttribute("dhRecbto") + "]";
            }
            else if (sobreposta != null) { cStat = "256"; xMotivo = "Rejeicao: Uma NF-e da faixa ja esta inutilizada na Base de dados da SEFAZ"; }
            else if (usado) { cStat = "241"; xMotivo = "Rejeicao: Um numero da faixa ja foi utilizado"; }
            else { cStat = "102"; xMotivo = "Inutilizacao de numero homologado"; nProt = NovoNumero(cUF); }

            XmlElement ret = Novo("retInutNFe", msg.GetAttribute("versao"));
            XmlElement ri = Grupo(ret, "infInut");
            if (nProt != null) ri.SetAttribute("Id", "ID" + nProt);
            Add(ri, "tpAmb", tpAmb); Add(ri, "verAplic", VerAplic); Add(ri, "cStat", cStat); Add(ri, "xMotivo", xMotivo); Add(ri, "cUF", cUF);
            if (nProt != null)
            {
                foreach (string c in new[] { "ano", "CNPJ", "mod", "serie", "nNFIni", "nNFFin" }) Add(ri, c, Txt(inf, c));
                XmlElement i = Registro("inut");
                foreach (string c in new[] { "tpAmb", "cUF", "ano", "CNPJ", "mod", "serie", "nNFIni", "nNFFin" }) i.SetAttribute(c, Txt(inf, c));
                i.SetAttribute("Id", inf.GetAttribute("Id")); i.SetAttribute("nProt", nProt); i.SetAttribute("dhRecbto", dh);
                Gravar();
            }
            Add(ri, "dhRecbto", dh); Add(ri, "nProt", nProt);
            return ret;
        }

        static XmlElement ConsStatServ(XmlElement msg)
        {
            XmlElement ret = Novo("retConsStatServ", msg.GetAttribute("versao"));
            // The status is fixed at 107 here. The real services can also answer 108 or 109 when
            // the service is stopped.
            Add(ret, "tpAmb", Txt(msg, "tpAmb")); Add(ret, "verAplic", VerAplic); Add(ret, "cStat", "107"); Add(ret, "xMotivo", "Servico em Operacao");
            Add(ret, "cUF", Txt(msg, "cUF")); Add(ret, "dhRecbto", Agora()); Add(ret, "tMed", "1");
            return ret;
        }

        // ConsCad: the registry holds the issuers and recipients (with IE) of the NF-e it authorized.
        static XmlElement ConsCad(XmlElement msg)
        {
            XmlElement cons = Filho(msg, "infCons", NS);
            string uf = Txt(cons, "UF") ?? "";
            string campo = Txt(cons, "CNPJ") != null ? "CNPJ" : Txt(cons, "CPF") != null ? "CPF" : "IE";
            string valor = Txt(cons, campo);
            List<XmlElement> achados = new List<XmlElement>();
            foreach (XmlElement c in Filhos(dados.DocumentElement, "infCad"))
                if (Txt(c, "UF") == uf && Txt(c, campo) == valor) achados.Add(c);
            XmlElement ret = Novo("retConsCad", msg.GetAttribute("versao"));
            XmlElement ri = Grupo(ret, "infCons");
            Add(ri, "verAplic", VerAplic);
            if (achados.Count == 1) { Add(ri, "cStat", "111"); Add(ri, "xMotivo", "Consulta cadastro com uma ocorrencia"); }
            else if (achados.Count > 1) { Add(ri, "cStat", "112"); Add(ri, "xMotivo", "Consulta cadastro com mais de uma ocorrencia"); }
            else
            {
                Add(ri, "cStat", campo == "CNPJ" ? "259" : campo == "CPF" ? "264" : "261");
                Add(ri, "xMotivo", "Rejeicao: " + campo + " da consulta nao cadastrado como contribuinte na UF");
            }
            Add(ri, "UF", uf); Add(ri, campo, valor); Add(ri, "dhCons", Agora());
            int p = UFs.IndexOf(uf);
            Add(ri, "cUF", p >= 0 && uf.Length == 2 ? UFs.Substring(p + 2, 2) : "");
            foreach (XmlElement c in achados) ri.AppendChild(r.ImportNode(c, true));
            return ret;
        }

        // Records the emit/dest of an authorized NF-e as an infCad (the layout of retConsCad).
        static void Contribuinte(XmlElement pessoa, string ender, string indCredNFe)
        {
            string ie = Txt(pessoa, "IE"), doc = Txt(pessoa, "CNPJ") != null ? "CNPJ" : "CPF", uf = Txt(pessoa, ender + "/UF");
            if (string.IsNullOrEmpty(ie) || Txt(pessoa, doc) == null || uf == null) return;
            foreach (XmlElement c in Filhos(dados.DocumentElement, "infCad"))
                if (Txt(c, "UF") == uf && Txt(c, doc) == Txt(pessoa, doc) && Txt(c, "IE") == ie) dados.DocumentElement.RemoveChild(c);
            XmlElement cad = dados.CreateElement("infCad", NS);
            dados.DocumentElement.AppendChild(cad);
            Add(cad, "IE", ie); Add(cad, doc, Txt(pessoa, doc)); Add(cad, "UF", uf); Add(cad, "cSit", "1");
            Add(cad, "indCredNFe", indCredNFe); Add(cad, "indCredCTe", "4"); Add(cad, "xNome", Txt(pessoa, "xNome")); Add(cad, "xFant", Txt(pessoa, "xFant"));
            Add(cad, "CNAE", Txt(pessoa, "CNAE"));
            XmlElement e = Grupo(cad, "ender");
            foreach (string c in new[] { "xLgr", "nro", "xCpl", "xBairro", "cMun", "xMun", "CEP" }) Add(e, c, Txt(pessoa, ender + "/" + c));
        }
        #endregion

        #region Checks
        // Enveloped XML-DSig over the element with the given Id, checked with the certificate in KeyInfo.
        static bool AssinaturaValida(XmlElement documento, XmlElement assinado)
        {
            try
            {
                if (assinado == null || Filho(documento, "Signature", DSIG) == null) return false;
                XmlDocument d = new XmlDocument();
                d.PreserveWhitespace = true;
                d.LoadXml(documento.OuterXml);
                SignedXml sx = new SignedXml(d);
                sx.LoadXml(Filho(d.DocumentElement, "Signature", DSIG));
                // Only the signature value and its single reference are verified here. The KeyInfo
                // certificate is not checked for chain, expiry or revocation, as the real services
                // do.
                if (sx.SignedInfo.References.Count != 1 || ((Reference)sx.SignedInfo.References[0]).Uri != "#" + assinado.GetAttribute("Id")) return false;
                foreach (KeyInfoClause k in sx.KeyInfo)
                    if (k is KeyInfoX509Data && ((KeyInfoX509Data)k).Certificates != null && ((KeyInfoX509Data)k).Certificates.Count > 0)
                        return sx.CheckSignature(((X509Certificate2)((KeyInfoX509Data)k).Certificates[0]).PublicKey.Key);
                return false;
            }
            catch (Exception) { return false; }
        }

        static bool Chave44(string chave)
        {
            if (chave.Length != 44) return false;
            foreach (char c in chave) if (c < '0' || c > '9') return false;
            return true;
        }

        // Modulo 11 with weights 2..9 from the right; remainders 0 and 1 give 0.
        static int Dv(string s)
        {
            int soma = 0, peso = 2;
            for (int i = s.Length - 1; i >= 0; i--) { soma += (s[i] - '0') * peso; peso = peso == 9 ? 2 : peso + 1; }
            int dv = 11 - soma % 11;
            return dv >= 10 ? 0 : dv;
        }

        static bool Inutilizada(string chave, string tpAmb)
        {
            foreach (XmlElement i in Filhos(dados.DocumentElement, "inut"))
                if (i.GetAttribute("tpAmb") == tpAmb && i.GetAttribute("CNPJ") == chave.Substring(6, 14) && i.GetAttribute("mod") == chave.Substring(20, 2)
                    && Num(i.GetAttribute("serie")) == Num(chave.Substring(22, 3)) && Num(i.GetAttribute("nNFIni")) <= Num(chave.Substring(25, 9))
                    && Num(i.GetAttribute("nNFFin")) >= Num(chave.Substring(25, 9))) return true;
            return false;
        }
        #endregion

        #region Records and XML helpers
        // Receipt and protocol numbers: cUF + yy + 11-digit sequence (one for both) kept in the data file.
        static string NovoNumero(string cUF)
        {
            long n = long.Parse(dados.DocumentElement.GetAttribute("seq")) + 1;
            dados.DocumentElement.SetAttribute("seq", n.ToString());
            return (cUF ?? "").PadLeft(2, '0') + DateTime.Now.ToString("yy") + n.ToString("D11");
        }

        static XmlElement Registro(string nome)
        {
            return (XmlElement)dados.DocumentElement.AppendChild(dados.CreateElement(nome));
        }

        static XmlElement Busca(string nome, string atributo, string valor)
        {
            foreach (XmlElement e in Filhos(dados.DocumentElement, nome)) if (e.GetAttribute(atributo) == valor) return e;
            return null;
        }

        static void Gravar()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(arquivoDados));
            dados.Save(arquivoDados + ".tmp");
            if (File.Exists(arquivoDados)) File.Delete(arquivoDados);
            File.Move(arquivoDados + ".tmp", arquivoDados);
        }

        static string Agora()
        {
            return DateTime.Now.ToString("yyyy-MM-dd'T'HH':'mm':'sszzz", CultureInfo.InvariantCulture);
        }

        static int Num(string s)
        {
            int n;
            return int.TryParse(s, out n) ? n : -1;
        }

        static XmlElement Novo(string nome, string versao)
        {
            XmlElement e = r.CreateElement(nome, NS);
            e.SetAttribute("versao", versao);
            return e;
        }

        static XmlElement Add(XmlElement pai, string nome, string valor)
        {
            if (valor == null) return null;
            XmlElement e = Grupo(pai, nome);
            e.InnerText = valor;
            return e;
        }

        static XmlElement Grupo(XmlElement pai, string nome)
        {
            return (XmlElement)pai.AppendChild(pai.OwnerDocument.CreateElement(nome, NS));
        }

        // First child element with that local name (null: any) and namespace (null: any).
        static XmlElement Filho(XmlNode pai, string nome, string ns)
        {
            if (pai == null) return null;
            foreach (XmlNode n in pai.ChildNodes)
                if (n is XmlElement && (nome == null || n.LocalName == nome) && (ns == null || n.NamespaceURI == ns)) return (XmlElement)n;
            return null;
        }

        static List<XmlElement> Filhos(XmlNode pai, string nome)
        {
            List<XmlElement> l = new List<XmlElement>();
            foreach (XmlNode n in pai.ChildNodes) if (n is XmlElement && n.LocalName == nome) l.Add((XmlElement)n);
            return l;
        }

        // Text of a path of child elements ("infNFe/ide/cUF") in the NF-e namespace; null when absent.
        static string Txt(XmlNode pai, string caminho, string ns = NS)
        {
            XmlNode n = pai;
            foreach (string parte in caminho.Split('/')) n = Filho(n, parte, ns);
            return n == null ? null : n.InnerText;
        }
        #endregion
    }
}
