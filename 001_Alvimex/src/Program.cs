using System.Reflection;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning; 

[assembly: AssemblyVersion("1.0.24.0")]
[assembly: AssemblyFileVersion("1.0.24.0")] 
