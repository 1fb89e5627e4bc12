/*
 * Holds one double-weighing record as a flat set of strings and nullable numbers: codes, the date,
 * time, scale and weights of each pass, free fields Field1 to Field7, status, checksum and the
 * IN/OUT timestamps. Every property simply stores and returns its private backing field, so
 * nothing is checked, converted or derived here, and the static length limits are published for
 * other code rather than enforced. Other code reads a record by position through ToArray, a
 * 46-element array, or ToArrayMetro, a 12-element subset, and those element orders are the
 * contract with their readers. Captions for the free fields are fetched from the shared
 * WeighingDbManager.WeighingDbMgr each time they are read.
 */
using System;
using JalroLor;
using Catalogue.Plate;
using Catalogue.Product;
using Catalogue.Customer;

namespace DoubleWeighingCatalogue.Weighing
{
    /// <summary>
    /// Derives from DesignPatterns.EditableObject but adds no behaviour to it; the class only holds
    /// values and exposes them positionally.
    /// </summary>
    public class Weighing : DesignPatterns.EditableObject
    {
        #region max length's

        /// <summary>
        /// These limits are public, static and not readonly, so any code can change them at run
        /// time and the change is seen by every reader; no setter in this class compares a value
        /// against them.
        /// </summary>
        public static int SerialNumberIN_Max_Length = 40;
        public static int SerialNumberOUT_Max_Length = 40;
        public static int RecallCode_Max_Length = 20;
        public static int Date_Max_Length = 20;
        public static int Time_Max_Length = 20;
        public static int Scale_Max_Length = 1;
        public static int Weight_Max_Length = 12;
        public static int Status_Max_Length = 20;
        public static int FirstWeightC_Max_Length = 20;
        public static int FirstWeightD_Max_Length = 20;
        public static int SecondWeightC_Max_Length = 20;
        public static int SecondWeightD_Max_Length = 20;
        #endregion 

        #region contructor
        /// <summary>
        /// Does no initialisation: every field is a string or a nullable type, so a fresh instance
        /// holds only nulls and ToArray on it returns 46 nulls.
        /// </summary>
        public Weighing()
        {
        }
        #endregion 

        #region Fields

        /// <summary>
        /// Record key; it is left out of both ToArray and ToArrayMetro, so code that reads records
        /// by position never receives it.
        /// </summary>
        private int? _Id;  
        private string _SerialNumberIN;
        private string _SerialNumberOUT;
        private int? _OperationType;
        private string _RecallCode;  
        /// <summary>
        /// Dates and times of each pass are kept here as free text, separately from DateTimeIN and
        /// DateTimeOUT below; nothing in this class keeps the text and DateTime forms in step.
        /// </summary>
        private string _FirstDate;
        private string _SecondDate;
        private string _FirstTime;
        private string _SecondTime;
        private int? _FirstProgressive;
        private int? _SecondProgressive;
        private int? _FirstEvdelix;
        private int? _SecondEvdelix;
        private string _ProductCode;
        private string _ProductDescription;
        private string _CustomerCode;
        private string _CustomerDescription;
        private string _PlateCode;
        private string _PlateDescription;
        /// <summary>
        /// Free fields whose display captions come from Field1Label to Field7Label; they sit at
        /// ToArray indices 18 to 24.
        /// </summary>
        private string _Field1;
        private string _Field2;
        private string _Field3;
        private string _Field4;
        private string _Field5;
        private string _Field6;
        private string _Field7;
        private string _Result;
        private string _FirstScale;
        private string _SecondScale;
        /// <summary>
        /// Weights are held as strings, not numbers; NetWeight is not computed from FirstWeight and
        /// SecondWeight here but holds whatever was assigned, and the A, B, C and D variants are
        /// stored apart from the totals.
        /// </summary>
        private string _FirstWeight;
        private string _FirstWeightA;
        private string _FirstWeightB;
        private string _SecondWeight;
        private string _SecondWeightA;
        private string _SecondWeightB;
        private string _NetWeight;
        private string _Status;
        private int? _Checksum;
        /// <summary>
        /// Nullable timestamps; WeighingList builds its date-range items on the columns named
        /// DateTimeIN and DateTimeOUT.
        /// </summary>
        private DateTime? _DateTimeIN;
        private DateTime? _DateTimeOUT;
        private string _FirstWeightC;
        private string _FirstWeightD;
        private string _SecondWeightC;
        private string _SecondWeightD;

        /// <summary>
        /// Axle ids are nullable and occupy ToArray indices 43 and 44, just before CoeffCode.
        /// </summary>
        private int? _FirstAxlesId;
        private int? _SecondAxlesId;
        #endregion 

        #region properties

