using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("AlbeLix")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyProduct("AlbeLix")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
