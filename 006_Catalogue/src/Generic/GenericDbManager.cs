/*
 * Manages the table of Generic entries on top of the CodeDescImg data manager base. The shared
 * Manager instance is created lazily and builds its GenericRepository on Init. The static helpers
 * read the header and the captions through that instance. The header text prefers the custom
 * header from the Generic configuration over the default label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBLib;
using DBLib.DataManager;
using Renvaren.Data.SmartClient;


namespace Catalogue.Generic
{
    /// <summary>
    /// Data manager for Generic entries, exposed through a shared instance that exists everywhere but
    /// on desktop Windows (Win32NT).
    /// </summary>
    public class GenericDbManager : Catalogue.CodeDescImg.CodeDescImgDbManager<Generic>
    {
        private static GenericDbManager pGenericDbMgr;

        /// <summary>
        /// Together with ReadOnly below, reports the entries as available on PC and editable.
        /// </summary>
        public override bool AvailableOnPC
        {
            get { return true; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// Builds a new two-item list on each get: Code and Description.
        /// </summary>
        public override List<string> FieldList
        {
            get
            {
                List<string> fieldList = new List<string>();
                fieldList.Add("Code");
                fieldList.Add("Description");
                return fieldList;
            }
        }

        public string pTextHeader = Localization.Resource.txt_Generic;
        /// <summary>
        /// Unlike the configuration manager's header, returns only the custom text, without the
        /// default label in brackets; the bracketed form comes from GetCompleteHeaderText.
        /// </summary>
        public override string TextHeader
        {
            get
            {
                if (!string.IsNullOrEmpty(Catalogue.Configuration.Manager.Instance.GenericCfg.CustomTextHeader))
                {
                    return Catalogue.Configuration.Manager.Instance.GenericCfg.CustomTextHeader;
                }
                else
                {
                    return pTextHeader;
                }
            }
            set { pTextHeader = value; }
        }

        public override string TableKey
        {
            get { return "Code"; }
        }


        public override string TableName
        {
            get { return "Generic"; }
        }

        /// <summary>
        /// The Header caption is taken from TextHeader once, here, so a custom header changed later
        /// does not update that caption.
        /// </summary>
        internal GenericDbManager()
            : base()
        {
            //Header
            AddCaption("Header", TextHeader);

            // Code
            AddCaption("Code", Localization.Resource.txt_Code);

            // Description
            AddCaption("Description", Localization.Resource.txt_Desc);

            // Image
            AddCaption("Image", Localization.Resource.txt_Img);

            // Enabled - Image
            AddImage("EnabledImage", Localization.Resource.Generic);

            LayoutName = "GenericArchive.xml";
        }

        public static string GetHeaderText()
        {
            return Manager.TextHeader;
        }

        /// <summary>
        /// Example: a custom header "Bins" gives "Bins [&lt;Generic label&gt;]". With no custom
        /// header and no header set, the label appears twice, as "&lt;label&gt; [&lt;label&gt;]".
        /// </summary>
        public static string GetCompleteHeaderText()
        {
            return string.Format("{0} [{1}]",
                                   Manager.TextHeader,
                                   Localization.Resource.txt_Generic);
        }

        /// <summary>
        /// The caption lookups use GetCaption on the shared instance with the keys registered in
        /// the constructor.
        /// </summary>
        public static string GetCodeText()
        {
            return Manager.GetCaption("Code");
        }

        public static string GetDescriptionText()
        {
            return Manager.GetCaption("Description");
        }

        public static string GetImageText()
        {
            return Manager.GetCaption("Image");
        }

        /// <summary>
        /// Null on desktop Windows, so the static helpers throw there.
        /// </summary>
        public static GenericDbManager Manager
        {
            get
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    return null;
                }
                else
                {
                    if (pGenericDbMgr == null)
                    {
                        pGenericDbMgr = new GenericDbManager();
                    }
                    return pGenericDbMgr;
                }
            }
        }

        /// <summary>
        /// Replaces the repository on each Init; until the first Init, Repository and IRepository
        /// return null.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new GenericRepository(connectionManager);
            pRepository.InitTable(command);
        }

        private GenericRepository pRepository;
        public GenericRepository Repository
        {
            get
            {
                return pRepository;
            }
        }

        public override Generic Create()
        {
            return new Generic();
        }

        public override DBLib.IRepository<Generic> IRepository
        {
            get { return pRepository; }
        }
    }
}
