// Stand-in for the report engine (parameter and export option types): only the members AlbeLix calls.
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public enum ExportDestinationType { DiskFile }

    /// <summary>
    /// This stub offers only PDF; the real enum also lists formats such as Word and Excel.
    /// </summary>
    public enum ExportFormatType { PortableDocFormat }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class PdfRtfWordFormatOptions
    {
    }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public object DestinationOptions { get; set; }
        public object FormatOptions { get; set; }
    }

    public class ParameterDiscreteValue
    {
        public object Value { get; set; }
    }

    public class ParameterField
    {
        public string ParameterFieldName { get; set; }
        public List<ParameterDiscreteValue> CurrentValues { get; } = new List<ParameterDiscreteValue>();
    }

    public class ParameterFields : List<ParameterField>
    {
    }
}
