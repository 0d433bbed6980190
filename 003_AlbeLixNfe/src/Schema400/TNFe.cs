/*
 * Models the NFe note document for XmlSerializer. The NFe root holds infNFe plus an xmldsig
 * Signature, and infNFe nests the ide, emit, dest, per-item det, total, transp, cobr, pag and
 * infAdic groups. Each det item holds prod and an imposto group whose ICMS, IPI, PIS and COFINS
 * parts are polymorphic: the concrete class placed in an object field picks the element name.
 * Where several names share the string type, a paired ItemElementName or ItemsElementName value
 * picks the name instead and must be set together with the value. Amounts, quantities and dates
 * are strings written as given, so their formatting and any totals are the caller's to keep
 * consistent.
 */
using System;
using System.Xml.Serialization;

namespace AlbeLix.Nfe.Schema400
{
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("NFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TNFe
    {
        public TNFeInfNFe infNFe;
        /// <summary>
        /// Overrides the namespace so Signature sits in the xmldsig namespace inside NFe; a null
        /// value is left out, so an unsigned note still serializes.
        /// </summary>
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature;
    }

    /// <summary>
    /// Child elements are written in field declaration order, so reordering the fields here
    /// reorders the XML.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFe
    {
        public TNFeInfNFeIde ide;
        public TNFeInfNFeEmit emit;
        public TNFeInfNFeDest dest;
        /// <summary>
        /// One det element per array entry, placed directly under infNFe between dest and total; a
        /// null array writes none.
        /// </summary>
        [XmlElement("det")]
        public TNFeInfNFeDet[] det;
        public TNFeInfNFeTotal total;
        public TNFeInfNFeTransp transp;
        public TNFeInfNFeCobr cobr;
        public TNFeInfNFePag pag;
        public TNFeInfNFeInfAdic infAdic;
        [XmlAttribute]
        public string versao;
        /// <summary>
        /// Written as an attribute on infNFe rather than as a child element, like versao.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public string Id;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIde
    {
        /// <summary>
        /// cUF, mod, tpNF and the other typed fields take their values from their own types, while
        /// cNF, serie, nNF and cDV are free strings with no length or digit checks here.
        /// </summary>
        public TCodUfIBGE cUF;
        public string cNF;
        public string natOp;
        public TMod mod;
        public string serie;
        public string nNF;
        /// <summary>
        /// Timestamps are plain strings written exactly as stored; nothing here formats or parses
        /// them.
        /// </summary>
        public string dhEmi;
        public string dhSaiEnt;
        public TNFeInfNFeIdeTpNF tpNF;
        public TNFeInfNFeIdeIdDest idDest;
        public string cMunFG;
        public TNFeInfNFeIdeTpImp tpImp;
        public TNFeInfNFeIdeTpEmis tpEmis;
        public string cDV;
        public TAmb tpAmb;
        public TFinNFe finNFe;
        public TNFeInfNFeIdeIndFinal indFinal;
        public TNFeInfNFeIdeIndPres indPres;
        public TProcEmi procEmi;
        public string verProc;
        /// <summary>
        /// NFref entries follow verProc as repeated elements; a null array writes no references.
        /// </summary>
        [XmlElement("NFref")]
        public TNFeInfNFeIdeNFref[] NFref;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFref
    {
        /// <summary>
        /// All three choices are strings, so the type cannot tell them apart, and ItemElementName
        /// picks refNFe, refCTe or refECF; for example Item = "abc" with ItemElementName naming
        /// refCTe writes a refCTe element with text abc, and reading sets the selector from the
        /// element found.
        /// </summary>
        [XmlElement("refNFe", typeof(string)), XmlElement("refCTe", typeof(string)), XmlElement("refECF", typeof(string)), XmlChoiceIdentifier("ItemElementName")]
        public object Item;
        /// <summary>
        /// XmlIgnore keeps the selector from being written as an element of its own; it only steers
        /// how Item is named.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType1 ItemElementName;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeEmit
    {
        /// <summary>
        /// CNPJ and CPF are both strings, so ItemElementName must be set along with Item to choose
        /// which one emit writes.
        /// </summary>
        [XmlElement("CNPJ", typeof(string)), XmlElement("CPF", typeof(string)), XmlChoiceIdentifier("ItemElementName")]
        public string Item;
        [XmlIgnore]
        public ItemChoiceType2 ItemElementName;
        public string xNome;
        public string xFant;
        /// <summary>
        /// Uses TEnderEmi, whose UF, cPais and xPais are typed, unlike TEndereco used by dest,
        /// where cPais and xPais are free strings.
        /// </summary>
        public TEnderEmi enderEmit;
        public string IE;
        public TNFeInfNFeEmitCRT CRT;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEnderEmi
    {
        public string xLgr;
        public string nro;
        public string xCpl;
        public string xBairro;
        public string cMun;
        public string xMun;
        public TUfEmi UF;
        public string CEP;
        public TEnderEmiCPais cPais;
        public TEnderEmiXPais xPais;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDest
    {
        /// <summary>
        /// The same selector pattern with three names, CNPJ, CPF or idEstrangeiro, chosen by
        /// ItemElementName.
        /// </summary>
        [XmlElement("CNPJ", typeof(string)), XmlElement("CPF", typeof(string)), XmlElement("idEstrangeiro", typeof(string)), XmlChoiceIdentifier("ItemElementName")]
        public string Item;
        [XmlIgnore]
        public ItemChoiceType3 ItemElementName;
        public string xNome;
        public TEndereco enderDest;
        public TNFeInfNFeDestIndIEDest indIEDest;
        public string IE;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEndereco
    {
        public string xLgr;
        public string nro;
        public string xCpl;
        public string xBairro;
        public string cMun;
        public string xMun;
        public TUf UF;
        public string CEP;
        public string cPais;
        public string xPais;
    }

    /// <summary>
    /// One item of the note; nItem is an attribute on det, held as a string with no numbering check
    /// here.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDet
    {
        public TNFeInfNFeDetProd prod;
        public TNFeInfNFeDetImposto imposto;
        /// <summary>
        /// When impostoDevol is null the element is omitted, leaving the item with just prod and
        /// imposto.
        /// </summary>
        public TNFeInfNFeDetImpostoDevol impostoDevol;
        [XmlAttribute]
        public string nItem;
    }

    /// <summary>
    /// No arithmetic happens here: vProd is not derived from qCom and vUnCom, and each value is
    /// written as stored, including its decimal separator and number of places.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProd
    {
        public string cProd;
        public string cEAN;
        public string xProd;
        public string NCM;
        public string CEST;
        public string CFOP;
        public string uCom;
        public string qCom;
        public string vUnCom;
        public string vProd;
        public string cEANTrib;
        public string uTrib;
        public string qTrib;
        public string vUnTrib;
        public string vFrete;
        public string vSeg;
        public string vDesc;
        public string vOutro;
        public TNFeInfNFeDetProdIndTot indTot;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImposto
    {
        public string vTotTrib;
        /// <summary>
        /// Holds ICMS and IPI entries in one array; each entry's class picks its name,
        /// TNFeInfNFeDetImpostoICMS as ICMS and TIpi as IPI, and entries are written in array order
        /// after vTotTrib.
        /// </summary>
        [XmlElement("ICMS", typeof(TNFeInfNFeDetImpostoICMS)), XmlElement("IPI", typeof(TIpi))]
        public object[] Items;
        public TNFeInfNFeDetImpostoPIS PIS;
        public TNFeInfNFeDetImpostoCOFINS COFINS;
        public TNFeInfNFeDetImpostoICMSUFDest ICMSUFDest;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMS
    {
        /// <summary>
        /// Exactly one group is written, named by the runtime class of Item: eight groups keyed by
        /// a CST field (ICMS00 to ICMS90) and six keyed by CSOSN (ICMSSN101 to ICMSSN900); an
        /// object of any other class cannot be serialized.
        /// </summary>
        [XmlElement("ICMS00", typeof(TNFeInfNFeDetImpostoICMSICMS00))]
        [XmlElement("ICMS10", typeof(TNFeInfNFeDetImpostoICMSICMS10))]
        [XmlElement("ICMS20", typeof(TNFeInfNFeDetImpostoICMSICMS20))]
        [XmlElement("ICMS30", typeof(TNFeInfNFeDetImpostoICMSICMS30))]
        [XmlElement("ICMS40", typeof(TNFeInfNFeDetImpostoICMSICMS40))]
        [XmlElement("ICMS51", typeof(TNFeInfNFeDetImpostoICMSICMS51))]
        [XmlElement("ICMS60", typeof(TNFeInfNFeDetImpostoICMSICMS60))]
        [XmlElement("ICMS90", typeof(TNFeInfNFeDetImpostoICMSICMS90))]
        [XmlElement("ICMSSN101", typeof(TNFeInfNFeDetImpostoICMSICMSSN101))]
        [XmlElement("ICMSSN102", typeof(TNFeInfNFeDetImpostoICMSICMSSN102))]
        [XmlElement("ICMSSN201", typeof(TNFeInfNFeDetImpostoICMSICMSSN201))]
        [XmlElement("ICMSSN202", typeof(TNFeInfNFeDetImpostoICMSICMSSN202))]
        [XmlElement("ICMSSN500", typeof(TNFeInfNFeDetImpostoICMSICMSSN500))]
        [XmlElement("ICMSSN900", typeof(TNFeInfNFeDetImpostoICMSICMSSN900))]
        public object Item;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS00
    {
        /// <summary>
        /// The plain group: base, rate and amount, plus the pFCP and vFCP pair.
        /// </summary>
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMS00CST CST;
        public TNFeInfNFeDetImpostoICMSICMS00ModBC modBC;
        public string vBC;
        public string pICMS;
        public string vICMS;
        public string pFCP;
        public string vFCP;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS10
    {
        /// <summary>
        /// Carries its own vBC, pICMS and vICMS, followed by the modBCST group through vFCPST.
        /// </summary>
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMS10CST CST;
        public TNFeInfNFeDetImpostoICMSICMS10ModBC modBC;
        public string vBC;
        public string pICMS;
        public string vICMS;
        public TNFeInfNFeDetImpostoICMSICMS10ModBCST modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
        public string vBCFCPST;
        public string pFCPST;
        public string vFCPST;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS20
    {
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMS20CST CST;
        public TNFeInfNFeDetImpostoICMSICMS20ModBC modBC;
        /// <summary>
        /// Compared with ICMS00 it adds pRedBC before vBC and the vBCFCP field, and ends with the
        /// vICMSDeson and motDesICMS pair.
        /// </summary>
        public string pRedBC;
        public string vBC;
        public string pICMS;
        public string vICMS;
        public string vBCFCP;
        public string pFCP;
        public string vFCP;
        public string vICMSDeson;
        public TNFeInfNFeDetImpostoICMSICMS20MotDesICMS motDesICMS;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS30
    {
        /// <summary>
        /// Has no vBC, pICMS or vICMS of its own, just the modBCST group.
        /// </summary>
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMS30CST CST;
        public TNFeInfNFeDetImpostoICMSICMS30ModBCST modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
        public string vBCFCPST;
        public string pFCPST;
        public string vFCPST;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS40
    {
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMS40CST CST;
        public string vICMSDeson;
        /// <summary>
        /// Written only while motDesICMSSpecified returns true, and that getter reads vICMSDeson,
        /// so setting vICMSDeson to null drops both; because the setter discards its input,
        /// deserializing cannot change the flag, which then reflects whether vICMSDeson was read.
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS40MotDesICMS motDesICMS;
        // vICMSDeson and motDesICMS form one optional group in the layout (CST 41/50 send neither).
        [XmlIgnore]
        public bool motDesICMSSpecified { get { return vICMSDeson != null; } set { } }
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS51
    {
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMS51CST CST;
        public TNFeInfNFeDetImpostoICMSICMS51ModBC modBC;
        public string vBC;
        public string pICMS;
        /// <summary>
        /// Besides vBC and pICMS it carries vICMSOp, pDif and vICMSDif, then the vBCFCP, pFCP and
        /// vFCP trio.
        /// </summary>
        public string vICMSOp;
        public string pDif;
        public string vICMSDif;
        public string vBCFCP;
        public string pFCP;
        public string vFCP;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS60
    {
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMS60CST CST;
        /// <summary>
        /// Holds pST and the fields ending in Ret, with no modBC or base of its own.
        /// </summary>
        public string vBCSTRet;
        public string pST;
        public string vICMSSTRet;
        public string vBCFCPSTRet;
        public string pFCPSTRet;
        public string vFCPSTRet;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS90
    {
        /// <summary>
        /// The widest CST-keyed group: its own base with pRedBC, the FCP trio, the modBCST group
        /// and the vICMSDeson pair.
        /// </summary>
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMS90CST CST;
        public TNFeInfNFeDetImpostoICMSICMS90ModBC modBC;
        public string vBC;
        public string pRedBC;
        public string pICMS;
        public string vICMS;
        public string vBCFCP;
        public string pFCP;
        public string vFCP;
        public TNFeInfNFeDetImpostoICMSICMS90ModBCST modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
        public string vICMSDeson;
        public TNFeInfNFeDetImpostoICMSICMS90MotDesICMS motDesICMS;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN101
    {
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMSSN101CSOSN CSOSN;
        /// <summary>
        /// Adds just pCredSN and vCredICMSSN to orig and CSOSN.
        /// </summary>
        public string pCredSN;
        public string vCredICMSSN;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN102
    {
        /// <summary>
        /// Carries just orig and CSOSN.
        /// </summary>
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMSSN102CSOSN CSOSN;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN201
    {
        /// <summary>
        /// The same modBCST group as ICMSSN202, plus pCredSN and vCredICMSSN at the end.
        /// </summary>
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMSSN201CSOSN CSOSN;
        public TNFeInfNFeDetImpostoICMSICMSSN201ModBCST modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
        public string vBCFCPST;
        public string pFCPST;
        public string vFCPST;
        public string pCredSN;
        public string vCredICMSSN;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN202
    {
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMSSN202CSOSN CSOSN;
        public TNFeInfNFeDetImpostoICMSICMSSN202ModBCST modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
        public string vBCFCPST;
        public string pFCPST;
        public string vFCPST;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN500
    {
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMSSN500CSOSN CSOSN;
        /// <summary>
        /// The same field set as ICMS60, keyed by CSOSN instead of CST.
        /// </summary>
        public string vBCSTRet;
        public string pST;
        public string vICMSSTRet;
        public string vBCFCPSTRet;
        public string pFCPSTRet;
        public string vFCPSTRet;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN900
    {
        public Torig orig;
        public TNFeInfNFeDetImpostoICMSICMSSN900CSOSN CSOSN;
        /// <summary>
        /// A superset group: its own base with pRedBC, the modBCST group and the credit pair.
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMSSN900ModBC modBC;
        public string vBC;
        public string pRedBC;
        public string pICMS;
        public string vICMS;
        public TNFeInfNFeDetImpostoICMSICMSSN900ModBCST modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
        public string vBCFCPST;
        public string pFCPST;
        public string vFCPST;
        public string pCredSN;
        public string vCredICMSSN;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TIpi
    {
        /// <summary>
        /// cEnq precedes exactly one of IPITrib or IPINT, chosen by the class assigned to Item.
        /// </summary>
        public string cEnq;
        [XmlElement("IPITrib", typeof(TIpiIPITrib)), XmlElement("IPINT", typeof(TIpiIPINT))]
        public object Item;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TIpiIPITrib
    {
        public TIpiIPITribCST CST;
        /// <summary>
        /// Items and ItemsElementName are paired by index and must have equal length; for example
        /// Items {"100.00", "5.00"} with ItemsElementName naming vBC then pIPI writes those two
        /// elements in that order between CST and vIPI.
        /// </summary>
        [XmlElement("vBC", typeof(string)), XmlElement("pIPI", typeof(string)), XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items;
        /// <summary>
        /// XmlIgnore takes effect over the XmlElement here, so the selector array is not written;
        /// it only names the Items entries.
        /// </summary>
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType[] ItemsElementName;
        public string vIPI;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TIpiIPINT
    {
        public TIpiIPINTCST CST;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoPIS
    {
        /// <summary>
        /// One of PISAliq, PISNT or PISOutr, chosen by the runtime class of Item.
        /// </summary>
        [XmlElement("PISAliq", typeof(TNFeInfNFeDetImpostoPISPISAliq)), XmlElement("PISNT", typeof(TNFeInfNFeDetImpostoPISPISNT)), XmlElement("PISOutr", typeof(TNFeInfNFeDetImpostoPISPISOutr))]
        public object Item;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoPISPISAliq
    {
        public TNFeInfNFeDetImpostoPISPISAliqCST CST;
        public string vBC;
        public string pPIS;
        public string vPIS;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoPISPISNT
    {
        public TNFeInfNFeDetImpostoPISPISNTCST CST;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoPISPISOutr
    {
        public TNFeInfNFeDetImpostoPISPISOutrCST CST;
        /// <summary>
        /// The same paired-array choice as IPITrib, with each entry written as vBC or pPIS
        /// according to ItemsElementName at the same index.
        /// </summary>
        [XmlElement("vBC", typeof(string)), XmlElement("pPIS", typeof(string)), XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName;
        public string vPIS;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINS
    {
        /// <summary>
        /// Mirrors the PIS layout: one of COFINSAliq, COFINSNT or COFINSOutr, by the class of Item.
        /// </summary>
        [XmlElement("COFINSAliq", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliq)), XmlElement("COFINSNT", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSNT)), XmlElement("COFINSOutr", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutr))]
        public object Item;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSAliq
    {
        public TNFeInfNFeDetImpostoCOFINSCOFINSAliqCST CST;
        public string vBC;
        public string pCOFINS;
        public string vCOFINS;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSNT
    {
        public TNFeInfNFeDetImpostoCOFINSCOFINSNTCST CST;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSOutr
    {
        public TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST CST;
        /// <summary>
        /// A paired-array choice of vBC or pCOFINS, as in PISOutr.
        /// </summary>
        [XmlElement("vBC", typeof(string)), XmlElement("pCOFINS", typeof(string)), XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName;
        public string vCOFINS;
    }

    /// <summary>
    /// An optional per-item group; a null ICMSUFDest field on the imposto leaves it out.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSUFDest
    {
        public string vBCUFDest;
        public string vBCFCPUFDest;
        public string pFCPUFDest;
        public string pICMSUFDest;
        public TNFeInfNFeDetImpostoICMSUFDestPICMSInter pICMSInter;
        public string pICMSInterPart;
        public string vFCPUFDest;
        public string vICMSUFDest;
        public string vICMSUFRemet;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoDevol
    {
        public string pDevol;
        public TNFeInfNFeDetImpostoDevolIPI IPI;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoDevolIPI
    {
        public string vIPIDevol;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTotal
    {
        public TNFeInfNFeTotalICMSTot ICMSTot;
    }

    /// <summary>
    /// Nothing in these classes computes these from the det items; each total is written as
    /// assigned, so keeping vNF and the sums in line with the items falls to the code that fills
    /// them.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTotalICMSTot
    {
        public string vBC;
        public string vICMS;
        public string vICMSDeson;
        public string vICMSUFDest;
        public string vICMSUFRemet;
        public string vFCP;
        public string vBCST;
        public string vST;
        public string vFCPST;
        public string vFCPSTRet;
        public string vProd;
        public string vFrete;
        public string vSeg;
        public string vDesc;
        public string vII;
        public string vIPI;
        public string vIPIDevol;
        public string vPIS;
        public string vCOFINS;
        public string vOutro;
        public string vNF;
        public string vTotTrib;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTransp
    {
        public TNFeInfNFeTranspModFrete modFrete;
        public TNFeInfNFeTranspTransporta transporta;
        /// <summary>
        /// Only veicTransp is listed, but the selector array must still run in step with Items by
        /// index.
        /// </summary>
        [XmlElement("veicTransp", typeof(TVeiculo)), XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType5[] ItemsElementName;
        [XmlElement("vol")]
        public TNFeInfNFeTranspVol[] vol;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTranspTransporta
    {
        [XmlElement("CNPJ", typeof(string)), XmlElement("CPF", typeof(string)), XmlChoiceIdentifier("ItemElementName")]
        public string Item;
        [XmlIgnore]
        public ItemChoiceType6 ItemElementName;
        public string xNome;
        public string IE;
        public string xEnder;
        public string xMun;
        public TUf UF;
        /// <summary>
        /// UF is written only when UFSpecified is true, and the serializer sets it to true when
        /// reading a transporta that contains UF.
        /// </summary>
        [XmlIgnore]
        public bool UFSpecified;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TVeiculo
    {
        public string placa;
        public TUf UF;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTranspVol
    {
        public string qVol;
        public string esp;
        public string pesoL;
        public string pesoB;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobr
    {
        /// <summary>
        /// One fat group followed by repeated dup elements, one per array entry.
        /// </summary>
        public TNFeInfNFeCobrFat fat;
        [XmlElement("dup")]
        public TNFeInfNFeCobrDup[] dup;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobrFat
    {
        public string nFat;
        public string vOrig;
        public string vDesc;
        public string vLiq;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobrDup
    {
        public string nDup;
        public string dVenc;
        public string vDup;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFePag
    {
        /// <summary>
        /// Each entry becomes its own detPag element under pag; a null array writes none.
        /// </summary>
        [XmlElement("detPag")]
        public TNFeInfNFePagDetPag[] detPag;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFePagDetPag
    {
        public TNFeInfNFePagDetPagTPag tPag;
        public string vPag;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeInfAdic
    {
        /// <summary>
        /// Free text; a null value omits the only child of infAdic.
        /// </summary>
        public string infCpl;
    }
}
