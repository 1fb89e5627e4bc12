/*
 * Carries a numeric error index made of area, category and details numbers plus three optional
 * text fragments. At construction the numbers are formatted once into a string such as
 * "02.07.00042". Each public constructor hands its arguments to the Init overload of the same
 * shape. Those Init overloads all funnel into two numeric Inits, which store the numbers through
 * SetIndex and build the string; only after that are the message fields filled in.
 */
using System;

namespace ManagedFramework.Except
{
    public class Index : ApplicationException
    {

        //######### Area Index ########
        public enum CB_Area
        {
            /// <summary>
            /// Numbered from 1, so MANAGEDFRAMEWORK is 2 and STORAGE is 5; a value from here is
            /// what fills the two-digit area part of the index string.
            /// </summary>
            DBERROR = 1, MANAGEDFRAMEWORK, GUIPLUGIN, APPLICATIONPLUGIN, STORAGE
        }

        //*************************** Private Variables ***************************

        //Stringa che contiene l'indice da passare da parametro per la traduzione
        private string _indexError;

        //Stringhe che verranno appese alla fine delle Features Msg
        private string areaFeaturesMsg = string.Empty;
        private string categoryFeaturesMsg = string.Empty;
        private string detailsFeaturesMsg = string.Empty;

        //Stringa che contiene il valore dell'errore
        private string stackTrace = string.Empty;

        /// <summary>
        /// Written only through SetIndex; detailsIndex stays 0 for the constructors that take no
        /// details number.
        /// </summary>
        private int areaIndex;
        private int categoryIndex;
        private int detailsIndex;

        //*************************** Constructors ***************************
        public Index(int areaIndex, int categoryIndex)
        {
            Init(areaIndex, categoryIndex);
        }

        public Index(int areaIndex, int categoryIndex, int detailsIndex)
        {
            Init(areaIndex, categoryIndex, detailsIndex);
        }

        /// <summary>
        /// A string third argument selects this overload and an int selects the numeric one; here
        /// the details number stays 0, so the index ends in .00000.
        /// </summary>
        public Index(int areaIndex, int categoryIndex, string detailsFeaturesMsg)
        {
            Init(areaIndex, categoryIndex, detailsFeaturesMsg);
        }

        public Index(int areaIndex, int categoryIndex, string categoryFeaturesMsg, string detailsFeaturesMsg)
        {
            Init(areaIndex, categoryIndex, categoryFeaturesMsg, detailsFeaturesMsg);
        }

        public Index(int areaIndex, int categoryIndex, string categoryFeaturesMsg, int detailsIndex)
        {
            Init(areaIndex, categoryIndex, categoryFeaturesMsg, detailsIndex);
        }

        public Index(int areaIndex, int categoryIndex, int detailsIndex, string detailsFeaturesMsg)
        {
            Init(areaIndex, categoryIndex, detailsIndex, detailsFeaturesMsg);
        }

        public Index(int areaIndex, int categoryIndex, string categoryFeaturesMsg, int detailsIndex, string detailsFeaturesMsg)
        {
            Init(areaIndex, categoryIndex, categoryFeaturesMsg, detailsIndex, detailsFeaturesMsg);
        }

        /// <summary>
        /// The only constructor that sets areaFeaturesMsg; all the others leave it empty.
        /// </summary>
        public Index(int areaIndex, string areaFeaturesMsg, int categoryIndex, string categoryFeaturesMsg, int detailsIndex, string detailsFeaturesMsg)
        {
            Init(areaIndex, areaFeaturesMsg, categoryIndex, categoryFeaturesMsg, detailsIndex, detailsFeaturesMsg);
        }

        private void SetIndex(int areaIndex, int categoryIndex, int detailsIndex)
        {
            this.areaIndex = areaIndex;
            this.categoryIndex = categoryIndex;
            this.detailsIndex = detailsIndex;
        }

        private void Init(int areaIndex, int categoryIndex)
        {
            SetIndex(areaIndex, categoryIndex, 0);
            // Example: area 2 and category 7 give "02.07.00000"; D2 pads to at least two digits,
            // so an area of 123 stays "123" and widens the string.
            this._indexError = string.Format("{0:D2}", areaIndex) + '.' + string.Format("{0:D2}", categoryIndex) + ".00000";
        }

