using System.Runtime.CompilerServices;

// 038 (CbWeightViewer) reads the hidden system folder and the Metro.crx paths.
[assembly: InternalsVisibleTo("CbWeightViewer")]
