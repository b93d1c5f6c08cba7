using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Informazioni generali sull'assembly del programma (BrowserOne.exe).
[assembly: AssemblyTitle("BrowserOne")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("GalleRex")]
[assembly: AssemblyProduct("BrowserOne")]
[assembly: AssemblyCopyright("GalleRex")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
[assembly: InternalsVisibleTo("BrowserOne.Tests")]
