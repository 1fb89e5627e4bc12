/*
 * Switches scale diagnostics on and off through a marker file in the config folder, and finds the
 * newest diagnostic error log for a scale. The marker file's existence is the enabled flag and its
 * text is the log directory. LogFileDirectory reads that directory back, and GetFileName searches
 * it through getFiles.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Log;
using CbScaleCommunication.Communication;
using DorteTor.Path;

namespace CbWeightViewer
{
    public static class ScaleDiagnosticManager
    {
        /// <summary>
        /// Presence of this file is the enabled flag; its text, written on enabling, is the log
        /// directory.
        /// </summary>
        private static readonly string CFG_FILE = System.IO.Path.Combine(EnvironmentInfo.Instance.UMFConfigFolder, 
                                                                "diagnostic.txt");

        /// <summary>
        /// Fallback log directory, replaced whenever LogFileDirectory reads non-empty text from the
        /// marker file.
        /// </summary>
        static string _LogFileDirectory = EnvironmentInfo.Instance.ExternFolder;

        /// <summary>
        /// attivazione diagnostica
        /// </summary>
        public static bool Enabled
        {
            get
            {
                return File.Exists(CFG_FILE);
            }
            set
            {
                if (value)
                {
                    if (!Directory.Exists(EnvironmentInfo.Instance.UMFConfigFolder))
                    {
                        Directory.CreateDirectory(EnvironmentInfo.Instance.UMFConfigFolder);
                    }

                    if (!File.Exists(CFG_FILE))
                    {
                        using(StreamWriter sw = File.CreateText(CFG_FILE))
                        {
                            // Records the directory current at enabling time, so a
                            // LogFileDirectory set afterwards is not written here.
                            sw.Write(_LogFileDirectory);
                            sw.Flush();
                        }
                    }

                    // Runs on every true assignment, even when the marker file already existed.
                    ScaleCommandManager.StartDiagnostic();
                }
                else
                {
                    if (File.Exists(CFG_FILE))
                    {
                        File.Delete(CFG_FILE);
                    }
                }
            }
        }

        public static string LogFileDirectory
        {
            get
            {
                if (File.Exists(CFG_FILE))
                {
                    using (StreamReader sr = new StreamReader(CFG_FILE))
                    {
                        string p = sr.ReadToEnd();
                        if (!string.IsNullOrEmpty(p))
                        {
                            _LogFileDirectory = p;
                        }
                    }
                }

                return _LogFileDirectory;
            }
            set
            {
                // Only changes the cached field; while the marker file holds non-empty text, the
                // next get overwrites it.
                _LogFileDirectory = value;
            }
        }

        public static string GetFileName(string scaleId)
        {
            int? last = null;
            string fileLast = null;

            List<string> files = getFiles(LogFileDirectory, scaleId);
            // After the last backslash, each name must end in _<digits>.<ext>; otherwise the
            // number extraction or Convert.ToInt32 throws, and nothing here catches it.
            foreach (string file in files)
            {
                //----------------------------
                //taglio nome file
                string nomeFile = file.Substring(file.LastIndexOf('\\') + 1);
                //taglio numero
                string numberFile = nomeFile.Substring(nomeFile.LastIndexOf('_') + 1, nomeFile.LastIndexOf('.') - nomeFile.LastIndexOf('_') - 1);


                //controllo confronto con precedente	
                if (last != null)
                {
                    // Keeps the highest suffix, and on a tie the earlier file wins; suffixes 3,
                    // 12, 7 yield the _12 file.
                    if (Convert.ToInt32(numberFile) <= last)
                    {
                        continue;
                    }
                }

                //assegna
                fileLast = file;
                last = Convert.ToInt32(numberFile);
            }

            // Null when no file matched.
            return fileLast;
        }

        static List<string> getFiles(string path, string scaleId)
        {
            //lista di ritorno
            List<string> files = new List<string>();


            //lavoro tutti i file cartella
            try
            {
                string[] filesFolder = Directory.GetFiles(path);
                for (int i = 0; i < filesFolder.Length; i++)
                {
                    // Substring test on the full path, so the scale id may match in a folder name
                    // as well as in the file name.
                    if (filesFolder[i].Contains("diagerrorlog") && filesFolder[i].Contains(scaleId))
                    {
                        files.Add(filesFolder[i]);
                    }
                }
            }
            catch (Exception exc)
            {
                // A missing or unreadable folder is logged and yields the files collected so far,
                // usually none.
                LogFile.StoreError(exc);
            }
            return files;
        }
    }
}
