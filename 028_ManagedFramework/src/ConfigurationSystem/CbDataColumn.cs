/*
 * A DataColumn that carries configuration metadata. It holds access and display levels (both SETUP
 * by default), an IType used by ConfigTable to validate and convert values, a category, and four
 * compliance flags. Setting IsOIML, IsEN45 or IsNTEP switches IsMetro on once all three are true.
 * IsMetro can also be set directly.
 */
#region using

using ManagedFramework.Sys.DataTypes;

#endregion

namespace ManagedFramework.ConfigurationSystem
{
    /// <summary>
    /// Summary description for CbDataColumn.
    /// </summary>

    public class CbDataColumn : System.Data.DataColumn
    {
        #region Properties

        private AccessLevelEnum pAccessLevel = AccessLevelEnum.SETUP;
        private DisplayLevelEnum pDisplayLevel = DisplayLevelEnum.SETUP;

        #region Props

        public AccessLevelEnum AccessLevel
        {
            get { return pAccessLevel; }
            set { pAccessLevel = value; }
        }

        public DisplayLevelEnum DisplayLevel
        {
            get { return pDisplayLevel; }
            set { pDisplayLevel = value; }
        }

        /// <summary>
        /// Supplies the NativeType, EnumCode, Default and IsValid that ConfigTable uses when it
        /// builds this column and when it stores values into it.
        /// </summary>
        private IType pType;
        
        public IType Type
        {
            get { return pType; }
            set { pType = value; }
        }

        private string pCategory;
               
        public string Category
        {
            get { return pCategory; }
            set { pCategory = value; }
        }

        private bool pOIML;

        /// <summary>
        /// OIML compliant.
        /// </summary>
        public bool IsOIML
        {
            get { return pOIML; }
            set
            {
                pOIML = value;
                // This setter only ever sets pMetro. For example, after all three flags become
                // true, IsMetro is true; clearing IsOIML afterwards leaves IsMetro true until it
                // is assigned false.
                if (pOIML && pEN45 && pNTEP)
                {
                    pMetro = true;
                }
            }
        }

        private bool pEN45;

        /// <summary>
        /// EN45 compliance.
        /// </summary>
        public bool IsEN45
        {
            get { return pEN45; }
            set
            {
                pEN45 = value;
                // Same check as in IsOIML, so the order in which the three flags are set does not
                // matter.
                if (pOIML && pEN45 && pNTEP)
                {
                    pMetro = true;
                }
            }
        }

        private bool pNTEP;

        public bool IsNTEP
        {
            get { return pNTEP; }
            set
            {
                pNTEP = value;
                // Same check again. Whichever of the three flags is set last triggers IsMetro.
                if (pOIML && pEN45 && pNTEP)
                {
                    pMetro = true;
                }
            }
        }

        private bool pMetro;

        public bool IsMetro
        {
            get { return pMetro; }
            set { pMetro = value; }
        }

        #endregion

        #endregion

        #region constructors

        public CbDataColumn()
        {
        }

        #endregion
    }
}
