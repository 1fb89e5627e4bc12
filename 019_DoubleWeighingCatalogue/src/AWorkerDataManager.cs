/*
 * Base for data managers whose current item drives the current plate, customer, product and
 * coefficient. The constructor hooks currentChanged to CurrentChanged. When the current item
 * becomes null and the weighing-operation configuration has ResetData set, those four managers are
 * cleared. The SetCurrent helpers come in two families. The weighing-based ones build temporary
 * objects from the codes and descriptions stored on a weighing, without querying the database. The
 * code-based ones look the code up in the repository and fall back to a temporary object holding
 * only the code. ResetCurrent can clear the current item without running this class's handler.
 */
using System;

using System.Data;

using DBLib;
using DBLib.DataManager;

using Catalogue.Customer;
using Catalogue.Coefficient;
using Catalogue.Plate;
using Catalogue.Product;
using DoubleWeighingCatalogue.Weighing;

using AdvLog = Log;

namespace DoubleWeighingCatalogue
{   
    public abstract class AWorkerDataManager<T> : ADataManager<T> where T : DesignPatterns.EditableObject
    {
        #region Constructor and Properties

        protected AWorkerDataManager()
            : base()
        {
            CurrentChanged += new CurrentItemManager<T>.CurrentChangedHandler(currentChanged);
        }

        /// <summary>
        /// Virtual so subclasses can extend it; ADRDbManager calls it first. Each singleton is
        /// null-checked before being cleared.
        /// </summary>
        protected virtual void currentChanged(IDbCommand command)
        {
            if (Current == null && WeighingOperation.Configuration.WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration.ResetData == true)
            {
                if (PlateDbManager.PlateDbMgr != null)
                    PlateDbManager.PlateDbMgr.Current = null;
                if (CustomerDbManager.CustomerDbMgr != null)
                    CustomerDbManager.CustomerDbMgr.Current = null;
                if (ProductDbManager.ProductDbMgr != null)
                    ProductDbManager.ProductDbMgr.Current = null;
                if (CoefficientDbManager.CoefficientDbMgr != null)
                    CoefficientDbManager.CoefficientDbMgr.Current = null;             
            }
        }

		/// <summary>
		/// With autoReset true the handler runs as usual. Otherwise it is detached, Current is
		/// cleared and the handler is reattached. Removal works with a new delegate because
		/// delegates compare by target and method. Other subscribers are still notified.
		/// </summary>
		public void ResetCurrent(bool autoReset)
		{
			if (autoReset)
			{
				Current = default(T);
			}
			else
			{
				CurrentChanged -= new CurrentItemManager<T>.CurrentChangedHandler(currentChanged);
				Current = default(T);
				CurrentChanged += new CurrentItemManager<T>.CurrentChangedHandler(currentChanged);
			}
		}
        #endregion

        #region Methods

        /// <summary>
        /// Nothing changes if the weighing or the plate repository is null. A plate is built if
        /// either the code or the description is non-empty; for example, an empty code with
        /// description "X" gives a plate with an empty code. If both are empty, null is passed and
        /// the current plate is cleared.
        /// </summary>
        protected virtual void SetCurrentPlate(Weighing.Weighing weighing, IDbCommand command)
        {
            if (weighing == null)
                return;

            if (PlateDbManager.PlateDbMgr.Repository == null)
                return;

            Plate plate = null;

            if (!string.IsNullOrEmpty(weighing.PlateCode) || !string.IsNullOrEmpty(weighing.PlateDescription))
            {
                plate = new Plate();
                plate.Code = weighing.PlateCode;
                plate.Description = weighing.PlateDescription;
            }

            PlateDbManager.PlateDbMgr.SetCurrent(plate, command);
        }

        /// <summary>
        /// Same rules as the plate overload, applied to the product fields of the weighing.
        /// </summary>
        protected virtual void SetCurrentProduct(Weighing.Weighing weighing, IDbCommand command)
        {
            if (weighing == null)
                return;

            if (ProductDbManager.ProductDbMgr.Repository == null)
                return;

            Product product = null;

            if (!string.IsNullOrEmpty(weighing.ProductCode) || !string.IsNullOrEmpty(weighing.ProductDescription))
            {
                product = new Product();
                product.Code = weighing.ProductCode;
                product.Description = weighing.ProductDescription;
            }

            ProductDbManager.ProductDbMgr.SetCurrent(product, command);
        }

