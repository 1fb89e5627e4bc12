namespace ManagedFramework.Sys
{
    /// <summary>
    /// Rappresent a generic decimal bounded type
    /// </summary>
    /// <typeparam name="TYPE">bounded decimal type</typeparam>
    public abstract class BoundedDecType<TYPE> : ManagedFramework.Sys.DataTypes.CommonType
    {
        //default values
        /// <summary>
        /// min bound
        /// </summary>
        protected TYPE min = default(TYPE);
        /// <summary>
        /// max bound
        /// </summary>
        protected TYPE max = default(TYPE);
        /// <summary>
        /// num decimal initializator
        /// </summary>
        protected int initNumDecimal = 0;
        /// <summary>
        /// roundness initializator
        /// </summary>
        protected float initRound = 0;
        /// <summary>
        /// decimal separator initializator
        /// </summary>
        protected string initDecimalSeparator = "";
        /// <summary>
        /// weight increment initializator
        /// </summary>
        protected TYPE increment = default(TYPE);

        /// <summary>
        /// Check if the min value is changed from his default
        /// </summary>
        public abstract bool MinChanged { get; }
        /// <summary>
        /// Check if the max value is changed from his default
        /// </summary>
        public abstract bool MaxChanged { get; }
        /// <summary>
        /// Check if the decimal separator value is changed from his default
        /// </summary>
        public abstract bool InitDecimalSeparatorChanged { get; }
        /// <summary>
        /// Check if the decimals number value is changed from his default
        /// </summary>
        public abstract bool InitNumDecimalChanged { get; }
        /// <summary>
        /// Check if the round value is changed from his default
        /// </summary>
        public abstract bool InitRoundChanged { get; }

        /// <summary>
        /// this methods check if default is correct
        /// </summary>
        protected abstract void CheckDefault();

        /// <summary>
        /// this methods check if bounduary are correct
        /// </summary>
        protected abstract void CheckBoundary();



        /// <summary>
        /// Get the minimum value
        /// </summary>
        public TYPE Min { get { return min; } set { min = value; } }
        /// <summary>
        /// Get the maximum value
        /// </summary>
        public TYPE Max { get { return max; } set { max = value; } }
        /// <summary>
        /// Get number of decimal of Decimal when initializated
        /// </summary>
        public int InitNumDecimal { get { return initNumDecimal; } set { initNumDecimal = value; } }
        /// <summary>
        /// Get float round of Decimal when initializated        
        /// </summary>
        public float InitRound { get { return initRound; } set { initRound = value; } }
        /// <summary>
        /// Get the decimal separator of DecimalType when initializated
        /// </summary>
        public string InitDecimalSeparator { get { return initDecimalSeparator; } set { initDecimalSeparator = value; } }
        /// <summary>
        /// get and set the increment value
        /// </summary>
        public TYPE Increment { get { return this.increment; } set { this.increment = value; } }



        /// <summary>
        /// Set type data using xml reader
        /// </summary>
        /// <param name="reader">used reader</param>
        /// <returns>the interpreted data</returns>
        /// <remarks>Specific Use!</remarks>
        public override ManagedFramework.Sys.DataTypes.IType specifyInitData(System.Xml.XmlReader reader)
        {
            // Child elements are read in a fixed order: Boundary, DefaultValue, InitNumDecimal,
            // InitRound, InitDecimalSeparator, IsNull. An element out of this order is not read.
            if (reader.LocalName != name)
                reader.ReadToFollowing(name);
            reader.Read();
            string value;
            if (reader.LocalName == "Boundary")
            {
                value = reader.GetAttribute("Min");
                if (!(value == null))
                {
                    // Bounds are converted with numberFormat into TYPE; any conversion failure
                    // becomes a load error that names the bad value.
                    try
                    { Min = (TYPE)System.Convert.ChangeType(value, typeof(TYPE), numberFormat); }
                    catch
                    { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" ({0}) Min={1} ", Name, value))); }
                }
                value = reader.GetAttribute("Max");
                if (!(value == null))
                {
                    try
                    { Max = (TYPE)System.Convert.ChangeType(value, typeof(TYPE), numberFormat); }
                    catch
                    { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" ({0}) Max={1} ", Name, value))); }
                }
                // Bounds are checked before the default, so CheckDefault compares the default
                // against the limits just loaded.
                CheckBoundary();
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            bool defaultDone = false;
            if (reader.LocalName == "DefaultValue")
            {
                // The default is stored as the raw text; CheckDefault must parse and range check
                // it.
                defaultValue = reader.GetAttribute("Value");
                defaultDone = true;
                CheckDefault();
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "InitNumDecimal")
            {
                try
                { InitNumDecimal = int.Parse(reader.GetAttribute("Value")); }
                catch
                { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" ({0}) InitNumDecimal={1} ", Name, reader.GetAttribute("Value")))); }
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "InitRound")
            {
                // InitRound is parsed with the current culture, unlike the bounds, which use
                // numberFormat.
                try
                { InitRound = float.Parse(reader.GetAttribute("Value")); }
                catch
                { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" ({0}) InitRound={1} ", Name, reader.GetAttribute("Value")))); }
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "InitDecimalSeparator")
            {
                InitDecimalSeparator = reader.GetAttribute("Value");
                // Only "." or "," is accepted as the decimal separator.
                if ((InitDecimalSeparator != ".") && (InitDecimalSeparator != ","))
                    throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" ({0}) InitDecimalSeparator={1} ", Name, InitDecimalSeparator)));
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "IsNull")
            {
                reader.Read();
                if (reader.LocalName == "NotNull")
                    Nullable = false;
                else
                    Nullable = true;
            }
            // A nullable type with no configured default gets an empty default.
            if (!defaultDone && Nullable)
            {
                base.defaultValue = "";
            }
            return this;
        }
    }
}
