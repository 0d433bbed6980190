/*
 * Enumerations that give the NFe object model's coded fields their XML text. XmlEnum maps each
 * member to the literal that XmlSerializer writes and accepts, so a name like Item55 never appears
 * in the document; enums without XmlEnum, such as TUf, serialize by member name. Many enums have
 * one member, which pins the field to one legal value that a default-initialized field already
 * holds. Because every first member here has the implicit value 0, an unassigned field writes the
 * first member's text. The ItemChoiceType enums are choice selectors whose member names must equal
 * element names.
 */
using System;
using System.Xml.Serialization;

namespace AlbeLix.Nfe.Schema310
{
    /// <summary>
    /// Two literals, "1" and "2". default(TAmb) is Item1, so a tpAmb that is never assigned writes
    /// "1".
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TAmb { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }

    /// <summary>
    /// Only the listed two-digit literals are accepted; reading any other text makes
    /// deserialization fail. The default is Item11, written as "11".
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TCodUfIBGE { [XmlEnum("11")] Item11, [XmlEnum("12")] Item12, [XmlEnum("13")] Item13, [XmlEnum("14")] Item14, [XmlEnum("15")] Item15, [XmlEnum("16")] Item16, [XmlEnum("17")] Item17, [XmlEnum("21")] Item21, [XmlEnum("22")] Item22, [XmlEnum("23")] Item23, [XmlEnum("24")] Item24, [XmlEnum("25")] Item25, [XmlEnum("26")] Item26, [XmlEnum("27")] Item27, [XmlEnum("28")] Item28, [XmlEnum("29")] Item29, [XmlEnum("31")] Item31, [XmlEnum("32")] Item32, [XmlEnum("33")] Item33, [XmlEnum("35")] Item35, [XmlEnum("41")] Item41, [XmlEnum("42")] Item42, [XmlEnum("43")] Item43, [XmlEnum("50")] Item50, [XmlEnum("51")] Item51, [XmlEnum("52")] Item52, [XmlEnum("53")] Item53 }

    /// <summary>
    /// Literals "55" and "65"; an unset mod writes "55".
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TMod { [XmlEnum("55")] Item55, [XmlEnum("65")] Item65 }

    /// <summary>
    /// Four literals, 1 to 4; the default writes "1".
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TFinNFe { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2, [XmlEnum("3")] Item3, [XmlEnum("4")] Item4 }

    /// <summary>
    /// A single literal, so procEmi can only be written as "0".
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TProcEmi { [XmlEnum("0")] Item0 }

    /// <summary>
    /// Nine literals, 0 to 8, each matching the digit in its member name; the default writes "0".
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum Torig { [XmlEnum("0")] Item0, [XmlEnum("1")] Item1, [XmlEnum("2")] Item2, [XmlEnum("3")] Item3, [XmlEnum("4")] Item4, [XmlEnum("5")] Item5, [XmlEnum("6")] Item6, [XmlEnum("7")] Item7, [XmlEnum("8")] Item8 }

    /// <summary>
    /// No XmlEnum, so the member name is the XML text: TUf.SP writes "SP", and the default is AC.
    /// The members appear in the same order as in TUfEmi, with EX added last at index 27. A numeric
    /// cast between the two types therefore maps every member except EX, which has no TUfEmi
    /// counterpart.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TUf { AC, AL, AM, AP, BA, CE, DF, ES, GO, MA, MG, MS, MT, PA, PB, PE, PI, PR, RJ, RN, RO, RR, RS, SC, SE, SP, TO, EX }

    /// <summary>
    /// Same members and order as TUf without EX, so the issuer address cannot carry EX.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TUfEmi { AC, AL, AM, AP, BA, CE, DF, ES, GO, MA, MG, MS, MT, PA, PB, PE, PI, PR, RJ, RN, RO, RR, RS, SC, SE, SP, TO }

    /// <summary>
    /// One member, so the issuer's country code can only serialize as "1058".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEnderEmiCPais { [XmlEnum("1058")] Item1058 }

    /// <summary>
    /// No XmlEnum, so the member name BRASIL is written as the text.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEnderEmiXPais { BRASIL }

    /// <summary>
    /// Literals "0" and "1"; the default writes "0".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeTpNF { [XmlEnum("0")] Item0, [XmlEnum("1")] Item1 }

    /// <summary>
    /// Literals "1" and "2"; the default writes "1".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeIdDest { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }

    /// <summary>
    /// One member, so tpImp is always "1".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeTpImp { [XmlEnum("1")] Item1 }

