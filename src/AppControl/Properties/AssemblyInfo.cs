using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("AppControl")]
[assembly: AssemblyDescription("Custom controls the AppClient pages are drawn with")]
[assembly: AssemblyVersion("1.0.0.0")]
// The tests read the curve from the same internal method OnPaint draws it with.
[assembly: InternalsVisibleTo("AppControl.Tests")]
