/*
 * Data layer for plates. PlateRepository reads and creates the Plate table, and PlateDbManager
 * owns that repository along with the captions, image and header text. PlateDbMgr creates the
 * manager lazily, and Init must be called before Repository is used, because the repository is
 * built there. SetCurrentByCode looks up one plate by its code and makes it Current, using either
 * the caller's command or one it opens and closes itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBLib;
using AdvUIControls.Media;
using Renvaren.Data.DataAdapter;
using Renvaren.Controls.CommonControls;
using Renvaren.Controls.SmartGrid;
using Renvaren.Controls.PictureBoxControl;
using Renvaren.Controls.AdvancedList;
using Log;
using Catalogue.CodeDescImg;

namespace Catalogue.Plate
{
    public class PlateRepository : CodeDescImgRepository<Plate>
    {
        public override string TableName { get { return "Plate"; } }
        internal PlateRepository(DispatcherConnection manager) : base(manager) { }
        protected override Plate CreateItem()
        {
            return (new Plate());
        }

        /// <summary>
        /// Returns 0 without running any query against the table.
        /// </summary>
        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        /// <summary>
        /// Returns 0 when no command is given; otherwise returns the result of ExecuteNonQuery for
        /// the CREATE TABLE statement.
        /// </summary>
        protected override int CreateTable(IDbCommand command)
        {
            if (command == null)
            {
                return 0;
            }
            // Column sizes are read from the PlateDbMgr singleton, and Code is the primary key.
            command.CommandText =
                String.Format("CREATE TABLE [{0}](Code NVARCHAR({1}) PRIMARY KEY NOT NULL, Description NVARCHAR({2}), Image NVARCHAR({3}))",
                                this.TableName, PlateDbManager.PlateDbMgr.Code_Max_Length, PlateDbManager.PlateDbMgr.Description_Max_Length, PlateDbManager.PlateDbMgr.Image_Max_Length);

            return command.ExecuteNonQuery();
        }
    }

    public class PlateDbManager : CodeDescImgDbManager<Plate>
    {
        #region Construction
        private PlateRepository pRepository;
        private static PlateDbManager pPlateDbMgr;

        public override bool AvailableOnPC {get {return (true);}}
        public override bool ReadOnly {get {return (false);}}

        /// <summary>
        /// A new list is built on every read and holds Code and Description only.
        /// </summary>
        public override List<string> FieldList
        {
            get
            {
                List<string> lstFields = new List<string>();
                lstFields.Add("Code");
                lstFields.Add("Description");
                return lstFields;
            }
        }

        public string pTextHeader = Localization.Resource.txt_Plate;
        /// <summary>
        /// A custom header replaces the default text outright; GetCompleteHeaderText is the method
        /// that adds the bracketed default.
        /// </summary>
        public override string TextHeader
        {
            get 
            {
                if (!string.IsNullOrEmpty(Catalogue.Configuration.Manager.Instance.PlateCfg.CustomTextHeader))
                {
                    return Catalogue.Configuration.Manager.Instance.PlateCfg.CustomTextHeader;
                }
                return pTextHeader;
            }
            set { pTextHeader = value; }
        }
        public override string TableKey { get { return "Code"; } }

        public override string TableName { get { return "Plate"; } }

        public PlateRepository Repository { get { return (pRepository); } }

        public PlateDbManager() : base()
        {
            // TextHeader is evaluated once here, so the caption gets whatever custom header is
            // configured at construction.
            AddCaption("Header", TextHeader);
            AddCaption("Code", Localization.Resource.txt_PlateCode);
            AddCaption("Description", Localization.Resource.txt_PlateDescrption);
            AddCaption("Image", Localization.Resource.txt_PlateImage);
            AddImage("EnabledImage", Localization.Resource.Plate);
            LayoutName = @"PlateArchive.xml";
        }
        public static string GetHeaderText()
        {
            return (PlateDbMgr.TextHeader);
        }

        /// <summary>
        /// With custom header A, this returns A followed by the localized default in brackets. When
        /// the header equals the default, it is returned alone.
        /// </summary>
        public static string GetCompleteHeaderText()
        {
            if (!PlateDbMgr.TextHeader.Equals(Localization.Resource.txt_Plate))
            {
                return String.Format("{0} [{1}]", PlateDbMgr.TextHeader, Localization.Resource.txt_Plate);
            }
            else
            {
                return PlateDbMgr.TextHeader;
            }
        }

        /// <summary>
        /// These getters read the captions registered in the constructor, by key.
        /// </summary>
        public static string GetCodeText()
        {
            return PlateDbMgr.GetCaption("Code");
        }
        public static string GetDescriptionText()
        {
            return PlateDbMgr.GetCaption("Description");
        }
        public static string GetImageText()
        {
            return PlateDbMgr.GetCaption("Image");
        }

        /// <summary>
        /// Returns null on desktop Windows (Win32NT), so callers there must check for
        /// null.
        /// </summary>
        public static PlateDbManager PlateDbMgr
        {
            get
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    return null;
                }
                if (pPlateDbMgr == null)
                {
                    pPlateDbMgr = new PlateDbManager();
                }
                return pPlateDbMgr;
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// The base setup runs first; the repository is then created on the same connection, and
        /// its table is initialised with the caller's command.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new PlateRepository(connectionManager);
            pRepository.InitTable(command);
        }

        public override Plate Create()
        {
            return (new Plate());
        }

        public override IRepository<Plate> IRepository
        {
            get
            {
                return (pRepository);
            }
        }
        #endregion

        /// <summary>
        /// Current is set to whatever Select returns, so an unknown code leaves Current null and
        /// the method returns false. The code is passed through Utility.GetValue before it is
        /// placed in the quoted WHERE clause.
        /// </summary>
        public bool SetCurrentByCode(string code, IDbCommand command)
        {
            this.Current = Repository.Select(String.Format("WHERE Code = '{0}'", Utility.GetValue(code)), command);
            return (this.Current != null);
        }
        public bool SetCurrentByCode(string code)
        {
            IDbCommand command = null;
            try
            {
                // The command is created here and closed in finally whether the lookup succeeds or
                // throws. An exception is shown through LogFile.ShowError and the method returns
                // false.
                command = this.ConnectionManager.CreateCommand();
                return (this.SetCurrentByCode(code, command));
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                this.ConnectionManager.Close(command);
            }
            return (false);
        }
    }
}
