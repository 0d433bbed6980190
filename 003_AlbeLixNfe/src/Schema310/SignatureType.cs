/*
 * Maps an XML digital signature in the xmldsig namespace to XmlSerializer types. Signature holds
 * SignedInfo, SignatureValue and KeyInfo. SignedInfo names the canonicalization and signature
 * algorithms plus one Reference, and KeyInfo carries the X509 certificate. Algorithm and URI
 * attributes stay plain strings, while digest, signature and certificate are byte arrays the
 * serializer converts to and from base64.
 */
using System;
using System.Xml.Serialization;

namespace AlbeLix.Nfe.Schema310
{
    [Serializable, XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#"), XmlRoot("Signature", Namespace = "http://www.w3.org/2000/09/xmldsig#", IsNullable = false)]
    public class SignatureType
    {
        public SignedInfoType SignedInfo;
        public SignatureValueType SignatureValue;
        public KeyInfoType KeyInfo;
        [XmlAttribute(DataType = "ID")]
        public string Id;
    }

    [Serializable, XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignedInfoType
    {
        public SignedInfoTypeCanonicalizationMethod CanonicalizationMethod;
        public SignedInfoTypeSignatureMethod SignatureMethod;
        /// <summary>
        /// Reference is a single field, so each SignedInfo holds exactly one Reference.
        /// </summary>
        public ReferenceType Reference;
        [XmlAttribute(DataType = "ID")]
        public string Id;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignedInfoTypeCanonicalizationMethod
    {
        [XmlAttribute(DataType = "anyURI")]
        public string Algorithm;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignedInfoTypeSignatureMethod
    {
        [XmlAttribute(DataType = "anyURI")]
        public string Algorithm;
    }

    [Serializable, XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class ReferenceType
    {
        /// <summary>
        /// XmlArrayItem wraps the array in a Transforms element with one Transform child per entry.
        /// </summary>
        [XmlArrayItem("Transform", IsNullable = false)]
        public TransformType[] Transforms;
        public ReferenceTypeDigestMethod DigestMethod;
        [XmlElement(DataType = "base64Binary")]
        public byte[] DigestValue;
        [XmlAttribute(DataType = "ID")]
        public string Id;
        /// <summary>
        /// URI names what the reference covers; it is kept as a string and written verbatim.
        /// </summary>
        [XmlAttribute(DataType = "anyURI")]
        public string URI;
        [XmlAttribute(DataType = "anyURI")]
        public string Type;
    }

    [Serializable, XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class TransformType
    {
        /// <summary>
        /// Each XPath string becomes its own XPath child element, and a null array writes none.
        /// </summary>
        [XmlElement("XPath")]
        public string[] XPath;
        [XmlAttribute(DataType = "anyURI")]
        public string Algorithm;
    }

    [Serializable, XmlType(AnonymousType = true, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class ReferenceTypeDigestMethod
    {
        [XmlAttribute(DataType = "anyURI")]
        public string Algorithm;
    }

    [Serializable, XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignatureValueType
    {
        [XmlAttribute(DataType = "ID")]
        public string Id;
        /// <summary>
        /// XmlText puts the signature bytes, base64 encoded, as the element's text content beside
        /// the Id attribute.
        /// </summary>
        [XmlText(DataType = "base64Binary")]
        public byte[] Value;
    }

    [Serializable, XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class KeyInfoType
    {
        public X509DataType X509Data;
        [XmlAttribute(DataType = "ID")]
        public string Id;
    }

    [Serializable, XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class X509DataType
    {
        /// <summary>
        /// The certificate bytes are written as base64 text inside X509Certificate, and this field
        /// holds only one certificate.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] X509Certificate;
    }
}
