using System.Runtime.CompilerServices;

// The scale API's internal members (ScaleManager, MetroVersionManager, WrappedMethods, Cryptography,
// Scale.GetHighRes*, SetSumSetting, GetDigitalScaleStatus...) are called by 010, 025, 028 and 012.
[assembly: InternalsVisibleTo("CbScale")]
[assembly: InternalsVisibleTo("CbScaleConfiguration")]
[assembly: InternalsVisibleTo("ManagedFramework")]
[assembly: InternalsVisibleTo("TransmissionManager")]
[assembly: InternalsVisibleTo("CbWeightViewer.Tests")]
