using System.Reflection;

[assembly:AssemblyTitle("ZENDETIA-DH300")]
[assembly:AssemblyProduct("ZENDETIA-DH300")]
[assembly:AssemblyVersion("1.0.90.0")]
[assembly:System.Runtime.CompilerServices.InternalsVisibleTo("Program.Tests")]
