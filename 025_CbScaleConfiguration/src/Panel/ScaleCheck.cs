namespace CbScaleConfiguration.Panel
{
    /// <summary>
    /// The scale check.
    /// </summary>
    class ScaleCheck
    {
        /// <summary>
        /// The p checked.
        /// </summary>
        private bool pChecked;

        /// <summary>
        /// The p name.
        /// </summary>
        private string pName = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScaleCheck"/> class.
        /// </summary>
        /// <param name="name">
        /// The name.
        /// </param>
        public ScaleCheck(string name)
        {
            // Checked starts false, so every scale is created unchecked; a null name is stored as
            // is and replaces the empty default.
            this.pName = name;
        }

        #region Method
        /// <summary>
        /// Gets or sets Name.
        /// </summary>
        public string Name
        {
            get
            {
                return this.pName;
            }

            // Name and Checked are plain stored values with no validation or change notification,
            // so list rows bound to them do not refresh on their own when these change.
            set
            {
                this.pName = value;
            }
        }

        /// <summary>
        /// Gets or sets Checked.
        /// </summary>
        public bool Checked
        {
            get
            {
                return this.pChecked;
            }

            set
            {
                this.pChecked = value;
            }
        }

        #endregion


    }
}
