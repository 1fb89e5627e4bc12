/*
 * Keeps an archive of per-axle weighing results in the "AxlesArchive" table, keyed by "Id". It
 * does this through one lazily created manager that registers display captions, owns an
 * AxlesRepository and prints rows with the "AxlesArchive.xml" layout. Insert flattens up to ten
 * measured axles of an AxleWeighing into one Axles record and stores it through the repository.
 * DeleteUnusedAxlesData removes archive rows that no Weighing row points to. Init must run before
 * Repository, IRepository, either Print overload or Insert is used, because the repository field
 * stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBLib;
using DBLib.DataManager;
using ManagedFramework.Device.Printer;
using Log;
using AxleWeighing.Resources;

namespace AxleWeighing.AxlesArchive
{
    /// <summary>
    /// Manazer pro optimalizaci do databaze zapisovanych nebo oderzovanych dat 
    /// </summary>
    public class AxlesDbManager : ADataManager<Axles>
    {
        #region Constants

        // Tabulka v databazi. POZOR nutno mit vytvorenou v SQL SERVER CE
        public override string TableName
        {
            get { return "AxlesArchive"; }
        }

        // Tabulka v databazi. POZOR nutno mit vytvorenou v SQL SERVER CE
        public override string TableKey
        {
            get { return "Id"; }
        }

        /// <summary>
        /// Možnost zpřístubnit na PC v PcConnectServeru.
        /// </summary>
        public override bool AvailableOnPC { get { return true; } }

        #endregion Constants

        #region Privates

        /// <summary>
        /// Assigned only in Init, so it is null before Init runs; Repository and IRepository both
        /// return this same instance.
        /// </summary>
        private AxlesRepository pRepository;
        /// <summary>
        /// Holds the single instance handed out by Manager; the constructor is private, so no other
        /// code path creates one.
        /// </summary>
        private static AxlesDbManager pManager = null;

        #endregion Privates

        #region Publics
        /// <summary>
        /// Builds a new list on every get and holds only the ten weight columns Axle1 to Axle10,
        /// not the Direction, overload, speed or condition columns that also get captions.
        /// </summary>
        public override List<string> FieldList
        {
            get
            {
                List<string> lstFields = new List<string>();
                lstFields.Add("Axle1");
                lstFields.Add("Axle2");
                lstFields.Add("Axle3");
                lstFields.Add("Axle4");
                lstFields.Add("Axle5");
                lstFields.Add("Axle6");
                lstFields.Add("Axle7");
                lstFields.Add("Axle8");
                lstFields.Add("Axle9");
                lstFields.Add("Axle10");

                return lstFields;
            }
        }

        /// <summary>
        /// The static text helpers all go through Manager, so the first call of any of them creates
        /// the singleton and registers all captions.
        /// </summary>
        public static String GetHeaderText()
        {
            return AxlesDbManager.Manager.TextHeader;
        }

        public static String GetIdText()
        {
            return AxlesDbManager.Manager.GetCaption("Id");
        }

        public static String GetAxle1Text()
        {
            return AxlesDbManager.Manager.GetCaption("Axle1");
        }

        public static String GetAxle2Text()
        {
            return AxlesDbManager.Manager.GetCaption("Axle2");
        }

        public static String GetAxle3Text()
        {
            return AxlesDbManager.Manager.GetCaption("Axle3");
        }

        public static String GetAxle4Text()
        {
            return AxlesDbManager.Manager.GetCaption("Axle4");
        }

        public static String GetAxle5Text()
        {
            return AxlesDbManager.Manager.GetCaption("Axle5");
        }

        public static String GetAxle6Text()
        {
            return AxlesDbManager.Manager.GetCaption("Axle6");
        }

        public static String GetAxle7Text()
        {
            return AxlesDbManager.Manager.GetCaption("Axle7");
        }

        public static String GetAxle8Text()
        {
            return AxlesDbManager.Manager.GetCaption("Axle8");
        }

        public static String GetAxle9Text()
        {
            return AxlesDbManager.Manager.GetCaption("Axle9");
        }

        public static String GetAxle10Text()
        {
            return AxlesDbManager.Manager.GetCaption("Axle10");
        }

        /// <summary>
        /// The first access creates the instance and stores it through the null-coalescing
        /// assignment; later accesses return that same object.
        /// </summary>
        public static AxlesDbManager Manager
        {
            get { return pManager ?? (pManager = new AxlesDbManager()); }
        }

        /// <summary>
        /// Starts as the archive title resource set in the constructor, but callers may overwrite
        /// it, and GetHeaderText returns whatever value is current.
        /// </summary>
        public override string TextHeader
        {
            get
            {
                return pTextHeader;
            }
            set
            {
                pTextHeader = value;
            }
        }
       private string pTextHeader;
        /// <summary>
        /// Časopis měření
        /// </summary>
        public AxlesRepository Repository
        {
            get { return pRepository; }
        }

        /// <summary>
        /// Přepsání do repository 
        /// </summary>
        public override IRepository<Axles> IRepository
        {
            get { return pRepository; }
        }
        #endregion Publics

        #region Constructor parametric

        /// <summary>
        /// Captions are keyed by column name, with four per axle (weight, overload, speed,
        /// condition) built as resource text, a space and the axle number, so "OverloadAxle10" gets
        /// txt_OverloadAxle + " 10".
        /// </summary>
        private AxlesDbManager() : base()
        {
            TextHeader = Resources.Resource.txt_AxlesArchive;

            // Nazvy naplnime podle Caption ktery je definovany v layoutu
            AddCaption("Id", Resource.txt_Id);
            AddCaption("Direction", Resource.txt_Direction);
            AddCaption("Axle1", Resource.txt_Axle + " 1");
            AddCaption("OverloadAxle1", Resource.txt_OverloadAxle + " 1");
            AddCaption("SpeedAxle1", Resource.txt_SpeedAxle + " 1");
            AddCaption("CondAxle1", Resource.txt_CondAxle + " 1");
            AddCaption("Axle2", Resource.txt_Axle + " 2");
            AddCaption("OverloadAxle2", Resource.txt_OverloadAxle + " 2");
            AddCaption("SpeedAxle2", Resource.txt_SpeedAxle + " 2");
            AddCaption("CondAxle2", Resource.txt_CondAxle + " 2");
            AddCaption("Axle3", Resource.txt_Axle + " 3");
            AddCaption("OverloadAxle3", Resource.txt_OverloadAxle + " 3");
            AddCaption("SpeedAxle3", Resource.txt_SpeedAxle + " 3");
            AddCaption("CondAxle3", Resource.txt_CondAxle + " 3");
            AddCaption("Axle4", Resource.txt_Axle + " 4");
            AddCaption("OverloadAxle4", Resource.txt_OverloadAxle + " 4");
            AddCaption("SpeedAxle4", Resource.txt_SpeedAxle + " 4");
            AddCaption("CondAxle4", Resource.txt_CondAxle + " 4");
            AddCaption("Axle5", Resource.txt_Axle + " 5");
            AddCaption("OverloadAxle5", Resource.txt_OverloadAxle + " 5");
            AddCaption("SpeedAxle5", Resource.txt_SpeedAxle + " 5");
            AddCaption("CondAxle5", Resource.txt_CondAxle + " 5");
            AddCaption("Axle6", Resource.txt_Axle + " 6");
            AddCaption("OverloadAxle6", Resource.txt_OverloadAxle + " 6");
            AddCaption("SpeedAxle6", Resource.txt_SpeedAxle + " 6");
            AddCaption("CondAxle6", Resource.txt_CondAxle + " 6");
            AddCaption("Axle7", Resource.txt_Axle + " 7");
            AddCaption("OverloadAxle7", Resource.txt_OverloadAxle + " 7");
            AddCaption("SpeedAxle7", Resource.txt_SpeedAxle + " 7");
            AddCaption("CondAxle7", Resource.txt_CondAxle + " 7");
            AddCaption("Axle8", Resource.txt_Axle + " 8");
            AddCaption("OverloadAxle8", Resource.txt_OverloadAxle + " 8");
            AddCaption("SpeedAxle8", Resource.txt_SpeedAxle + " 8");
            AddCaption("CondAxle8", Resource.txt_CondAxle + " 8");
            AddCaption("Axle9", Resource.txt_Axle + " 9");
            AddCaption("OverloadAxle9", Resource.txt_OverloadAxle + " 9");
            AddCaption("SpeedAxle9", Resource.txt_SpeedAxle + " 9");
            AddCaption("CondAxle9", Resource.txt_CondAxle + " 9");
            AddCaption("Axle10", Resource.txt_Axle + " 10");
            AddCaption("OverloadAxle10", Resource.txt_OverloadAxle + " 10");
            AddCaption("SpeedAxle10", Resource.txt_SpeedAxle + " 10");
            AddCaption("CondAxle10", Resource.txt_CondAxle + " 10");

            // Both Print overloads pass this layout name to PrinterManager.
            LayoutName = "AxlesArchive.xml";
        }

        /// <summary>
        /// Returns a new Axles with no fields set here.
        /// </summary>
        public override Axles Create()
        {
            return new Axles();                       
        }
        #endregion Constructor parametric

        #region Implemented IDataManager

        /// <summary>
        /// The base class is initialised first, then the repository is built on the same connection
        /// manager and InitTable runs on the caller's command.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new AxlesRepository(connectionManager);
            pRepository.InitTable(command);
        }

        /// <summary>
        /// Tisk zaznamu
        /// </summary>
        /// <returns>Pocet vytistenych zaznamu</returns>
        public override Int32 Print(string sortBy, bool ascending, string where, IDbCommand command)
        {
            // Rows come from the repository with the caller's sort column, direction and filter; a
            // null or empty result returns 0 before any printer is selected.
            DataRow[] rows;
            rows = IRepository.GetRows(sortBy, ascending, where);
            if (rows == null || rows.Length == 0)
            {
                return 0;
            }
            try
            {
                // A NO_PRINTER result means no printer was chosen, so nothing counts as printed.
                // Otherwise every selected row is reported as printed.
                if (ManagedFramework.Device.Printer.PrinterCheckType.NO_PRINTER == PrinterManager.Print(PrinterManager.SelectPrint(), LayoutName, rows, true))
                    return 0;
            }
            catch (Exception ex)
            {
                // Printing errors are shown through LogFile.ShowError and counted as zero printed
                // rows instead of being thrown to the caller.
                LogFile.ShowError(ex);
                return 0;
            }
            return rows.Length;
        }

        /// <summary>
        /// Prints one record by reading its row again from the repository by Id; a null item
        /// returns 0 without touching the printer.
        /// </summary>
        public override Int32 Print(Axles item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }
            try
            {
                // For item.Id 42 the filter becomes "WHERE Id = 42", sorted by Id ascending; if
                // the printer call does not report NO_PRINTER, the method returns 1.
                if (ManagedFramework.Device.Printer.PrinterCheckType.NO_PRINTER == PrinterManager.Print(PrinterManager.SelectPrint(), LayoutName, IRepository.GetRows("Id", true, string.Format("WHERE Id = {0}", item.Id)), true))
                    
                    return 0;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                return 0;
            }
            return 1;
        }
        #endregion Implemented IDataManager

        /// <summary>
        /// Returns false, and writes nothing, when the weighing is null or has no axles; otherwise
        /// only Direction and the per-axle columns are copied.
        /// </summary>
        public bool Insert(AxleWeighing axleWeighing, IDbCommand command)
        {
            if (axleWeighing == null || axleWeighing.AxleNumber == 0)
            {
                return false;
            }
            try
            {
                global::AxleWeighing.AxlesArchive.Axles pAxles = new global::AxleWeighing.AxlesArchive.Axles();
                pAxles.Direction = axleWeighing.Direction;
                // Starts at -1 because every test below pre-increments it. The blocks therefore
                // check AxleNumber > 0, > 1 and so on up to > 9, and block k reads AxlesWeight[k -
                // 1].
                int pI = -1;

                // With AxleNumber 3, the first three blocks copy indices 0, 1 and 2, and Axle4 to
                // Axle10 keep whatever Axles starts with; axles past the tenth are never stored.
                if (axleWeighing.AxleNumber > ++pI)
                {
                    pAxles.Axle1 = axleWeighing.AxlesWeight[pI].Weight;
                    // The overload flag is true only when the axle state is exactly OVERLOAD; the
                    // condition value is combined from the overspeed flag and the state by
                    // PrintFunctions.getCond.
                    pAxles.OverloadAxle1 = axleWeighing.AxlesWeight[pI].State == Axle.StateType.OVERLOAD;
                    pAxles.SpeedAxle1 = axleWeighing.AxlesWeight[pI].Speed;
                    pAxles.CondAxle1 = PrintFunctions.getCond(axleWeighing.AxlesWeight[pI].Overspeed, axleWeighing.AxlesWeight[pI].State);
                }
                if (axleWeighing.AxleNumber > ++pI)
                {
                    pAxles.Axle2 = axleWeighing.AxlesWeight[pI].Weight;
                    pAxles.OverloadAxle2 = axleWeighing.AxlesWeight[pI].State == Axle.StateType.OVERLOAD;
                    pAxles.SpeedAxle2 = axleWeighing.AxlesWeight[pI].Speed;
                    pAxles.CondAxle2 = PrintFunctions.getCond(axleWeighing.AxlesWeight[pI].Overspeed, axleWeighing.AxlesWeight[pI].State);
                }
                if (axleWeighing.AxleNumber > ++pI)
                {
                    pAxles.Axle3 = axleWeighing.AxlesWeight[pI].Weight;
                    pAxles.OverloadAxle3 = axleWeighing.AxlesWeight[pI].State == Axle.StateType.OVERLOAD;
                    pAxles.SpeedAxle3 = axleWeighing.AxlesWeight[pI].Speed;
                    pAxles.CondAxle3 = PrintFunctions.getCond(axleWeighing.AxlesWeight[pI].Overspeed, axleWeighing.AxlesWeight[pI].State);
                }
                if (axleWeighing.AxleNumber > ++pI)
                {
                    pAxles.Axle4 = axleWeighing.AxlesWeight[pI].Weight;
                    pAxles.OverloadAxle4 = axleWeighing.AxlesWeight[pI].State == Axle.StateType.OVERLOAD;
                    pAxles.SpeedAxle4 = axleWeighing.AxlesWeight[pI].Speed;
                    pAxles.CondAxle4 = PrintFunctions.getCond(axleWeighing.AxlesWeight[pI].Overspeed, axleWeighing.AxlesWeight[pI].State);
                }
                if (axleWeighing.AxleNumber > ++pI)
                {
                    pAxles.Axle5 = axleWeighing.AxlesWeight[pI].Weight;
                    pAxles.OverloadAxle5 = axleWeighing.AxlesWeight[pI].State == Axle.StateType.OVERLOAD;
                    pAxles.SpeedAxle5 = axleWeighing.AxlesWeight[pI].Speed;
                    pAxles.CondAxle5 = PrintFunctions.getCond(axleWeighing.AxlesWeight[pI].Overspeed, axleWeighing.AxlesWeight[pI].State);
                }
                if (axleWeighing.AxleNumber > ++pI)
                {
                    pAxles.Axle6 = axleWeighing.AxlesWeight[pI].Weight;
                    pAxles.OverloadAxle6 = axleWeighing.AxlesWeight[pI].State == Axle.StateType.OVERLOAD;
                    pAxles.SpeedAxle6 = axleWeighing.AxlesWeight[pI].Speed;
                    pAxles.CondAxle6 = PrintFunctions.getCond(axleWeighing.AxlesWeight[pI].Overspeed, axleWeighing.AxlesWeight[pI].State);
                }
                if (axleWeighing.AxleNumber > ++pI)
                {
                    pAxles.Axle7 = axleWeighing.AxlesWeight[pI].Weight;
                    pAxles.OverloadAxle7 = axleWeighing.AxlesWeight[pI].State == Axle.StateType.OVERLOAD;
                    pAxles.SpeedAxle7 = axleWeighing.AxlesWeight[pI].Speed;
                    pAxles.CondAxle7 = PrintFunctions.getCond(axleWeighing.AxlesWeight[pI].Overspeed, axleWeighing.AxlesWeight[pI].State);
                }
                if (axleWeighing.AxleNumber > ++pI)
                {
                    pAxles.Axle8 = axleWeighing.AxlesWeight[pI].Weight;
                    pAxles.OverloadAxle8 = axleWeighing.AxlesWeight[pI].State == Axle.StateType.OVERLOAD;
                    pAxles.SpeedAxle8 = axleWeighing.AxlesWeight[pI].Speed;
                    pAxles.CondAxle8 = PrintFunctions.getCond(axleWeighing.AxlesWeight[pI].Overspeed, axleWeighing.AxlesWeight[pI].State);
                }
                if (axleWeighing.AxleNumber > ++pI)
                {
                    pAxles.Axle9 = axleWeighing.AxlesWeight[pI].Weight;
                    pAxles.OverloadAxle9 = axleWeighing.AxlesWeight[pI].State == Axle.StateType.OVERLOAD;
                    pAxles.SpeedAxle9 = axleWeighing.AxlesWeight[pI].Speed;
                    pAxles.CondAxle9 = PrintFunctions.getCond(axleWeighing.AxlesWeight[pI].Overspeed, axleWeighing.AxlesWeight[pI].State);
                }
                if (axleWeighing.AxleNumber > ++pI)
                {
                    pAxles.Axle10 = axleWeighing.AxlesWeight[pI].Weight;
                    pAxles.OverloadAxle10 = axleWeighing.AxlesWeight[pI].State == Axle.StateType.OVERLOAD;
                    pAxles.SpeedAxle10 = axleWeighing.AxlesWeight[pI].Speed;
                    pAxles.CondAxle10 = PrintFunctions.getCond(axleWeighing.AxlesWeight[pI].Overspeed, axleWeighing.AxlesWeight[pI].State);
                }
                // Success means the repository reported a positive result from Create for the new
                // record.
                return Repository.Create(pAxles, command) > 0;
            }
            catch (Exception ex)
            {
                // Unlike Print, errors here are only stored in the log, not shown, and the caller
                // just sees false.
                Log.LogFile.StoreError(ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes archive rows that no Weighing row uses as FirstAxlesId or SecondAxlesId and
        /// returns the affected row count; it overwrites the CommandText of the caller's command.
        /// </summary>
        public int DeleteUnusedAxlesData(IDbCommand command)
        {
            // The two LEFT JOINs test the two references separately: a row is picked only when
            // both joined columns are NULL, so a row that either reference uses is kept.
            string sql = string.Format("DELETE FROM {0} WHERE id IN (" +
                                        " SELECT ax.Id FROM {0} ax LEFT JOIN [Weighing] w ON w.FirstAxlesId = ax.Id LEFT JOIN [Weighing] w1 ON w1.SecondAxlesId = ax.Id WHERE w.FirstAxlesId IS NULL AND w1.SecondAxlesId IS NULL " +
                                       ")", TableName);

            command.CommandText = sql;
            // ExecuteNonQuery already returns the number of affected rows; Convert.ToInt32 passes
            // that count through unchanged.
            return Convert.ToInt32(command.ExecuteNonQuery());            
        }
    }
}
