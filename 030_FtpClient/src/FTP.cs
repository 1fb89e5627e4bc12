/*
 * Declares the shared FTP vocabulary: delegates for connection, sent-command and response
 * callbacks, enums for server, transfer, file and connection mode, a response struct pairing a
 * number with text, and iProtocol, the contract for connecting, directory and file operations and
 * a credentials test.
 */
using System.Windows;
using System.Windows.Forms;

using System.IO;
using System.Net.Sockets; 
using static FtpClient.Config.Manager;
using FtpClient.Localization;


namespace FtpClient
{
    public delegate void FTPConnectedHandler(FTP source);
    public delegate void FTPCommandHandler(FTP source, string CommandSent);
    public delegate void FTPResponseHandler(FTP source, FTPResponse Response);
    
    public enum FTPServerType
    {
        Unix,
        Windows,
        Unknown
    }
    public enum FTPTransferType
    {
        Binary,
        ASCII
    }
    public enum FTPFileType
    {
        File,
        Directory
    }
    
    /// <summary>
    /// With no access modifier this enum is internal, unlike the public enums above.
    /// </summary>
    enum FTPMode
    {
        Passive,
        Active
    }
    
    public struct FTPResponse
    {
        public int ID;
        public string Text;
    }

    public interface iProtocol
    {
        bool Connect();
        void Disconnect();
        void CreateDirectory(string Directory);
        void DeleteDirectory(string Directory);
        void ChangeDirectory(string Directory);
        void SendFile(FileStream LocalFile, string RemoteFileName);
        void DeleteFile(string FileName);
        void GetFile(string RemoteFileName, string LocalFileName, bool Overwrite);
        /// <summary>
        /// Test takes its connection parameters as arguments instead of relying on an earlier
        /// Connect call.
        /// </summary>
        EsitoTest Test(string user, string password, string hostPath, int port);
    }
}
