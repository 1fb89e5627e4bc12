/*
 * An abstract record that adds a Description and an Image file name to the code-keyed CodeOnly.
 * Both setters pass through CheckPropertyChanged, as Code does. Image is left out of Newtonsoft
 * JSON serialization.
 */
using DBLib;
using ManagedFramework.Utility;

namespace Catalogue.CodeDescImg
{
    public abstract class CodeDescImg : Code.CodeOnly
    {

        /// <summary>
        /// Static limits shared by every subclass and instance, so assigning a new value changes
        /// the limit everywhere.
        /// </summary>
        public static int Description_Max_Length = 40;
        public static int Image_Max_Length = 50;

        #region Properties

        private string _Description;

        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { CheckPropertyChanged<string>("Description", ref this._Description, ref value); }
        }

        /// <summary>
        /// The attribute on the property keeps this value out of JSON output.
        /// </summary>
        private string _Image;


        /// <summary>
        /// Image file name
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Image
        {
            get { return _Image; }
            set { CheckPropertyChanged<string>("Image", ref this._Image, ref value); }

        }

        #endregion


        #region Constructors

        protected CodeDescImg()
        {
        }

        #endregion

    }
}
