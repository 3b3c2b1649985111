using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("BrimeFen.Tests")]