        private void Init(int areaIndex, int categoryIndex, int detailsIndex)
        {
            SetIndex(areaIndex, categoryIndex, detailsIndex);
            // Example: 2, 7 and 42 give "02.07.00042"; the details part pads to five digits, and
            // values over 99999 simply widen it.
            this._indexError = string.Format("{0:D2}", areaIndex) + '.' + string.Format("{0:D2}", categoryIndex) + '.' + string.Format("{0:D5}", detailsIndex);
        }

        /// <summary>
        /// Each message-taking Init first runs a numeric Init, which sets the numbers and the index
        /// string, and then writes only message fields, so the two steps never touch the same data.
        /// </summary>
        private void Init(int areaIndex, int categoryIndex, string detailsFeaturesMsg)
        {
            Init(areaIndex, categoryIndex);
            this.detailsFeaturesMsg = detailsFeaturesMsg;
        }

        private void Init(int areaIndex, int categoryIndex, string categoryFeaturesMsg, string detailsFeaturesMsg)
        {
            Init(areaIndex, categoryIndex);
            this.categoryFeaturesMsg = categoryFeaturesMsg;
            this.detailsFeaturesMsg = detailsFeaturesMsg;
        }

        private void Init(int areaIndex, int categoryIndex, int detailsIndex, string detailsFeaturesMsg)
        {
            Init(areaIndex, categoryIndex, detailsIndex);
            this.detailsFeaturesMsg = detailsFeaturesMsg;
        }

        private void Init(int areaIndex, int categoryIndex, string categoryFeaturesMsg, int detailsIndex)
        {
            Init(areaIndex, categoryIndex, detailsIndex);
            this.categoryFeaturesMsg = categoryFeaturesMsg;
        }

        private void Init(int areaIndex, int categoryIndex, string categoryFeaturesMsg, int detailsIndex, string detailsFeaturesMsg)
        {
            Init(areaIndex, categoryIndex, detailsIndex);
            this.categoryFeaturesMsg = categoryFeaturesMsg;
            this.detailsFeaturesMsg = detailsFeaturesMsg;
        }

        private void Init(int areaIndex, string areaFeaturesMsg, int categoryIndex, string categoryFeaturesMsg, int detailsIndex, string detailsFeaturesMsg)
        {
            Init(areaIndex, categoryIndex, detailsIndex);
            this.areaFeaturesMsg = areaFeaturesMsg;
            this.categoryFeaturesMsg = categoryFeaturesMsg;
            this.detailsFeaturesMsg = detailsFeaturesMsg;
        }
        //*************************** Public Methods ***************************

        public int AreaIndex
        {
            get { return areaIndex; }
        }

        public int CategoryIndex
        {
            get { return categoryIndex; }
        }

        public int DetailsIndex
        {
            get { return detailsIndex; }
        }

        public string IndexError
        {
            // Never null after construction, because every constructor ends in one of the two
            // Inits that build it.
            get { return _indexError; }
        }

        public string AreaFeaturesMsg
        {
            get { return areaFeaturesMsg; }
            // These setters let callers replace a fragment after construction; the index string
            // does not depend on the fragments and is not rebuilt.
            set { areaFeaturesMsg = value; }
        }

        public string CategoryFeaturesMsg
        {
            get { return categoryFeaturesMsg; }
            set { categoryFeaturesMsg = value; }
        }

        public string DetailsFeaturesMsg
        {
            get { return detailsFeaturesMsg; }
            set { detailsFeaturesMsg = value; }
        }

        public string StackTrace
        {
            // An empty stackTrace falls back to the runtime trace, so assigning string.Empty
            // restores it; because the property is declared without override, code reading it
            // through an Exception reference gets Exception.StackTrace instead.
            get { return stackTrace == string.Empty ? base.StackTrace : stackTrace; }
            set { stackTrace = value; }
        }

    } // Index

} // namespace ManagedFramework.Except
