using System;
using System.Xml.Serialization;

namespace AlbeLix.Nfe.Schema400
{
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("enviNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TEnviNFe
    {
        public string idLote;
        public TEnviNFeIndSinc indSinc;
        /// <summary>
        /// Written as repeated NFe elements directly under enviNFe, with no wrapper element; a null
        /// array writes none.
        /// </summary>
        [XmlElement("NFe")]
        public TNFe[] NFe;
        [XmlAttribute]
        public string versao;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("consReciNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TConsReciNFe
    {
        public TAmb tpAmb;
        public string nRec;
        [XmlAttribute]
        public string versao;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("retConsReciNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TRetConsReciNFe
    {
        public string cStat;
        public string xMotivo;
        public string cMsg;
        /// <summary>
        /// Each entry becomes its own protNFe element following cMsg, so one reply can hold several
        /// protocols.
        /// </summary>
        [XmlElement("protNFe")]
        public TProtNFe[] protNFe;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TProtNFe
    {
        public TProtNFeInfProt infProt;
        /// <summary>
        /// The Namespace override places Signature in the xmldsig namespace inside protNFe,
        /// matching SignatureType's own namespace.
        /// </summary>
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature;
        [XmlAttribute]
        public string versao;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TProtNFeInfProt
    {
        public TAmb tpAmb;
        public string verAplic;
        public string chNFe;
        public string dhRecbto;
        public string nProt;
        /// <summary>
        /// Read and written as base64 text, while the field holds the decoded bytes.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] digVal;
        public string cStat;
        public string xMotivo;
        [XmlAttribute(DataType = "ID")]
        public string Id;
    }

    /// <summary>
    /// Joins one note and one protocol under nfeProc, each as a single element rather than an
    /// array.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("nfeProc", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TNfeProc
    {
        public TNFe NFe;
        public TProtNFe protNFe;
        [XmlAttribute]
        public string versao;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("consSitNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TConsSitNFe
    {
        public TAmb tpAmb;
        public TConsSitNFeXServ xServ;
        public string chNFe;
        [XmlAttribute]
        public TVerConsSitNFe versao;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("retConsSitNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TRetConsSitNFe
    {
        public string cStat;
        public string xMotivo;
        public string chNFe;
        public TProtNFe protNFe;
    }
}
