/*
 * Declares an empty CriteriaOperator class and the AutoIncrement attribute, which marks a field
 * with a starting value and an increment. Both default to 1. No code here reads them.
 */
using System;
using System.Data;

namespace SeltaTro.Data
{
    public class CriteriaOperator
    {
        public CriteriaOperator()
        {
            
        }

 
    }

    #region Alle statements

    [AttributeUsageAttribute(AttributeTargets.Field)]
    public class AutoIncrement : Attribute
    {
        private int _Seed = 1;
        private int _Step = 1;
        public AutoIncrement()
        {
        }

        /// <summary>
        /// A field marked [AutoIncrement(100, 10)] gets Seed 100 and Step 10.
        /// </summary>
        public AutoIncrement(int seed, int step)
        {
            this._Seed = seed;
            this._Step = step;
        }

        public int Seed
        {
            get { return _Seed; }
            set { _Seed = value; }
        }

        public int Step
        {
            get { return _Step; }
            set { _Step = value; }
        }

    }
    #endregion
}
