using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CbHardwareConfiguration.Tests")]
