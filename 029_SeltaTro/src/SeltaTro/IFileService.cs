using BranoMex.SDK;
using BranoMex.SDK.Types;

namespace SeltaTro
{
	/// <summary>
	/// Client view of the remote file service. All paths are interpreted on the server side.
	/// </summary>
	public interface IFileService
	{
		#region GetDirectory
		/// <summary>
		/// <para>Get the directory of the specified path.</para>
		/// </summary>
		/// <param name="SearchPath">The directory path to be searched</param>
		/// <returns>TFileInfo array object</returns>
		TFileInfo[] GetDirectory(string SearchPath);
		#endregion
		#region GetFile
		/// <summary>
		/// <para>Get the file with specified filename.</para>
		/// </summary>
		/// <param name="Filename">The name of the file</param>
		/// <returns>Binary format of the Filename</returns>
		Binary GetFile(string Filename);
		#endregion
		#region PutFile
		/// <summary>
		/// <para>Put the data into the specified filename.</para>
		/// </summary>
		/// <param name="Filename">The name of the file</param>
		/// <param name="Data">Data stream of the file in binary format</param>
		void PutFile(string Filename, Binary Data);
		#endregion
		#region DeleteFile
		/// <summary>
		/// <para>Delete the specified file.</para>
		/// </summary>
		/// <param name="Filename">The name of the file</param>
		void DeleteFile(string Filename);
		#endregion
		#region RenameFile
		/// <summary>
		/// <para>Rename the file name.</para>
		/// </summary>
		/// <param name="OriginalFilename">The original name of the file</param>
		/// <param name="NewFilename">The new name of the file</param>
		void RenameFile(string OriginalFilename, string NewFilename);
		#endregion
		#region DirectoryExists
		/// <summary>
		/// <para>Check if a directory exist.</para>
		/// </summary>
		/// <param name="Directory">The directory name to be checked</param>
		/// <returns>True if Directory exists, False otherwise</returns>
		bool DirectoryExists(string Directory);
		#endregion
		#region CreateDirectory
		/// <summary>
		/// <para>Create a directory.</para>
		/// </summary>
		/// <param name="Directory">The Directory name to be created</param>
		void CreateDirectory(string Directory);
		#endregion
		#region DeleteDirectory
		/// <summary>
		/// <para>Delete a directory.</para>
		/// </summary>
		/// <param name="Directory">The Directory name to be deleted</param>
		void DeleteDirectory(string Directory);
		#endregion
		#region FileExists
		/// <summary>
		/// <para>Check if a file exist.</para>
		/// </summary>
		/// <param name="Filename">The file name to be checked</param>
		/// <returns>True if Filename exists, False otherwise</returns>
		bool FileExists(string Filename);
		#endregion
	}
}
