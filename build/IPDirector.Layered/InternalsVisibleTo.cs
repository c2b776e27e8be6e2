// The layers were separate assemblies that reached each other's internals; the tests reach them the same way.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("IPDirector.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("IPDirector.Legacy")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AppSmallSetupConfigurator")]
