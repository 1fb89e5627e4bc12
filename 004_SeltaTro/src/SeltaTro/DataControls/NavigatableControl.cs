/*
 * Base user control that holds an arbitrary data source object and offers record navigation and
 * editing operations as empty virtual methods for subclasses to override. Assigning the DataSource
 * property stores the value and then calls a change hook, so a subclass can rebind to the new
 * source.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace SeltaTro.DataControls
{
	public class NavigatableControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Assigning this public field directly skips DataSourceChanged; only the property setter
        /// fires the hook.
        /// </summary>
        public object _DataSource;
        private System.ComponentModel.IContainer components = null;

        public NavigatableControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public object DataSource
        {
            get { return _DataSource; }
            set 
            { 
                // The value is stored before the hook runs, so an override reading DataSource sees
                // the new source.
                _DataSource = value;
                DataSourceChanged();
            }
		}

		protected virtual void DataSourceChanged() { }

        /// <summary>
        /// These do nothing here, so callers can invoke them on any subclass, including ones that
        /// override only some.
        /// </summary>
        public virtual void Append() { }
        public virtual void Delete() { }
        public virtual void Edit() { }
        public virtual void First() { }
        public virtual void Last() { }
        public virtual void Next() { }
        public virtual void Prior() { }
        public virtual void RefreshDataSource() { }

        #region Component Designer generated code
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }
        #endregion

    }
}
