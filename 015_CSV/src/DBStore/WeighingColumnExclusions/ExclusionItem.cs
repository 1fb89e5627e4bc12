namespace CSV.DBStore.WeighingColumnExclusions
{
    /// <summary>
    /// Column for CheckBoxGroup in ExclusionsForm.
    /// </summary>
    public class ExclusionItem
    {
        /// <summary>
        /// Name of Column.
        /// </summary>
        public string ColumnName { get;  set; }
        /// <summary>
        /// Caption of column
        /// </summary>
        public string ColumnCaption { get; set; }

        /// <summary>
        /// Constuctor.
        /// </summary>
        /// <param name="name">Name of Column</param>
        /// <param name="caption">Caption of Column</param>
        public ExclusionItem(string name, string caption)
        {
            // Name is the key saved in the configuration; caption is only shown to the user.
            this.ColumnName = name;
            this.ColumnCaption = caption;
        }              
    }    
}
