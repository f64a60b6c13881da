using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("MivaLia")]
[assembly: AssemblyDescription("MivaLia client: vehicle advertisements of a car dealer")]
[assembly: AssemblyCompany("Alvilix")]
[assembly: AssemblyProduct("MivaLia")]
[assembly: AssemblyCopyright("Alvilix")]
[assembly: ComVisible(false)]

// The tests reach the internal classes (Config, the Db* wrappers).
[assembly: InternalsVisibleTo("Alvilix.Tests")]

// DatabaseUpdater runs every database script whose version is not above this one.
[assembly: AssemblyVersion("1.1.0.0")]
[assembly: AssemblyFileVersion("1.1.0.0")]