        /// <summary>
        /// Every property in this region is a plain pass-through: the setter stores the value
        /// unchanged, with no length check, null handling or call into the base class, and the
        /// getter returns it as stored.
        /// </summary>
        public int? Id
        {
            set { _Id = value; }
            get { return _Id; }
        }

        public string SerialNumberIN
        {
            set { _SerialNumberIN = value; }
            get { return _SerialNumberIN; }
        }

        public string SerialNumberOUT
        {
            set { _SerialNumberOUT = value; }
            get { return _SerialNumberOUT; }
        }

        public int? OperationType
        {
            set { _OperationType = value; }
            get { return _OperationType; }
        }

        public string RecallCode
        {
            set { _RecallCode = value; }
            get { return _RecallCode; }
        }

        public string FirstDate
        {
            set { _FirstDate = value; }
            get { return _FirstDate; }
        }

        public string SecondDate
        {
            set { _SecondDate = value; }
            get { return _SecondDate; }
        }

        public string FirstTime
        {
            set { _FirstTime = value; }
            get { return _FirstTime; }
        }

        public string SecondTime
        {
            set { _SecondTime = value; }
            get { return _SecondTime; }
        }

        public int? FirstProgressive
        {
            set { _FirstProgressive = value; }
            get { return _FirstProgressive; }
        }

        public int? SecondProgressive
        {
            set { _SecondProgressive = value; }
            get { return _SecondProgressive; }
        }

        public int? FirstEvdelix
        {
            set { _FirstEvdelix = value; }
            get { return _FirstEvdelix; }
        }

        public int? SecondEvdelix
        {
            set { _SecondEvdelix = value; }
            get { return _SecondEvdelix; }
        }

        public string ProductCode
        {
            set { _ProductCode = value; }
            get { return _ProductCode; }
        }

        public string ProductDescription
        {
            set { _ProductDescription = value; }
            get { return _ProductDescription; }
        }

        public string CustomerCode
        {
            set { _CustomerCode = value; }
            get { return _CustomerCode; }
        }

        public string CustomerDescription
        {
            set { _CustomerDescription = value; }
            get { return _CustomerDescription; }
        }

        public string PlateCode
        {
            set { _PlateCode = value; }
            get { return _PlateCode; }
        }

        public string PlateDescription
        {
            set { _PlateDescription = value; }
            get { return _PlateDescription; }
        }

        public string Field1
        {
            set { _Field1 = value; }
            get { return _Field1; }
        }

        public string Field2
        {
            set { _Field2 = value; }
            get { return _Field2; }
        }

        public string Field3
        {
            set { _Field3 = value; }
            get { return _Field3; }
        }

        public string Field4
        {
            set { _Field4 = value; }
            get { return _Field4; }
        }

        public string Field5
        {
            set { _Field5 = value; }
            get { return _Field5; }
        }

        public string Field6
        {
            set { _Field6 = value; }
            get { return _Field6; }
        }

        public string Field7
        {
            set { _Field7 = value; }
            get { return _Field7; }
        }

        public string Result
        {
            set { _Result = value; }
            get { return _Result; }
        }

        public string FirstScale
        {
            set { _FirstScale = value; }
            get { return _FirstScale; }
        }

        public string SecondScale
        {
            set { _SecondScale = value; }
            get { return _SecondScale; }
        }

        public string FirstWeight
        {
            set { _FirstWeight = value; }
            get { return _FirstWeight; }
        }

        public string FirstWeightA
        {
            set { _FirstWeightA = value; }
            get { return _FirstWeightA; }
        }

        public string FirstWeightB
        {
            set { _FirstWeightB = value; }
            get { return _FirstWeightB; }
        }

        public string SecondWeight
        {
            set { _SecondWeight = value; }
            get { return _SecondWeight; }
        }

        public string SecondWeightA
        {
            set { _SecondWeightA = value; }
            get { return _SecondWeightA; }
        }

        public string SecondWeightB
        {
            set { _SecondWeightB = value; }
            get { return _SecondWeightB; }
        }

        public string NetWeight
        {
            set { _NetWeight = value; }
            get { return _NetWeight; }
        }

        public string Status
        {
            set { _Status = value; }
            get { return _Status; }  
        }

        public int? Checksum
        {
            set { _Checksum = value; }
            get { return _Checksum; }
        }

        public DateTime? DateTimeIN
        {
            set { _DateTimeIN = value; }
            get { return _DateTimeIN; }
        }

        public DateTime? DateTimeOUT
        {
            set { _DateTimeOUT = value; }
            get { return _DateTimeOUT; }
        }

        public string FirstWeightC
        {
            set { _FirstWeightC = value; }
            get { return _FirstWeightC; }
        }

