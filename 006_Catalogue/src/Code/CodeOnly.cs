using DBLib;

namespace Catalogue.Code
{
    /// <summary>
    /// Base record identified only by its Code string, which is also returned as its key through
    /// GetCode.
    /// </summary>
    public abstract class CodeOnly : DesignPatterns.EditableObject, ICodeKeyObject
    {
        /// <summary>
        /// Lenght of ICode
        /// </summary>
        public static int Code_Max_Length = 20;

        #region Properties

        private string _Code;

        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {
            get { return _Code; }
            // Goes through CheckPropertyChanged so editing and change tracking see every update.
            set { CheckPropertyChanged<string>("Code", ref this._Code, ref value); }
        }

        #endregion

        /// <summary>
        /// Return code of row.
        /// </summary>
        /// <returns></returns>
        public string GetCode()
        {
            return Code;
        }

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        protected CodeOnly()
        {
        }

        #endregion

    }
}
