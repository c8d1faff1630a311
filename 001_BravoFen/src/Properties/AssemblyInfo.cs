[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Mono.Tests")]
