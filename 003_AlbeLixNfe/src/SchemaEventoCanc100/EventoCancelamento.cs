/*
 * These classes repeat the XmlSerializer shapes of the correction event for event type 110111: the
 * outgoing envEvento, the signed evento, the retEnvEvento reply, and procEventoNFe joining an
 * evento with its retEvento. Only detEvento differs in shape: it carries nProt and xJust where the
 * correction event carries its fixed conditions text. Both namespaces use the same root element
 * names, so the XML root alone does not tell the two apart. The class set a document is read with
 * decides how it is read, and a mismatch fails on the event constants.
 */
using System;
using System.Xml.Serialization;

namespace AlbeLix.Nfe.SchemaEventoCanc100
{
    /// <summary>
    /// This is a separate CLR type from the correction event's TEnvEvento, even though the XML root
    /// name and namespace are the same, so one batch object cannot hold events of both kinds.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("envEvento", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TEnvEvento
    {
        public string idLote;
        [XmlElement("evento")]
        public TEvento[] evento;
        [XmlAttribute]
        public string versao;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("evento", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TEvento
    {
        public TEventoInfEvento infEvento;
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature;
        [XmlAttribute]
        public string versao;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEventoInfEvento
    {
        public TCOrgaoIBGE cOrgao;
        public TAmb tpAmb;
        /// <summary>
        /// As in the correction event, ItemChoiceType has only CNPJ, so Item is written as CNPJ.
        /// </summary>
        [XmlElement("CNPJ", typeof(string)), XmlChoiceIdentifier("ItemElementName")]
        public string Item;
        [XmlIgnore]
        public ItemChoiceType ItemElementName;
        public string chNFe;
        public string dhEvento;
        public TEventoInfEventoTpEvento tpEvento;
        public string nSeqEvento;
        public TEventoInfEventoVerEvento verEvento;
        public TEventoInfEventoDetEvento detEvento;
        [XmlAttribute(DataType = "ID")]
        public string Id;
    }

    /// <summary>
    /// nProt and xJust are free strings, and a null value leaves that element out of the output.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEventoInfEventoDetEvento
    {
        public TEventoInfEventoDetEventoDescEvento descEvento;
        public string nProt;
        public string xJust;
        [XmlAttribute]
        public TEventoInfEventoDetEventoVersao versao;
    }

    /// <summary>
    /// The reply's retEvento entries are this namespace's TRetEvento, not the correction event's
    /// TretEvento.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("retEnvEvento", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TRetEnvEvento
    {
        public string cStat;
        public string xMotivo;
        [XmlElement("retEvento")]
        public TRetEvento[] retEvento;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TRetEvento
    {
        public TRetEventoInfEvento infEvento;
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature;
        [XmlAttribute]
        public string versao;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TRetEventoInfEvento
    {
        public TAmb tpAmb;
        public string verAplic;
        public TCOrgaoIBGE cOrgao;
        public string cStat;
        public string xMotivo;
        public string chNFe;
        /// <summary>
        /// tpEvento is text here, unlike in the request, so a reply read with these classes accepts
        /// any event code.
        /// </summary>
        public string tpEvento;
        public string xEvento;
        public string nSeqEvento;
        public string CNPJDest;
        public string CPFDest;
        public string emailDest;
        public string dhRegEvento;
        public string nProt;
        [XmlAttribute(DataType = "ID")]
        public string Id;
    }

    /// <summary>
    /// This root pairs one evento with its retEvento under procEventoNFe.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("procEventoNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TProcEvento
    {
        public TEvento evento;
        public TRetEvento retEvento;
        [XmlAttribute]
        public string versao;
    }

    /// <summary>
    /// These are the same 30 codes in the same order as the correction event's TCOrgaoIBGE, so
    /// values convert between the two by casting through int.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TCOrgaoIBGE { [XmlEnum("11")] Item11, [XmlEnum("12")] Item12, [XmlEnum("13")] Item13, [XmlEnum("14")] Item14, [XmlEnum("15")] Item15, [XmlEnum("16")] Item16, [XmlEnum("17")] Item17, [XmlEnum("21")] Item21, [XmlEnum("22")] Item22, [XmlEnum("23")] Item23, [XmlEnum("24")] Item24, [XmlEnum("25")] Item25, [XmlEnum("26")] Item26, [XmlEnum("27")] Item27, [XmlEnum("28")] Item28, [XmlEnum("29")] Item29, [XmlEnum("31")] Item31, [XmlEnum("32")] Item32, [XmlEnum("33")] Item33, [XmlEnum("35")] Item35, [XmlEnum("41")] Item41, [XmlEnum("42")] Item42, [XmlEnum("43")] Item43, [XmlEnum("50")] Item50, [XmlEnum("51")] Item51, [XmlEnum("52")] Item52, [XmlEnum("53")] Item53, [XmlEnum("90")] Item90, [XmlEnum("91")] Item91, [XmlEnum("92")] Item92 }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TAmb { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemChoiceType { CNPJ }

    /// <summary>
    /// 110111 is the only member. Reading a correction-event document with these classes therefore
    /// fails at tpEvento with InvalidOperationException, because 110110 matches no member here. The
    /// correction classes fail the same way in reverse.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEventoInfEventoTpEvento { [XmlEnum("110111")] Item110111 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEventoInfEventoVerEvento { [XmlEnum("1.00")] Item100 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEventoInfEventoDetEventoVersao { [XmlEnum("1.00")] Item100 }

    /// <summary>
    /// There is no XmlEnum, so the text written and expected is the member name, Cancelamento.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEventoInfEventoDetEventoDescEvento { Cancelamento }
}
