using System.ComponentModel;
using SeltaTro.Garvevo;

namespace SeltaTro.Serial
{
    public partial class CustomTransmit
    {
        private IContainer components = null;

        public CustomTransmit(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            TxTimer.Tick += new System.EventHandler(TxTimer_Tick);
        }

        public override void Close()
        {
            TxTimer.Enabled = false;
            base.Close();
        }

        public override void Open()
        {
            base.Open();
            TxTimer.Interval = Frequency;
            TxTimer.Enabled = Cyclic;
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) ) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
        }
    }
}
