/*
 * Maps the cadastro query and its reply to XML for XmlSerializer, all in the portalfiscal NF-e
 * namespace. TConsCad with its infCons forms the ConsCad request, and TRetConsCad with its infCad
 * entries and TEndereco reads the retConsCad reply. The request names the taxpayer with one
 * element out of IE, CNPJ and CPF. An ignored enum field beside the value picks that element, and
 * the reply uses the same pattern with CNPJ and CPF.
 */
using System;
using System.Xml.Serialization;

namespace AlbeLix.Nfe.Schema200
{
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("ConsCad", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TConsCad
    {
        public TConsCadInfCons infCons;
        [XmlAttribute]
        public string versao;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TConsCadInfCons
    {
        public string xServ;
        /// <summary>
        /// The request UF is typed TUfCons, whose list has SU where TUf has EX.
        /// </summary>
        public TUfCons UF;
        /// <summary>
        /// Item holds the number, and ItemElementName decides whether it is written as IE, CNPJ or
        /// CPF. If it is left unset, the enum defaults to its first member, so the value goes out
        /// as IE.
        /// </summary>
        [XmlElement("IE", typeof(string)), XmlElement("CNPJ", typeof(string)), XmlElement("CPF", typeof(string)), XmlChoiceIdentifier("ItemElementName")]
        public string Item;
        [XmlIgnore]
        public ItemChoiceType ItemElementName;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), XmlRoot("retConsCad", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TRetConsCad
    {
        public TRetConsCadInfCons infCons;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TRetConsCadInfCons
    {
        public string cStat;
        public string xMotivo;
        /// <summary>
        /// Each infCad element maps to one array entry, with no wrapper element. The array stays
        /// null when the reply has none.
        /// </summary>
        [XmlElement("infCad")]
        public TRetConsCadInfConsInfCad[] infCad;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TRetConsCadInfConsInfCad
    {
        public string IE;
        /// <summary>
        /// On reading, ItemElementName records whether the document came as CNPJ or CPF, while the
        /// value itself lands in Item.
        /// </summary>
        [XmlElement("CNPJ", typeof(string)), XmlElement("CPF", typeof(string)), XmlChoiceIdentifier("ItemElementName")]
        public string Item;
        [XmlIgnore]
        public ItemChoiceType2 ItemElementName;
        public TUf UF;
        /// <summary>
        /// These enum fields are value types, so they are always written, even when unset, as their
        /// first member's text "0".
        /// </summary>
        public TRetConsCadInfConsInfCadCSit cSit;
        public TRetConsCadInfConsInfCadIndCredNFe indCredNFe;
        public TRetConsCadInfConsInfCadIndCredCTe indCredCTe;
        public string xNome;
        public string xFant;
        public string xRegApur;
        public string CNAE;
        public string IEUnica;
        public string IEAtual;
        public TEndereco ender;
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
        public string CEP;
    }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TUfCons { AC, AL, AM, AP, BA, CE, DF, ES, GO, MA, MG, MS, MT, PA, PB, PE, PI, PR, RJ, RN, RO, RR, RS, SC, SE, SP, TO, SU }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TUf { AC, AL, AM, AP, BA, CE, DF, ES, GO, MA, MG, MS, MT, PA, PB, PE, PI, PR, RJ, RN, RO, RR, RS, SC, SE, SP, TO, EX }

    /// <summary>
    /// XmlEnum maps each ItemN member to the bare digit used in the XML, so Item1 reads and writes
    /// as "1".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TRetConsCadInfConsInfCadCSit { [XmlEnum("0")] Item0, [XmlEnum("1")] Item1 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TRetConsCadInfConsInfCadIndCredNFe { [XmlEnum("0")] Item0, [XmlEnum("1")] Item1, [XmlEnum("2")] Item2, [XmlEnum("3")] Item3, [XmlEnum("4")] Item4 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TRetConsCadInfConsInfCadIndCredCTe { [XmlEnum("0")] Item0, [XmlEnum("1")] Item1, [XmlEnum("2")] Item2, [XmlEnum("3")] Item3, [XmlEnum("4")] Item4 }

    /// <summary>
    /// IncludeInSchema = false keeps these selector enums out of any generated schema. They only
    /// steer XmlChoiceIdentifier.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemChoiceType { IE, CNPJ, CPF }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemChoiceType2 { CNPJ, CPF }
}
