using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CbScaleConfiguration.Tests")]
