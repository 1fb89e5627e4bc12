using System;
using System.IO;
using FluentFTP;
using FtpClient.Config;
using static FtpClient.Config.Manager;

namespace FtpClient
{
    /// <summary>
    /// FTP client of the settings in FtpClient.xml (read at Connect), or of the host and port given for
    /// a test; the transfers are handed to FluentFTP.
    /// </summary>
    public class FTP : iProtocol
    {
        string pHost;
        int pPort;
        FluentFTP.FtpClient pClient;

        public FTP() { }

        public FTP(string host, int port)
        {
            pHost = host;
            pPort = port;
        }

        /// <summary>
        /// Opens the settings screen (modal): host, user, password, port, protocol.
        /// </summary>
        public static void ShowConfiguration()
        {
            using (ConfigForm form = new ConfigForm())
                form.ShowDialog();
        }

        public bool Connect()
        {
            Config.Config c = Manager.Load();
            pClient = new FluentFTP.FtpClient(pHost ?? c.Host, c.UserName, c.Password, pHost != null ? pPort : c.Port);
            pClient.Connect();
            return pClient.IsConnected;
        }

        public void Disconnect()
        {
            if (pClient == null) return;
            pClient.Disconnect();
            pClient.Dispose();
            pClient = null;
        }

        public void CreateDirectory(string Directory) { pClient.CreateDirectory(Directory); }

        public void DeleteDirectory(string Directory) { pClient.DeleteDirectory(Directory); }

        /// <summary>An empty folder keeps the login folder.</summary>
        public void ChangeDirectory(string Directory)
        {
            if (!string.IsNullOrEmpty(Directory)) pClient.SetWorkingDirectory(Directory);
        }

        /// <summary>The callers pass the local path: the file is stored under its name in the current folder.</summary>
        public void SendFile(FileStream LocalFile, string RemoteFileName)
        {
            if (pClient.UploadStream(LocalFile, RemoteName(RemoteFileName), FtpRemoteExists.NoCheck) != FtpStatus.Success)
                throw new IOException(RemoteFileName);
        }

        public void DeleteFile(string FileName) { pClient.DeleteFile(FileName); }

        public void GetFile(string RemoteFileName, string LocalFileName, bool Overwrite)
        {
            pClient.DownloadFile(LocalFileName, RemoteFileName, Overwrite ? FtpLocalExists.Overwrite : FtpLocalExists.Skip);
        }

        public EsitoTest Test(string user, string password, string hostPath)
        {
            return Test(user, password, hostPath, pPort);
        }

        /// <summary>
        /// Logs in, enters hostPath, writes a small file there and deletes it again.
        /// </summary>
        public EsitoTest Test(string user, string password, string hostPath, int port)
        {
            using (var client = new FluentFTP.FtpClient(pHost, user, password, port))
            {
                try { client.Connect(); }
                catch (Exception) { return EsitoTest.ConnessioneFallita; }
                try
                {
                    if (!string.IsNullOrEmpty(hostPath) && !client.DirectoryExists(hostPath)) return EsitoTest.PathErrato;
                    if (!string.IsNullOrEmpty(hostPath)) client.SetWorkingDirectory(hostPath);
                }
                catch (Exception ex)
                {
                    Log.LogFile.ReportError(ex);
                    return EsitoTest.Fallito;
                }
                try { client.UploadBytes(new byte[] { 0x54 }, TestFileName, FtpRemoteExists.NoCheck); }
                catch (Exception) { return EsitoTest.TrasferimentoFallito; }
                try { client.DeleteFile(TestFileName); }
                catch (Exception) { return EsitoTest.DeleteFallito; }
                return EsitoTest.Completato;
            }
        }

        internal const string TestFileName = "FtpClientTest.txt";

        internal static string RemoteName(string path)
        {
            return path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }
    }
}
