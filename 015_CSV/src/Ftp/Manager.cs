/*
 * Uploads exported files to a configured FTP host and prunes old sent files. SendFileFTP first
 * records the new file in the SentFile repository, then, if an FTP client is configured, sends
 * every record not yet sent by FTP and marks each as sent. Afterwards, when a retention in days is
 * set, it deletes files whose sent date is old enough together with their records. SendingFile is
 * raised before the upload, FileSended at the end in every case, and failures are logged rather
 * than thrown.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;

using CSV.DBStore;
using CSV.DBStore.SentFile;

using FtpClient;
using FtpClient.Config;

using Log;
using CSV.DBStore.SentFileOptions;

#endregion

namespace CSV.Ftp
{
    #region Class Manager

    /// <summary>
    /// Send file to FTP Host
    /// </summary>
    public static class Manager
    {
        #region Event

        /// <summary>
        /// Both events are raised with a null sender and null arguments.
        /// </summary>
        public static event EventHandler SendingFile;
        public static event EventHandler FileSended;

        #endregion

        #region Members

        private static string pHostFolder;

        #endregion

        #region Public Methods

        public static void SendFileFTP(string fileName)
        {
            try
            {
                SentFileOptions sfo = Config.Instance.ConfigSentFileOptions;
                Config.Instance.ConfigRepository.SentFile.Create(fileName, null, true, false);
                // A missing host folder falls back to an empty string, which is passed as is to
                // ChangeDirectory.
                pHostFolder = sfo.FtpHostFolder ?? string.Empty;

                if (SendingFile != null)
                {
                    SendingFile(null, null);
                }

                if (FtpClient.Config.Manager.Client != null)
                {
                    FtpClient.Config.Manager.Client.Connect();
                    FtpClient.Config.Manager.Client.ChangeDirectory(pHostFolder);
                    // Selects every record not yet sent by FTP, including files left from earlier
                    // failed calls, so they are retried now.
                    IEnumerable<SentFile> l_Files = Config.Instance.ConfigRepository.SentFile.SelectBySentFtp(false);

                    if (l_Files != null)
                    {
                        foreach (SentFile sf in l_Files)
                        {
                            try
                            {
                                FileStream fs = File.OpenRead(sf.FileName);
                                FtpClient.Config.Manager.Client.SendFile(fs, sf.FileName);
                                fs.Close();

                                // SentDate is set only once the file has been sent both by FTP and
                                // by mail, so a file cannot age out before both are done.
                                sf.SentByFtp = true;
                                if (sf.SentByMail == true)
                                {
                                    sf.SentDate = DateTime.Now.ToShortDateString();
                                }
                                Config.Instance.ConfigRepository.SentFile.Update(sf);
                            }
                            catch (Exception e)
                            {
                                // A failing file is logged and skipped; its record is not updated,
                                // so it stays pending for the next call.
                                LogFile.StoreError(e);
                            }
                        }
                    }
                    FtpClient.Config.Manager.Client.Disconnect();
                }
                {   // Check how old is the file and delete the file from memory if exceeds the limit and update DB
                    // Zero or less turns the cleanup off.
                    if (sfo.DelSentFileAfterDays > 0)
                    {   // Check Configuration
                        IEnumerable<SentFile> l_Files = Config.Instance.ConfigRepository.SentFile.SelectBySent(true);
                        if (l_Files != null)
                        {
                            foreach (SentFile sf in l_Files)
                            {
                                // A file is old once today reaches its sent date plus the limit:
                                // sent 10 days ago with a limit of 7, it is removed. The date is
                                // read with DateTime.Parse under the current culture, matching
                                // ToShortDateString, which wrote it.
                                if (DateTime.Compare(DateTime.Today, DateTime.Parse(sf.SentDate).AddDays(Convert.ToDouble(sfo.DelSentFileAfterDays))) >= 0)
                                {   // Old file
                                    try
                                    {
                                        if (File.Exists(sf.FileName))
                                        {
                                            File.Delete(sf.FileName);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        LogFile.StoreError(e);
                                    }
                                    finally
                                    {   // Update DB
                                        // The record is removed even when deleting the file
                                        // failed, so that file is not checked again.
                                        Config.Instance.ConfigRepository.SentFile.Delete(sf);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.StoreError(e);
            }
            finally 
            {
                // Runs after success or a logged failure alike, so listeners always learn that the
                // call has ended.
                if (FileSended != null)
                {
                    FileSended(null, null);
                }
            }
        }        

        #endregion
    }

    #endregion
}
