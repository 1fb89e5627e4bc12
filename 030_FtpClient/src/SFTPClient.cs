using System;
using System.IO;
using FtpClient.Config;
using Renci.SshNet;
using static FtpClient.Config.Manager;

namespace FtpClient
{
    /// <summary>
    /// SFTP client of the settings in FtpClient.xml (read at Connect), or of the host and port given for
    /// a test; the transfers are handed to SSH.NET.
    /// </summary>
    public class SFTP : iProtocol
    {
        string pHost;
        int pPort;
        SftpClient pClient;

        public SFTP() { }

        public SFTP(string host, int port)
        {
            pHost = host;
            pPort = port;
        }

        public bool Connect()
        {
            Config.Config c = Manager.Load();
            pClient = new SftpClient(pHost ?? c.Host, pHost != null ? pPort : c.Port, c.UserName, c.Password);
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
            if (!string.IsNullOrEmpty(Directory)) pClient.ChangeDirectory(Directory);
        }

        /// <summary>The callers pass the local path: the file is stored under its name in the current folder.</summary>
        public void SendFile(FileStream LocalFile, string RemoteFileName)
        {
            pClient.UploadFile(LocalFile, FTP.RemoteName(RemoteFileName));
        }

        public void DeleteFile(string FileName) { pClient.DeleteFile(FileName); }

        public void GetFile(string RemoteFileName, string LocalFileName, bool Overwrite)
        {
            if (!Overwrite && File.Exists(LocalFileName)) return;
            using (FileStream f = File.Create(LocalFileName))
                pClient.DownloadFile(RemoteFileName, f);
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
            using (var client = new SftpClient(pHost, port, user, password))
            {
                try { client.Connect(); }
                catch (Exception) { return EsitoTest.ConnessioneFallita; }
                try
                {
                    if (!string.IsNullOrEmpty(hostPath) && !client.Exists(hostPath)) return EsitoTest.PathErrato;
                    if (!string.IsNullOrEmpty(hostPath)) client.ChangeDirectory(hostPath);
                }
                catch (Exception ex)
                {
                    Log.LogFile.ReportError(ex);
                    return EsitoTest.Fallito;
                }
                try { client.WriteAllBytes(FTP.TestFileName, new byte[] { 0x54 }); }
                catch (Exception) { return EsitoTest.TrasferimentoFallito; }
                try { client.DeleteFile(FTP.TestFileName); }
                catch (Exception) { return EsitoTest.DeleteFallito; }
                return EsitoTest.Completato;
            }
        }
    }
}