    /// <summary>
    /// Literals 1 to 7 and 9, with no "8"; reading "8" fails. The default writes "1".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeTpEmis { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2, [XmlEnum("3")] Item3, [XmlEnum("4")] Item4, [XmlEnum("5")] Item5, [XmlEnum("6")] Item6, [XmlEnum("7")] Item7, [XmlEnum("9")] Item9 }

    /// <summary>
    /// Literals "0" and "1"; the default is "0".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeIndFinal { [XmlEnum("0")] Item0, [XmlEnum("1")] Item1 }

    /// <summary>
    /// One member, so indPres is always "1".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeIndPres { [XmlEnum("1")] Item1 }

    /// <summary>
    /// Literals 1 to 3; the default writes "1".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeEmitCRT { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2, [XmlEnum("3")] Item3 }

    /// <summary>
    /// Literals "1", "2" and "9"; the default writes "1".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDestIndIEDest { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2, [XmlEnum("9")] Item9 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetProdIndTot { [XmlEnum("1")] Item1 }

    /// <summary>
    /// Each CST, modBC, modBCST and motDesICMS enum from here on belongs to one ICMS variant class
    /// and mostly has one member. The variant class therefore fixes its own code: ICMS00 can only
    /// write CST "00".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS00CST { [XmlEnum("00")] Item00 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS00ModBC { [XmlEnum("3")] Item3 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS10CST { [XmlEnum("10")] Item10 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS10ModBC { [XmlEnum("3")] Item3 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS10ModBCST { [XmlEnum("4")] Item4 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS20CST { [XmlEnum("20")] Item20 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS20ModBC { [XmlEnum("3")] Item3 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS20MotDesICMS { [XmlEnum("9")] Item9 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS30CST { [XmlEnum("30")] Item30 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS30ModBCST { [XmlEnum("4")] Item4 }

    /// <summary>
    /// The only regular-regime CST enum with several members: "40", "41" and "50", defaulting to
    /// "40".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS40CST { [XmlEnum("40")] Item40, [XmlEnum("41")] Item41, [XmlEnum("50")] Item50 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS40MotDesICMS { [XmlEnum("9")] Item9 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS51CST { [XmlEnum("51")] Item51 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS51ModBC { [XmlEnum("3")] Item3 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS60CST { [XmlEnum("60")] Item60 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS90CST { [XmlEnum("90")] Item90 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS90ModBC { [XmlEnum("3")] Item3 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS90ModBCST { [XmlEnum("4")] Item4 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS90MotDesICMS { [XmlEnum("9")] Item9 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN101CSOSN { [XmlEnum("101")] Item101 }

    /// <summary>
    /// Four literals, so the SN102 class serves CSOSN 102, 103, 300 and 400. The default is "102".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN102CSOSN { [XmlEnum("102")] Item102, [XmlEnum("103")] Item103, [XmlEnum("300")] Item300, [XmlEnum("400")] Item400 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN201CSOSN { [XmlEnum("201")] Item201 }

    /// <summary>
    /// The Simples substitution base mode is "0", unlike the "4" of ICMS10/30/90, since each
    /// variant has its own enum.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN201ModBCST { [XmlEnum("0")] Item0 }

    /// <summary>
    /// Literals "202" and "203"; the default is "202".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN202CSOSN { [XmlEnum("202")] Item202, [XmlEnum("203")] Item203 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN202ModBCST { [XmlEnum("0")] Item0 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN500CSOSN { [XmlEnum("500")] Item500 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN900CSOSN { [XmlEnum("900")] Item900 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN900ModBC { [XmlEnum("0")] Item0 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN900ModBCST { [XmlEnum("0")] Item0 }

    /// <summary>
    /// Literals "00", "49", "50" and "99". The leading zero survives because the text comes from
    /// XmlEnum, not from a number.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TIpiIPITribCST { [XmlEnum("00")] Item00, [XmlEnum("49")] Item49, [XmlEnum("50")] Item50, [XmlEnum("99")] Item99 }

    /// <summary>
    /// Ten literals for non-taxed IPI; the default writes "01".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TIpiIPINTCST { [XmlEnum("01")] Item01, [XmlEnum("02")] Item02, [XmlEnum("03")] Item03, [XmlEnum("04")] Item04, [XmlEnum("05")] Item05, [XmlEnum("51")] Item51, [XmlEnum("52")] Item52, [XmlEnum("53")] Item53, [XmlEnum("54")] Item54, [XmlEnum("55")] Item55 }

    /// <summary>
    /// Literals "01" and "02"; the default is "01".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoPISPISAliqCST { [XmlEnum("01")] Item01, [XmlEnum("02")] Item02 }

    /// <summary>
    /// Literals "04" to "09"; the default is "04".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoPISPISNTCST { [XmlEnum("04")] Item04, [XmlEnum("05")] Item05, [XmlEnum("06")] Item06, [XmlEnum("07")] Item07, [XmlEnum("08")] Item08, [XmlEnum("09")] Item09 }

