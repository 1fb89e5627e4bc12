using ICSharpCode.SharpZipLib;

namespace BranoMex.SDK.ZLib.Zip {
	/// <summary>
	/// Represents exception conditions specific to the SharpZipLib package.
	/// </summary>
	public class ZipException : SharpZipBaseException {
		/// <summary>
		/// Initialise a new instance of ZipException.
		/// </summary>
		public ZipException() {
		}

		/// <summary>
		/// Initialise a new instance of ZipException with its message string.
		/// </summary>
		/// <param name="msg">A <see cref="string"/> that describes the error.</param>
		public ZipException(string msg) : base(msg) {
		}
	}
}
