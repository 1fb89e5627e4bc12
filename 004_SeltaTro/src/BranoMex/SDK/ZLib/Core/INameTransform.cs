namespace BranoMex.SDK.ZLib.Core
{
	/// <summary>
	/// INameTransfrom.<br/>
	/// Defines an interface for implementing a directory/name tranformation.
	/// This is mainly useful for mapping external (Operating System) names to local ones
	/// and vice versa.
	/// </summary>
	public interface INameTransform
	{
		/// <summary>
		/// Given a file name determine the equivelent local name.
		/// </summary>
		/// <param name="name">The name to transform.</param>
		/// <returns>The local equivelent of name.</returns>
		string TransformFile(string name);

		/// <summary>
		/// Given a directory name determine the equivelent local name.
		/// </summary>
		/// <param name="name">The name to transform.</param>
		/// <returns>The local equivelent of name.</returns>
		string TransformDirectory(string name);
	}
}
