using DesignPatterns;

namespace AdvUIDataManager.Items.Image
{
    /// <summary>
    /// One selectable picture in the image list; its Name is what the chosen value becomes.
    /// </summary>
    internal class Image : EditableObject
    {
        #region Private Members

        /// <summary>
        /// Private member of public property <see cref="AdvUIDataManager.Items.Image.Image.Name">Name</see>.
        /// </summary>
        private string pName;
        #endregion Private Members

        #region Public Interface
        /// <summary>
        /// Creates new instance of the <see cref="AdvUIDataManager.Items.Image.Image"/> class.
        /// </summary>
        /// <param name="name">The value for <see cref="AdvUIDataManager.Items.Image.Image.Name">Name</see> property.</param>
        public Image(string name)
        {
            Name = name;
        }
        /// <summary>
        /// Image file name relative to the custom image folder.
        /// </summary>
        public string Name
        {
            get
            {
                return pName;
            }
            set
            {
                // Raises property change only when the value differs, which keeps the template
                // label binding in step.
                CheckPropertyChanged("Name", ref pName, ref value);
            }
        }
        #endregion Public Interface
    }
}
