namespace BranoMex.SDK.ZLib.Zip.Compression
{
    /// <summary>
    /// DeflaterPending extends $(SourceFile "Compression/PendingBuffer.java","PendingBuffer")
    /// </summary>
    public class DeflaterPending : PendingBuffer
    {
        /// <summary>
        /// Pending output buffer for the deflater, fixed at 65536 bytes.
        /// </summary>
        public DeflaterPending()
            : base(65536)
        {
        }
    }
}
