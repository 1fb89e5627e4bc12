/*
 * Subclasses PendingBuffer with its size argument fixed at 65536.
 */
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace BranoMex.SDK.ZLib.Zip.Compression
{
	public class DeflaterPending : PendingBuffer
	{
		public DeflaterPending()
            : base(65536)
        {
        }
	}
}