    /// <summary>
    /// A non-contiguous set: for example, text "57" or "68" has no member, so reading it fails. The
    /// default is "49".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoPISPISOutrCST { [XmlEnum("49")] Item49, [XmlEnum("50")] Item50, [XmlEnum("51")] Item51, [XmlEnum("52")] Item52, [XmlEnum("53")] Item53, [XmlEnum("54")] Item54, [XmlEnum("55")] Item55, [XmlEnum("56")] Item56, [XmlEnum("60")] Item60, [XmlEnum("61")] Item61, [XmlEnum("62")] Item62, [XmlEnum("63")] Item63, [XmlEnum("64")] Item64, [XmlEnum("65")] Item65, [XmlEnum("66")] Item66, [XmlEnum("67")] Item67, [XmlEnum("70")] Item70, [XmlEnum("71")] Item71, [XmlEnum("72")] Item72, [XmlEnum("73")] Item73, [XmlEnum("74")] Item74, [XmlEnum("75")] Item75, [XmlEnum("98")] Item98, [XmlEnum("99")] Item99 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoCOFINSCOFINSAliqCST { [XmlEnum("01")] Item01, [XmlEnum("02")] Item02 }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoCOFINSCOFINSNTCST { [XmlEnum("04")] Item04, [XmlEnum("05")] Item05, [XmlEnum("06")] Item06, [XmlEnum("07")] Item07, [XmlEnum("08")] Item08, [XmlEnum("09")] Item09 }

    /// <summary>
    /// Same literal set and default as the PISOutr CST enum.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST { [XmlEnum("49")] Item49, [XmlEnum("50")] Item50, [XmlEnum("51")] Item51, [XmlEnum("52")] Item52, [XmlEnum("53")] Item53, [XmlEnum("54")] Item54, [XmlEnum("55")] Item55, [XmlEnum("56")] Item56, [XmlEnum("60")] Item60, [XmlEnum("61")] Item61, [XmlEnum("62")] Item62, [XmlEnum("63")] Item63, [XmlEnum("64")] Item64, [XmlEnum("65")] Item65, [XmlEnum("66")] Item66, [XmlEnum("67")] Item67, [XmlEnum("70")] Item70, [XmlEnum("71")] Item71, [XmlEnum("72")] Item72, [XmlEnum("73")] Item73, [XmlEnum("74")] Item74, [XmlEnum("75")] Item75, [XmlEnum("98")] Item98, [XmlEnum("99")] Item99 }

    /// <summary>
    /// Literals "0", "1", "2" and "9"; an unset modFrete writes "0".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeTranspModFrete { [XmlEnum("0")] Item0, [XmlEnum("1")] Item1, [XmlEnum("2")] Item2, [XmlEnum("9")] Item9 }

    /// <summary>
    /// IncludeInSchema = false keeps the selector out of generated schemas. The serializer pairs
    /// its member names with the element names refNFe, refCTe and refECF declared on the choice
    /// field.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemChoiceType1 { refNFe, refCTe, refECF }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemChoiceType2 { CNPJ, CPF }

    /// <summary>
    /// The third member, idEstrangeiro, is what lets the recipient carry an identifier other than
    /// CNPJ or CPF.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemChoiceType3 { CNPJ, CPF, idEstrangeiro }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemChoiceType6 { CNPJ, CPF }

    /// <summary>
    /// Element-name labels for TIpiIPITrib.Items, one per array entry.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemsChoiceType { vBC, pIPI }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemsChoiceType1 { vBC, pPIS }

    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemsChoiceType3 { vBC, pCOFINS }

    /// <summary>
    /// A single member, because veicTransp is the only alternative on the transport Items array.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum ItemsChoiceType5 { veicTransp }

    /// <summary>
    /// One member, so the field can only serialize as "0".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEnviNFeIndSinc { [XmlEnum("0")] Item0 }

    /// <summary>
    /// A C# identifier cannot contain a dot, so XmlEnum supplies the literal "3.10" for member
    /// Item310.
    /// </summary>
    [Serializable, XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TVerConsSitNFe { [XmlEnum("3.10")] Item310 }

    /// <summary>
    /// No XmlEnum, so the text written is the member name CONSULTAR.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TConsSitNFeXServ { CONSULTAR }

    /// <summary>
    /// One member, so indPag always writes "0".
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeIndPag { [XmlEnum("0")] Item0 }

    /// <summary>
    /// As with CONSULTAR, the member name INUTILIZAR is itself the XML text.
    /// </summary>
    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TInutNFeInfInutXServ { INUTILIZAR }
}
