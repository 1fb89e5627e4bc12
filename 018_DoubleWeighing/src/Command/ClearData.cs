/*
 * Command that, when CanExecute accepts the parameter, sets Current to null on nine database
 * managers (QUALETRO, ADR, PDR, preset weight, weighing, product, plate, customer, coefficient);
 * it returns null whether or not it ran.
 */
using Catalogue.Coefficient;
using Catalogue.Customer;
using Catalogue.Plate;
using Catalogue.Product;
using DoubleWeighingCatalogue.ADR;
using DoubleWeighingCatalogue.PDR;
using DoubleWeighingCatalogue.QUALETRO;
using DoubleWeighingCatalogue.PW;
using DoubleWeighingCatalogue.Weighing;
using DBLib;

namespace DoubleWeighing.Command
{
    class ClearData : ACommand
    {
        public override object Execute(object parameter)
        {
            // A rejected parameter leaves every manager's Current untouched.
            if (!CanExecute(parameter))
                return null;
            QUALETRODbManager.QUALETRODbMgr.Current = null;
            ADRDbManager.ADRDbMgr.Current = null;
            PDRDbManager.PDRDbMgr.Current = null;
            PresetWeightManager.PresetWeightMgr.Current = null;
            WeighingDbManager.WeighingDbMgr.Current = null;
            ProductDbManager.ProductDbMgr.Current = null;
            PlateDbManager.PlateDbMgr.Current = null;
            CustomerDbManager.CustomerDbMgr.Current = null;
            CoefficientDbManager.CoefficientDbMgr.Current = null;
            return null;
        }
    }
}
