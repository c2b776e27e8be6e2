// The tests reach the legacy parts' internals (for example the user a CUserManager holds) as the layered ones.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("IPDirector.Tests")]
