namespace BranoMex.SDK.ZLib.Checksums
{
	/// <summary>
	/// Interface to compute a data checksum used by checked input/output streams.
	/// A checksum can be modified by adding byte to the checksum, or arrays of bytes.
	/// </summary>
	public interface IChecksum
	{
		/// <summary>
		/// Retreive the current checksum value.
		/// </summary>
		long Value { get; }

		/// <summary>
		/// Resets the checksum to it's initial value.
		/// </summary>
		void Reset();

		/// <summary>
		/// Updates the current checksum with the specified byte.
		/// </summary>
		/// <param name="bval"></param>
		void Update(int bval);

		/// <summary>
		/// Updates the current checksum with an array of bytes.
		/// </summary>
		/// <param name="buffer">The buffer which contains the data</param>
		void Update(byte[] buffer);

		/// <summary>
		/// Adds the byte array to the data checksum.
		/// </summary>
		/// <param name="buf">The buffer which contains the data</param>
		/// <param name="off">The offset in the buffer where the data starts</param>
		/// <param name="len">the number of data bytes to add.</param>
		void Update(byte[] buf, int off, int len);
	}
}