        /// <summary>
        /// Same rules as the plate overload, applied to the customer fields of the weighing.
        /// </summary>
        protected virtual void SetCurrentCustomer(Weighing.Weighing weighing, IDbCommand command)
        {
            if (weighing == null)
                return;

            if (CustomerDbManager.CustomerDbMgr.Repository == null)
                return;

            Customer currCustomer = null;

            if (!string.IsNullOrEmpty(weighing.CustomerCode) || !string.IsNullOrEmpty(weighing.CustomerDescription))
            {
                currCustomer = new Customer();
                currCustomer.Code = weighing.CustomerCode;
                currCustomer.Description = weighing.CustomerDescription;
            }

            CustomerDbManager.CustomerDbMgr.SetCurrent(currCustomer, command);
        }

        /// <summary>
        /// The coefficient is set from its code alone, not from a temporary object.
        /// </summary>
        protected virtual void SetCurrentCoeff(Weighing.Weighing weighing, IDbCommand command)
		{
            if (weighing == null)
                return;

			if (CoefficientDbManager.CoefficientDbMgr.Repository == null)
				return;			

			CoefficientDbManager.CoefficientDbMgr.SetCurrent(weighing.CoeffCode, command);
		}

        /// <summary>
        /// A lookup exception is logged and treated as not found, so an unknown code still yields a
        /// temporary plate holding only that code. A null or empty code passes null, which clears
        /// the current plate.
        /// </summary>
        protected virtual void SetCurrentPlate(string code, IDbCommand command)
        {
            if (PlateDbManager.PlateDbMgr.Repository == null)
                return;

            Plate plate = null;
            if (!string.IsNullOrEmpty(code))
            {
                try
                {
                    plate = PlateDbManager.PlateDbMgr.Repository.SelectByCode(code, command); // Find the plate into the DB
                }
                catch (Exception ex)
                {
                    AdvLog.LogFile.ShowError(ex);
                }
                if (plate == null)          // Check if the plate is new
                {
                    plate = new Plate();	// Create a temporary plate
                    plate.Code = code;
                }
            }
            PlateDbManager.PlateDbMgr.SetCurrent(plate, command);
        }
        /// <summary>
        /// Same lookup-then-fallback rules as the plate code overload, for customers.
        /// </summary>
        protected virtual void SetCurrentCustomer(string code, IDbCommand command)
        {
            if (CustomerDbManager.CustomerDbMgr.Repository == null)
                return;

            Customer customer = null;
            if (!string.IsNullOrEmpty(code))
            {
                try
                {
                    customer = CustomerDbManager.CustomerDbMgr.Repository.SelectByCode(code, command);	// Find the customer into the DB
                }
                catch (Exception ex)
                {
                    AdvLog.LogFile.ShowError(ex);
                }
                if (customer == null)           // Check if the customer is new
                {
                    customer = new Customer();	// Create a temporary customer
                    customer.Code = code;
                }
            }
            CustomerDbManager.CustomerDbMgr.SetCurrent(customer,command);
        }

        /// <summary>
        /// Same lookup-then-fallback rules as the plate code overload, for products.
        /// </summary>
        protected virtual void SetCurrentProduct(string code,IDbCommand command)
        {
            if(ProductDbManager.ProductDbMgr.Repository==null)	
                return;
            Product product=null;
            if(!string.IsNullOrEmpty(code))
            {
                try
                {
                    product= ProductDbManager.ProductDbMgr.Repository.SelectByCode(code,command);		// Find the product into the DB
                }
                catch(Exception ex)
                {
                    AdvLog.LogFile.ShowError(ex);
                }
                if(product==null)				// Check if the product is new
                {
                    product=new Product();		// Create a temporary product
                    product.Code=code;
                }
            }
            ProductDbManager.ProductDbMgr.SetCurrent(product,command);
        }		

        /// <summary>
        /// Passes the code straight through, null included, with no repository check; it isn't
        /// virtual.
        /// </summary>
        protected void SetCurrentCoeff(int? code, IDbCommand command)
        {
            CoefficientDbManager.CoefficientDbMgr.SetCurrent(code, command);			
        }
        #endregion
    }
}
