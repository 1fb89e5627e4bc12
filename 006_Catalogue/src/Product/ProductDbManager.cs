/*
 * Manages product records in the same way as the customer manager, with an added CoeffCode field
 * and caption. The constructor subscribes to its own CurrentChanged event. Each time the current
 * product changes, the coefficient manager's current item is moved to that product's CoeffCode, or
 * cleared when there is no product. ProductRepository reads its table name and column widths from
 * the shared ProductDbMgr. Repository stays null until Init has been called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBLib;
using Catalogue.Localization;
using System.Drawing;

namespace Catalogue.Product
{
    [NodeClass("Product", "Product")]
    public class ProductDbManager : CodeDescImg.CodeDescImgDbManager<Product>
    {
        private ProductRepository pRepository;

        public override bool AvailableOnPC { get { return true; } }
        public override bool ReadOnly { get { return false; } }

        /// <summary>
        /// Returns Code, Description and CoeffCode, built fresh on each read.
        /// </summary>
        public override List<string> FieldList
        {
            get
            {
                List<string> fields = new List<string>();
                fields.Add("Code"); fields.Add("Description"); fields.Add("CoeffCode"); return fields;
            }
        }

        public string pTextHeader = Resource.txt_Product;

        public override string TextHeader
        {
            get 
            {
                // A non-empty custom header from the product configuration replaces pTextHeader.
                // The setter changes only pTextHeader, which the custom header still overrides.
                if (!string.IsNullOrEmpty(Catalogue.Configuration.Manager.Instance.ProductCfg.CustomTextHeader))
                {
                    return Catalogue.Configuration.Manager.Instance.ProductCfg.CustomTextHeader;
                }
                return pTextHeader;
            }
            set { pTextHeader = value; } 
        }

        public override string TableName
        {
            get { return "Product"; }
        }

        public ProductRepository Repository
        {
            get { return pRepository; }
        }

        public static string GetHeaderText()
        {
            return ProductDbMgr.TextHeader;
        }

        public static string GetCompleteHeaderText()
        {
            // For example, a custom header Goods with a default of Product returns "Goods
            // [Product]". A header equal to the resource default is returned unchanged.
            if (!(ProductDbMgr.TextHeader.Equals(Resource.txt_Product)))
            {
                return string.Format("{0} [{1}]", ProductDbMgr.TextHeader, Resource.txt_Product);
            }
            return ProductDbMgr.TextHeader;
        }

        public static string GetCodeText()
        {
            return ProductDbMgr.GetCaption("Code");
        }

        public static string GetDescriptionText()
        {
            return ProductDbMgr.GetCaption("Description");
        }

        public static string GetImageText()
        {
            return ProductDbMgr.GetCaption("Image");
        }

        public static string GetCoeffCodeText()
        {
            return ProductDbMgr.GetCaption("CoeffCode");
        }

        public ProductDbManager() : base() 
        {
            AddCaption("Header", TextHeader);
            AddCaption("Code", Resource.txt_ProductCode);
            AddCaption("Description", Resource.txt_ProductDescrption);
            AddCaption("Image", Resource.txt_ProductImage);
            AddCaption("CoeffCode", Resource.txt_ProductCoeffCode);
            AddImage("EnabledImage", Resource.Product);
            LayoutName = "ProductArchive.xml";
            // The handler is hooked in the constructor, so the coefficient link is kept from the
            // first change of Current onward.
            CurrentChanged += new CurrentItemManager<Product>.CurrentChangedHandler(currentChanged);
        }

        private static ProductDbManager pProductDbMgr;
        public static ProductDbManager ProductDbMgr
        {
            get
            {
                // The instance is created on first access. The same object is then returned, and
                // it is shared by the repository and the shortcuts.
                if (pProductDbMgr == null)
                    pProductDbMgr = new ProductDbManager();
                return pProductDbMgr;
            }
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new ProductRepository(connectionManager);
            pRepository.InitTable(command);
        }

        public override DBLib.IRepository<Product> IRepository
        {
            get { return pRepository; }
        }

        public override Product Create()
        {
            return new Product();
        }

        private void currentChanged(IDbCommand command)
        {
            // The command from the event is passed on, so the coefficient lookup runs on the same
            // command as the product change. A null Current clears the coefficient selection
            // instead of reading CoeffCode.
            if (Current == null)
            {
                Coefficient.CoefficientDbManager.CoefficientDbMgr.SetCurrent(null, command);
                return;
            }
            Coefficient.CoefficientDbManager.CoefficientDbMgr.SetCurrent(Current.CoeffCode, command);
        }

        public bool SetCurrentByCode(string code, System.Data.IDbCommand command)
        {
            // Current is replaced by the select result, which is null when no product has that
            // code. The return value says whether a product was found.
            Current = Repository.Select(string.Format("WHERE Code = '{0}'", DBLib.Utility.GetValue(code)), command);
            return (Current != null);
        }

        public bool SetCurrentByCode(string code)
        {
            // This overload uses a command of its own and closes it in finally, even after the try
            // block returns. Exceptions are logged and give false.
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
        /// Products
        /// Add Product record with specified code
        /// </summary>
        /// <param name="val">Product code</param>
        public bool AddByCode(string val)
        {
            try
            {
                // The insert goes through the shared ProductDbMgr repository, with an empty
                // description and CoeffCode left at its default. The method returns false only
                // when building or inserting throws, because a failed lookup afterwards is caught
                // inside SetCurrentByCode.
                Product newItem = new Product();
                newItem.Code = val;
                newItem.Description = "";
                ProductDbMgr.Repository.Create(newItem);
                this.SetCurrentByCode(newItem.Code);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
