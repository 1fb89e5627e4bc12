/*
 * Data manager for coefficients: it registers captions, an image and the two allowed operation
 * values, owns the CoefficientRepository created in Init, and applies the current coefficient to a
 * weight string. The static helpers reach one lazily created instance through CoefficientDbMgr,
 * which is null on Win32NT. pRepository is assigned only in Init, so Init must run before
 * Repository, IRepository, Print or SetCurrent with a command are used. Printing reads rows
 * through the repository and hands them to PrinterManager together with the CoeffArchive.xml
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DBLib;
using DBLib.DataManager;
using ManagedFramework.Device.Printer;
using ManagedFramework.Utility;

namespace Catalogue.Coefficient
{
    public class CoefficientDbManager : ADataManager<Coefficient>
    {
        /// <summary>
        /// These column names also serve as caption keys in AddCaption and as the data source key
        /// for Operation; "Code" is written inline instead.
        /// </summary>
        public const string Value = "Value";
        public const string Operation = "Operation";
        public const string Round = "Round";

        /// <summary>
        /// The exact strings stored in Operation; getResult and the editor panel compare against
        /// them, so any other spelling falls through their checks.
        /// </summary>
        public const string Multiplication = "Multiplication";
        public const string Division = "Division";

        private CoefficientRepository pRepository;

        /// <summary>
        /// Backing field for CoefficientDbMgr; it is filled on first access, and only when not on
        /// Win32NT.
        /// </summary>
        private static CoefficientDbManager pCoefficientDbMgr;

        #region Overrides

        public override bool AvailableOnPC { get { return true; } }
        public override bool ReadOnly { get { return false; } }

        /// <summary>
        /// Builds a new list on each call, in column order Code, Value, Operation, Round.
        /// </summary>
        public override List<string> FieldList
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("Code");
                list.Add(Value);
                list.Add(Operation);
                list.Add(Round);
                return list;
            }
        }

        /// <summary>
        /// Starts from Coefficient.Code_Max_Length (9); setting it afterwards changes only this
        /// manager's copy.
        /// </summary>
        private int pCode_Max_Length = Catalogue.Coefficient.Coefficient.Code_Max_Length;
        public int Code_Max_Length
        {
            get { return pCode_Max_Length; }
            set { pCode_Max_Length = value; }
        }

        public override string TextHeader
        {
            get { return Configuration.CoefficientCfgDbManager.GetTextHeader(); }
            // The setter discards the value, so the header is always read from the configuration
            // manager.
            set { }
        }

        public string ResultHeader { get { return Configuration.CoefficientCfgDbManager.GetTextResult(); } }

        public override string TableKey { get { return "Code"; } }

        public override string TableName { get { return "Coeff"; } }

        #endregion Overrides
        #region Properties

        public CoefficientRepository Repository { get { return pRepository; } }

        /// <summary>
        /// Private, so CoefficientDbMgr is the only place an instance is created.
        /// </summary>
        private CoefficientDbManager()
            : base()
        {
            this.AddCaption("Header", Configuration.CoefficientCfgDbManager.GetTextHeader());
            this.AddCaption("Code", Localization.Resource.txt_CoeffCode);
            this.AddCaption(Value, Localization.Resource.txt_CoeffValue);
            this.AddCaption(Operation, Localization.Resource.txt_CoeffOperation);
            this.AddCaption(Round, Localization.Resource.txt_CoeffRound);

            this.AddImage("EnabledImage", Localization.Resource.Base);

            // Limits Operation to the two stored keys, each paired with its localized label.
            this.AddDataSourceItem(Operation, Multiplication, Localization.Resource.txt_CoeffOpMulti);
            this.AddDataSourceItem(Operation, Division, Localization.Resource.txt_CoeffOpDiv);

            LayoutName = "CoeffArchive.xml";
        }

        public static string GetHeaderText()
        {
            return CoefficientDbMgr.TextHeader;
        }

        public static string GetCompleteHeaderText()
        {
            // Appends the generic coefficient label in brackets only when the configured header
            // differs from it: a header "Factor" with a different label X gives "Factor [X]".
            if (!(CoefficientDbMgr.TextHeader.Equals(Localization.Resource.txt_Coeff)))
            {
                return string.Format("{0} [{1}]", CoefficientDbMgr.TextHeader, Localization.Resource.txt_Coeff);
            }
            else
            {
                return CoefficientDbMgr.TextHeader;
            }
        }

        public static string GetCodeText()
        {
            return CoefficientDbMgr.GetCaption("Code");
        }

        public static string GetValueText()
        {
            return CoefficientDbMgr.GetCaption(CoefficientDbManager.Value);
        }

        public static string GetOperationText()
        {
            return CoefficientDbMgr.GetCaption(CoefficientDbManager.Operation);
        }

        public static string GetRoundText()
        {
            return CoefficientDbMgr.GetCaption(CoefficientDbManager.Round);
        }

        /// <summary>
        /// Lazily created singleton; it is null on desktop Windows (Win32NT), so every
        /// static helper above depends on running elsewhere.
        /// </summary>
        public static CoefficientDbManager CoefficientDbMgr
        {
            get
            {
                // Returns null on Win32NT before any instance is created, so the static caption
                // helpers need another platform.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    return null;
                }
                if (pCoefficientDbMgr == null)
                {
                    pCoefficientDbMgr = new CoefficientDbManager();
                }
                return pCoefficientDbMgr;
            }
        }

        #endregion Properties

        #region Methods

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);

            // A new repository is created on every Init and its table is initialised with the same
            // command.
            pRepository = new CoefficientRepository(connectionManager);
            pRepository.InitTable(command);
        }

        public override IRepository<Coefficient> IRepository
        {
            get { return pRepository; }
        }

        #region Link data

        public override Coefficient Create()
        {
            return new Coefficient();
        }

        public string GetCurrentResult(string weight)
        {
            // An empty weight or no current coefficient gives an empty string, not "0".
            if (string.IsNullOrEmpty(weight)) { return string.Empty; }

            if (this.Current == null) { return string.Empty; }

            double peso = 0;
            try
            {
                // If the text from MathStr.GetWeight fails to parse, the failure is logged and
                // peso stays 0, so the result is computed from a weight of 0.
                peso = double.Parse(MathStr.GetWeight(weight));
            }
            catch
            {
                Log.LogFile.StoreMessage("Coefficent weight parse failed!");
            }

            // Example: weight 10 with Value 4 gives 40 for Multiplication and 2.5 for Division.
            decimal filResult = getResult(peso, this.Current.Value, this.Current.Operation);

            // A null or zero Round means no rounding; otherwise Arrotonda.Round receives Round as
            // a decimal with TipoArrotondamento.Matematico.
            if (this.Current.Round != null && this.Current.Round.Value != 0)
            {
                return Arrotonda.Round(filResult, (decimal)this.Current.Round.Value, TipoArrotondamento.Matematico).ToString();
            }

            return filResult.ToString();
        }

        private decimal getResult(double weight, double? coeff, string operat)
        {
            // A null or zero coefficient returns 0 before any division, so dividing by zero never
            // occurs here.
            if (coeff == 0 || coeff == null)
            {
                return 0.0M;
            }
            else
            {
                if (operat == CoefficientDbManager.Division)
                {
                    double? d = weight / coeff;
                    // Casting a double to decimal throws OverflowException when the value lies
                    // outside the decimal range.
                    return (decimal)d.Value;
                }
                else if (operat == CoefficientDbManager.Multiplication)
                {
                    double? d = weight * coeff;
                    return (decimal)d.Value;
                }
            }

            // Reached for any operation other than the two keys, which also yields 0.
            return 0.0M;
        }

        public override int Print(string sortBy, bool ascending, string where, IDbCommand command)
        {
            DataRow[] rows = this.IRepository.GetRows(sortBy, ascending, @where);
            // With no matching rows it returns 0 and no printer is selected.
            if (rows == null || rows.Length == 0)
            {
                return 0;
            }

            try
            {
                // OK and PrintCanceled both count as success and return the row count; any other
                // status, or an exception, returns 0.
                switch (PrinterManager.Print(PrinterManager.SelectPrint(), LayoutName, rows, true))
                {
                    case PrinterCheckType.OK:
                    case PrinterCheckType.PrintCanceled:
                        break;
                    default:
                        return 0;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);

                return 0;
            }
            return rows.Length;
        }
        public override int Print(Coefficient item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }

            try
            {
                // The PrinterManager status is not inspected here, so 1 is returned unless an
                // exception is thrown.
                PrinterManager.Print(PrinterManager.SelectPrint(), LayoutName, this.IRepository.GetRows("Code", true, string.Format("WHERE Code = '{0}'", item.Code)), true);
            }
            catch (System.Exception ex)
            {
                Log.LogFile.ShowError(ex);
                return 0;
            }
            return 1;
        }

        public void SetCurrent(int? code, IDbCommand command)
        {
            // Without a command, setCurrent opens its own through ConnectionManager and calls back
            // into this method with it.
            if (command == null)
            {
                setCurrent(code);
            }
            else
            {
                Coefficient current = null;
                // A null code passes null on; a code not found in the table yields a new
                // Coefficient that carries only that code.
                if (code != null)
                {
                    current = Repository.Select(string.Format("WHERE Code = {0}", code.Value.ToString()), command);
                    if (current == null)
                    {
                        current = new Coefficient();
                        current.Code = code;
                    }
                }
                // Hands the resolved item, or null, to the SetCurrent overload that takes a
                // Coefficient.
                SetCurrent(current, command);
            }
        }

        private void setCurrent(int? code)
        {
            IDbCommand command = null;
            try
            {
                // Errors are reported rather than rethrown, and the command is disposed in finally
                // whether or not the call succeeds.
                command = ConnectionManager.CreateCommand();
                SetCurrent(code, command);
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
            finally
            {
                if (command != null) command.Dispose();
            }
        }
        #endregion Link data

        #endregion Methods
    }
}
