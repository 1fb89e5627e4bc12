/*
 * Extends the shared card encoding configuration with a nullable CreateInputWeighing flag, whose
 * default of null means no value has been set.
 */
using CSV;

namespace DoubleWeighingCatalogue.CardEncoding.Configuration
{
    public class CardEncodingCfg : Catalogue.CardEncoding.Configuration.CardEncodingCfg
    {
        #region Public function
        #region CreateInputWeighing
        public System.Nullable<bool> CreateInputWeighing
        {
            get
            {
                return _CreateInputWeighing;
            }
            set
            {
                // Goes through CheckPropertyChanged under the name "CreateInputWeighing", like the
                // other properties.
                CheckPropertyChanged("CreateInputWeighing", ref this._CreateInputWeighing, ref value);
            }
        }
        #endregion
        #endregion

        #region Private value
        private System.Nullable<bool> _CreateInputWeighing = null;
        #endregion
    }
}
