/*
 * Exception whose text is the collected schema validation messages.
 */
using System;

namespace AlbeLix.Nfe.Util
{
    public class SchemaXmlException : Exception
    {
        public SchemaXmlException(string msg) : base(msg) { }
    }
}
