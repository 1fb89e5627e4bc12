using System.Runtime.CompilerServices;

// 038 (CbWeightViewer: MetroScale, EncryptedCommunication, ScaleManager) and 025 (CbScaleConfiguration)
// use the internal classes of this library.
[assembly: InternalsVisibleTo("CbWeightViewer")]
[assembly: InternalsVisibleTo("CbScaleConfiguration")]
[assembly: InternalsVisibleTo("CbScaleCommunication.Tests")]
[assembly: InternalsVisibleTo("CbWeightViewer.Tests")]

namespace CbScaleCommunication
{
    /// <summary>
    /// Command count of a single request and the Win32 error codes the native queue call returns.
    /// </summary>
    internal static class Constant
    {
        internal const int ONE = 1;
        internal const int ERROR_SUCCESS = 0;
        internal const int ERROR_OUTOFMEMORY = 14;
        internal const int ERROR_INSUFFICIENT_BUFFER = 122;
        internal const int ERROR_PIPE_NOT_CONNECTED = 233;
        internal const int ERROR_TIMEOUT = 1460;
    }
}
