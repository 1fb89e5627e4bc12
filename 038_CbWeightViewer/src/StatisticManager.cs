using System;
using System.IO;
using System.Data;

using CbScaleCommunication.Communication;
using DorteTor.Path;
using Log;

namespace CbWeightViewer
{
    // the table of access/use for a specified year
    public static class StatisticManager
    {
        //statistic file/files
        private static readonly string CFG_FILE = System.IO.Path.Combine(EnvironmentInfo.Instance.MFConfigFolder,
                                                                "statistic_enable.txt");

        /// <summary>
        /// attivazione statistiche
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
                    //verifica cartella esistente
                    if (!Directory.Exists(EnvironmentInfo.Instance.MFConfigFolder))
                    {
                        Directory.CreateDirectory(EnvironmentInfo.Instance.MFConfigFolder);
                    }

                    //verifica file esistente
                    if (!File.Exists(CFG_FILE))
                    {
                        FileStream fs = File.Create(CFG_FILE);
                        fs.Close();
                        fs.Dispose();
                    }

                    ScaleCommandManager.StartStatistic();
                }
                else
                {
                    //verifica se il file esiste e cancella
                    if (File.Exists(CFG_FILE))
                    {
                        File.Delete(CFG_FILE);
                    }
                }
            }
        }

        //statistic file/files path
        private static readonly string STATISTICS_PATH = System.IO.Path.Combine(EnvironmentInfo.Instance.HiddenSystemFolder,
                                                                       "Statistics");

        /// <summary>
        /// caricamento dei dati di utilizzo della pesa in un database
        /// </summary>
        /// <param name="scale">potrebbe essere A, B, C o D</param>
        /// <param name="year">anno su cui fare la ricerca</param>
        /// <returns></returns>
        public static DataTable LoadDataSource(string scale, string year,ref int loads)
        {
            // Reset first so callers get 0 on every early return.
            loads = 0;
            //verifico la cartella esista
            if (!Directory.Exists(STATISTICS_PATH))
            {
                // Null, not an empty table, when the folder is missing; callers must check.
                return null;
            }

            //recupero la lista dei file statistiche per questa scala
            string[] files = Directory.GetFiles(STATISTICS_PATH, 
                                                string.Format("{0}*ScaleStatistic_{1}.txt", year, GetScaleNumber(scale)));

            //verifico esistono file
            if (files == null)
            {
                // Directory.GetFiles returns an empty array rather than null, so with no matches
                // an empty table with its two columns is returned.
                return null;
            }

            //table di ritorno
            DataTable dt = new DataTable();
            dt.Columns.Add("Date", typeof(string));
            dt.Columns.Add("Count", typeof(int));

            //ciclo i file trovati
            foreach (string file in files)
            {
                using(StreamReader sr = new StreamReader(file))
                {
                    // A bad line stops reading only the rest of that file; rows already added and
                    // the running total stay, and the next file is still read.
                    try
                    {
                        while (!sr.EndOfStream)
                        {
                            //lettura riga file
                            string p = sr.ReadLine();
                            if(!string.IsNullOrEmpty(p))
                            {
                                //divisione riga file attraverso il carattere ";"
                                //esempio:
                                //19/12/2016;3
                                //19/12/2016 è la data delle statistiche riferita. Il 3 è il numero di volte in cui la scala è stata utilizzata
                                string[] riga = p.Split(new Char[] { ';' });

                                //creazione della nuova riga della datatbale
                                DataRow rw = dt.NewRow();
                                //assegnazione valori
                                rw[0] = riga[0];
                                // The string is converted to int by the DataTable; an empty or
                                // non-numeric count throws.
                                rw[1] = riga[1];

                                //somma utilizzi
                                if (!string.IsNullOrEmpty(riga[1]))
                                {
                                    // loads sums the second field over all files of the year, e.g.
                                    // lines "19/12/2016;3" and "20/12/2016;2" give 5.
                                    loads += Convert.ToInt32(riga[1]);
                                }

                                //aggiunta a table
                                dt.Rows.Add(rw);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogFile.StoreError(e);
                    }
                }
            }

            return dt;
        }

        //recupero numero di scala dalla lettera (A->1, B->2, C->3, D->4)
        static string GetScaleNumber(string scale)
        {
            // Scale letters A to D map to the digits used in the statistics file names; the match
            // is case-sensitive.
            switch (scale)
            {
                case "A":
                    return "1";
                case "B":
                    return "2";
                case "C":
                    return "3";
                case "D":
                    return "4";
                default:
                    return string.Empty;
            }
        }

        //cancellazione file statistiche per una anno specifico
        internal static void Delete(string scale, string year)
        {
            //verifico la cartella esista
            if (!Directory.Exists(STATISTICS_PATH))
            {
                // A missing folder means there is nothing to delete.
                return;
            }

            //recupero la lista dei file statistiche per questa scala
            string[] files = Directory.GetFiles(STATISTICS_PATH,
                                                string.Format("{0}*ScaleStatistic_{1}.txt", year, GetScaleNumber(scale)));

            //verifico esistono file
            if (files == null)
            {
                return;
            }

            foreach(string file in files)
            {
                // Uses the same file pattern as LoadDataSource, so it removes exactly the files
                // that would be loaded; the first failed delete stops the loop.
                File.Delete(file);
            }
        }
    }
}
