using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyInformationalVersion("1.0.0")]
[assembly: InternalsVisibleTo("Mono.Tests")]
