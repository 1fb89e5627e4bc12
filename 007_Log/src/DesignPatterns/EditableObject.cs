using Newtonsoft.Json;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
namespace DesignPatterns
{
    /// <summary>
    /// Snapshots public settable properties on BeginEdit so CancelEdit can restore them; only one
    /// snapshot exists at a time.
    /// </summary>
    public abstract class EditableObject : NotifyPropertyChanged, IEditableObject
    {
        private Hashtable pProperties;

        [JsonIgnore]
        public bool NotifyCancelEdit { get; set; }

        #region IEditableObject
        public void BeginEdit()
        {
            /* if the editing is running returns */
            if (this.pProperties != null) return;

            /* get all property with 
             *  - Instance flags the member is an instance member;
             *  - Public flags the member is public */

            PropertyInfo[] lProperties = this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

            /* create object to storage edit value */
            this.pProperties = new Hashtable(lProperties.Length - 1);

            object lCurrValue;

            /* cycle all property */
            foreach (PropertyInfo lProperty in lProperties)
            {
                /* return the Set accessor for this property */
                if (lProperty.GetSetMethod() == null) continue;

                /* property value */

                lCurrValue = lProperty.GetValue(this, null);

                /* add to storage for editing */
                this.pProperties.Add(lProperty.Name, lCurrValue);
            }
        }

        public void CancelEdit()
        {
            /* if the pProperties is null isn't in edit mode */
            if (this.pProperties == null) return;

            /* get all property with 
             *  - Instance flags the member is an instance member;
             *  - Public flags the member is public */

            PropertyInfo[] lProperties = this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

            object lOldValue;

            /* cycle all property */
            foreach (PropertyInfo lProperty in lProperties)
            {
                /* return the Set accessor for this property */
                if (lProperty.GetSetMethod() == null) continue;

                lOldValue = this.pProperties[lProperty.Name];

                // This compares references, so boxed value types always differ and are written
                // back even when equal.
                if (lOldValue != lProperty.GetValue(this, null))
                {
                        lProperty.SetValue(this, lOldValue, null);

                        /* notify for change UI  (notify only defined property in BindingSource OR Class base )  */
                        if (this.NotifyCancelEdit) this.onNotifyPropertyChanged(lProperty.Name);
                }
            }


            // Clearing the snapshot ends edit mode, so a later BeginEdit takes a fresh copy.
            this.pProperties = null;

         }

        /// <summary>
        /// Keeps the current values and drops the snapshot; CancelEdit after this does nothing.
        /// </summary>
        public void EndEdit()
        {
            /* clean the data saved */
            this.pProperties = null;
        }
        #endregion
    }
}