        public string FirstWeightD
        {
            set { _FirstWeightD = value; }
            get { return _FirstWeightD; }
        }

        public string SecondWeightC
        {
            set { _SecondWeightC = value; }
            get { return _SecondWeightC; }
        }

        public string SecondWeightD
        {
            set { _SecondWeightD = value; }
            get { return _SecondWeightD; }
        }

        public int? FirstAxlesId
        {
            set { _FirstAxlesId = value; }
            get { return _FirstAxlesId; }
        }

        public int? SecondAxlesId
        {
            set { _SecondAxlesId = value; }
            get { return _SecondAxlesId; }
        }

		
		/// <summary>
		/// Backing field for CoeffCode, declared apart from the other fields but still read by
		/// ToArray, as its last element at index 45.
		/// </summary>
		private int? pCoeffCode;

		public int? CoeffCode
		{
			set { pCoeffCode = value; }
			get { return pCoeffCode; }
		}
        #endregion

        #region field labels

        /// <summary>
        /// The captions the field catalogue gives Field1..Field7.
        /// </summary>
        public static string Field1Label { get { return WeighingDbManager.WeighingDbMgr.GetCaption(nameof(Field1)); } }
        /// <summary>
        /// Like Field1Label, each label asks the shared manager on every read, passing the string
        /// nameof gives, such as "Field2"; nothing is cached, so a changed caption shows up on the
        /// next read.
        /// </summary>
        public static string Field2Label { get { return WeighingDbManager.WeighingDbMgr.GetCaption(nameof(Field2)); } }
        public static string Field3Label { get { return WeighingDbManager.WeighingDbMgr.GetCaption(nameof(Field3)); } }
        public static string Field4Label { get { return WeighingDbManager.WeighingDbMgr.GetCaption(nameof(Field4)); } }
        public static string Field5Label { get { return WeighingDbManager.WeighingDbMgr.GetCaption(nameof(Field5)); } }
        public static string Field6Label { get { return WeighingDbManager.WeighingDbMgr.GetCaption(nameof(Field6)); } }
        public static string Field7Label { get { return WeighingDbManager.WeighingDbMgr.GetCaption(nameof(Field7)); } }
        #endregion

        #region data array

        /// <summary>
        /// Builds a new 46-element array, indices 0 to 45, in a fixed order that readers index by
        /// position, so inserting or moving an entry shifts every later index. Checksum sits at 35
        /// ahead of Status at 36, the reverse of their declaration order. Values never set appear
        /// as null, and because the array is rebuilt on each call, writing into it does not change
        /// the record.
        /// </summary>
        public virtual object[] ToArray()
        {
            return new object[]{
                            SerialNumberIN, // 0
                            SerialNumberOUT,
                            OperationType,
                            RecallCode,
                            FirstDate,
                            SecondDate,// 5
                            FirstTime,
                            SecondTime,
                            FirstProgressive,
                            SecondProgressive,
                            FirstEvdelix,//10
                            SecondEvdelix,
                            ProductCode,
                            ProductDescription,
                            CustomerCode,
                            CustomerDescription,//15
                            PlateCode,
                            PlateDescription,
                            Field1,
                            Field2,
                            Field3,//20
                            Field4,
                            Field5,
                            Field6,
                            Field7,
                            Result,//25
                            FirstScale,
                            SecondScale,
                            FirstWeight,
                            FirstWeightA,
                            FirstWeightB,//30
                            SecondWeight,
                            SecondWeightA,
                            SecondWeightB,
                            NetWeight,
                            Checksum,//35
                            Status,
                            DateTimeIN,
                            DateTimeOUT,
                            FirstWeightC,
                            FirstWeightD,//40
                            SecondWeightC,
                            SecondWeightD,
                            FirstAxlesId,
                            SecondAxlesId,
					        CoeffCode
                            };
        }

        /// <summary>
        /// Reduced positional array holding only the first-pass values: the serial number, codes,
        /// date and time, Evdelix, scale, the weights and DateTimeIN, 12 elements in total, indices 0
        /// to 11. Its order is separate from ToArray, so any change has to be matched by whatever
        /// reads these positions.
        /// </summary>
        public virtual object[] ToArrayMetro()
        {
            // Reads the same properties ToArray does, so every element equals one at a different
            // ToArray index; for example FirstScale is 5 here but 26 there, and DateTimeIN is 9
            // here but 37 there.
            return new object[]{
                            SerialNumberIN, // 0
                            RecallCode,
                            FirstDate,
                            FirstTime,
                            FirstEvdelix,
                            FirstScale,//5
                            FirstWeight,
                            FirstWeightA,
                            FirstWeightB,
                            DateTimeIN,
                            FirstWeightC,//10
                            FirstWeightD
                            };
        }
        #endregion

    }
}
