/*
 * Manages customer records for the catalogue. The constructor registers captions, an image and a
 * layout name, and Init binds a CustomerRepository to the connection. Static Get*Text helpers read
 * the header and captions from the shared instance for display. SetCurrentByCode loads a record by
 * its code into Current, and AddByCode inserts a record with an empty description and then tries
 * to make it current.
 */
using System;
using System.Collections.Generic;
using Catalogue.Localization;
using DBLib;
using System.Data;
using System.Drawing;

namespace Catalogue.Customer
{
    [NodeClass("Customer", "Users")]
    public class CustomerDbManager : CodeDescImg.CodeDescImgDbManager<Customer>
    {
        #region Properties

        private CustomerRepository pRepository;
        private string pTextHeader = Resource.txt_Customer;

        public override bool AvailableOnPC { get { return true; } }
        public override bool ReadOnly { get { return false; } }

        /// <summary>
        /// A new list is built on every read, so callers may change it freely. It holds Code and
        /// Description but not Image.
        /// </summary>
        public override List<string> FieldList
        {
            get
            {
                List<string> fields = new List<string>();
                fields.Add("Code"); fields.Add("Description"); return fields;
            }
        }

        /// <summary>
        /// Here a non-empty custom header from the customer configuration replaces the default
        /// entirely. The configuration manager's header differs: it keeps the default in brackets.
        /// </summary>
        public override string TextHeader
        {
            get 
            {
                if (!string.IsNullOrEmpty(Catalogue.Configuration.Manager.Instance.CustomerCfg.CustomTextHeader))
                {
                    return Catalogue.Configuration.Manager.Instance.CustomerCfg.CustomTextHeader;
                }
                return pTextHeader;
            }
            set { pTextHeader = value; }
        }

        public override string TableKey
        {
            get { return "Code"; }
        }

        public override string TableName
        {
            get { return "Customer"; }
        }

        public CustomerRepository Repository
        {
            get { return pRepository; }
        }

        public static string GetHeaderText()
        {
            return CustomerDbMgr.TextHeader;
        }

        public static string GetCompleteHeaderText()
        {
            // The resource default is appended in brackets only when the header differs from it.
            // For example, a custom header Clients gives "Clients [Customer]" if the default is
            // Customer; a header equal to the default is returned unchanged.
            if (!(CustomerDbMgr.TextHeader.Equals(Resource.txt_Customer)))
            {
                return string.Format("{0} [{1}]", CustomerDbMgr.TextHeader, Resource.txt_Customer);
            }
            return CustomerDbMgr.TextHeader;
        }

        public static string GetCodeText()
        {
            return CustomerDbMgr.GetCaption("Code");
        }

        public static string GetDescriptionText()
        {
            return CustomerDbMgr.GetCaption("Description");
        }

        public static string GetImageText()
        {
            return CustomerDbMgr.GetCaption("Image");
        }
        #endregion

        #region Constructors

        public CustomerDbManager() : base() 
        {
            // The Header caption is captured once from TextHeader. It therefore holds whatever
            // custom header existed at construction and does not follow later changes.
            AddCaption("Header", TextHeader);
            AddCaption("Code", Resource.txt_CustomerCode);
            AddCaption("Description", Resource.txt_CustomerDescrption);
            AddCaption("Image", Resource.txt_CustomerImage);
            AddImage("EnabledImage", Resource.Users);
            LayoutName = "CustomerArchive.xml";
        }

        private static CustomerDbManager pCustomerDbMgr;
        public static CustomerDbManager CustomerDbMgr
        {
            get
            {
                if (System.Environment.OSVersion.Platform == PlatformID.Win32NT)
                    return null;
                if (pCustomerDbMgr == null)
                    pCustomerDbMgr = new CustomerDbManager();
                return pCustomerDbMgr;
            }
        }
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new CustomerRepository(connectionManager);
            pRepository.InitTable(command);
        }

        #endregion

        #region Methods (override)

        public override Customer Create()
        {
            return new Customer();
        }

        public override DBLib.IRepository<Customer> IRepository
        {
            get { return pRepository; }
        }

        /// <summary>
        /// Current becomes the selected record, or null when no row has that code, and the return
        /// value reports which. The code passes through Utility.GetValue before it is placed in the
        /// WHERE text.
        /// </summary>
        public bool SetCurrentByCode(string code, System.Data.IDbCommand command)
        {
            Current = Repository.Select(string.Format("WHERE Code = '{0}'", DBLib.Utility.GetValue(code)), command);
            return (Current != null);
        }

        /// <summary>
        /// This overload opens its own command and closes it in finally, which also runs when the
        /// try block returns. Any exception is logged and reported as false. If the select itself
        /// throws, Current keeps its previous value.
        /// </summary>
        public bool SetCurrentByCode(string code)
        {
            IDbCommand cmd = null;
            try
            {
                cmd = ConnectionManager.CreateCommand();
                return SetCurrentByCode(code, cmd);
            }
            catch (Exception e)
            {
                Log.LogFile.ShowError(e);
            }
            finally
            {
                ConnectionManager.Close(cmd);
            }
            return false;
        }

        /// <summary>
        /// Customers
        /// Add Customer record with specified code
        /// </summary>
        /// <param name="val">Customer code</param>
        public bool AddByCode(string val)
        {
            // The insert goes through the shared CustomerDbMgr repository, while the new record is
            // made current on this instance. Only an exception while building or inserting the
            // record gives false. A failed lookup afterwards is caught inside SetCurrentByCode, so
            // the method still returns true.
            try
            {
                Customer newItem = new Customer();
                newItem.Code = val;
                newItem.Description = "";
                CustomerDbMgr.Repository.Create(newItem);
                this.SetCurrentByCode(newItem.Code);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
