/*
 * Shows one Axles record as a grid of up to ten axles, giving each axle's weight, speed and
 * condition text. Assigning DataContext passes the record to setData. setData moves to the UI
 * thread when needed, hides rows whose axle weight is null or empty, and fills the labels. Row 0
 * is the header and rows 1 to 10 hold axles 1 to 10. Columns hold the number, weight, speed and
 * condition, in that order. The header texts come from resources and replace the designer
 * placeholders.
 */
namespace AxleWeighing.AxlesArchive
{
    public class ZoomInTemplate : Renvaren.UIElements.UIUserPanel
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AdvUIControls.AdvUILabel lblAxleWeight;
        private AdvUIControls.AdvUILabel lblAxle1;
        /// <summary>
        /// The weight labels sit in grid column 1. Each one's row index equals its axle number, so
        /// txtAxle3 is in row 3.
        /// </summary>
        private AdvUIControls.AdvUILabel txtAxle1;
        private AdvUIControls.AdvUILabel lblAxle2;
        private AdvUIControls.AdvUILabel txtAxle2;
        private AdvUIControls.AdvUILabel lblAxle3;
        private AdvUIControls.AdvUILabel txtAxle3;
        private AdvUIControls.AdvUILabel lblAxle4;
        private AdvUIControls.AdvUILabel txtAxle4;
        private AdvUIControls.AdvUILabel lblAxle5;
        private AdvUIControls.AdvUILabel txtAxle5;
        private AdvUIControls.AdvUILabel lblAxle6;
        private AdvUIControls.AdvUILabel txtAxle6;
        private AdvUIControls.AdvUILabel lblAxle7;
        private AdvUIControls.AdvUILabel txtAxle7;
        private AdvUIControls.AdvUILabel lblAxle8;
        private AdvUIControls.AdvUILabel txtAxle8;
        private AdvUIControls.AdvUILabel lblAxle9;
        private AdvUIControls.AdvUILabel txtAxle9;
        private AdvUIControls.AdvUILabel lblAxle10;
        private AdvUIControls.AdvUILabel txtAxle10;
        /// <summary>
        /// The condition labels sit in column 3, which is 100 pixels wide, and their text is
        /// aligned right. setData copies each CondAxle value into them as it stands.
        /// </summary>
        private AdvUIControls.AdvUILabel txtCondAxle1;
        private AdvUIControls.AdvUILabel txtCondAxle2;
        private AdvUIControls.AdvUILabel txtCondAxle3;
        private AdvUIControls.AdvUILabel txtCondAxle4;
        private AdvUIControls.AdvUILabel txtCondAxle5;
        private AdvUIControls.AdvUILabel txtCondAxle6;
        private AdvUIControls.AdvUILabel txtCondAxle7;
        private AdvUIControls.AdvUILabel txtCondAxle8;
        private AdvUIControls.AdvUILabel txtCondAxle9;
        private AdvUIControls.AdvUILabel txtCondAxle10;
        /// <summary>
        /// The speed labels sit in column 2. Their designer text "11.3 km/h" is only a placeholder
        /// that setData overwrites.
        /// </summary>
        private AdvUIControls.AdvUILabel txtSpeed1;
        private AdvUIControls.AdvUILabel txtSpeed2;
        private AdvUIControls.AdvUILabel txtSpeed3;
        private AdvUIControls.AdvUILabel txtSpeed4;
        private AdvUIControls.AdvUILabel txtSpeed5;
        private AdvUIControls.AdvUILabel txtSpeed6;
        private AdvUIControls.AdvUILabel txtSpeed7;
        private AdvUIControls.AdvUILabel txtSpeed8;
        private AdvUIControls.AdvUILabel txtSpeed9;
        private AdvUIControls.AdvUILabel txtSpeed10;
        private AdvUIControls.AdvUILabel lblSpeed;
        /// <summary>
        /// Header cell at row 0, column 0, placed above the axle numbers.
        /// </summary>
        private AdvUIControls.AdvUILabel lblN; 
        #endregion
        
        #region Constructor
        public ZoomInTemplate()
        {
            InitializeComponent();
            // This call must come after InitializeComponent, because the header labels are created
            // there and would be null before it. It replaces the designer texts "Axle" and
            // "Speed".
            initResource();
        }

        private void initResource()
        { 
            lblAxleWeight.Text = Resources.Resource.txt_AxleWeight;
            lblSpeed.Text = Resources.Resource.txt_SpeedAxle;
        }
        #endregion
        public override object DataContext
        {

            get
            {
                return base.DataContext;
            }

            set
            {
                // The base value is stored before setData runs, so the getter returns the new
                // record even if setData throws. A value that is not an Axles makes the cast
                // throw. A null value passes the cast and then fails when setData reads item.
                base.DataContext = value;
                setData(this, (Axles)value);
            }
        }

        private delegate void setDataDelegate(object sender, Axles item);
        private void setData(object sender, Axles item)
        {
            // The Axles may arrive from a non-UI thread. Invoke blocks until the UI thread has
            // rerun setData, and that second call sees InvokeRequired as false.
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                // This return stops the body from also touching the controls on the calling
                // thread.
                return;
            }

            // Each row is checked on its own, and Rows[0] is never hidden. For example, if Axle1
            // and Axle2 hold "10000 kg", Axle3 is "" and Axle4 is "9000 kg", then only row 3 is
            // hidden among the first four.
            uiGridPanel.Rows[1].Visible = !string.IsNullOrEmpty(item.Axle1);
            uiGridPanel.Rows[2].Visible = !string.IsNullOrEmpty(item.Axle2);
            uiGridPanel.Rows[3].Visible = !string.IsNullOrEmpty(item.Axle3);
            uiGridPanel.Rows[4].Visible = !string.IsNullOrEmpty(item.Axle4);
            uiGridPanel.Rows[5].Visible = !string.IsNullOrEmpty(item.Axle5);
            uiGridPanel.Rows[6].Visible = !string.IsNullOrEmpty(item.Axle6);
            uiGridPanel.Rows[7].Visible = !string.IsNullOrEmpty(item.Axle7);
            uiGridPanel.Rows[8].Visible = !string.IsNullOrEmpty(item.Axle8);
            uiGridPanel.Rows[9].Visible = !string.IsNullOrEmpty(item.Axle9);
            uiGridPanel.Rows[10].Visible = !string.IsNullOrEmpty(item.Axle10);

            // Text is assigned even to hidden rows. This way a record with fewer axles leaves no
            // stale values from the previous record.
            txtAxle1.Text = item.Axle1;
            txtAxle2.Text = item.Axle2;
            txtAxle3.Text = item.Axle3;
            txtAxle4.Text = item.Axle4;
            txtAxle5.Text = item.Axle5;
            txtAxle6.Text = item.Axle6;
            txtAxle7.Text = item.Axle7;
            txtAxle8.Text = item.Axle8;
            txtAxle9.Text = item.Axle9;
            txtAxle10.Text = item.Axle10;

            txtCondAxle1.Text = item.CondAxle1;
            txtCondAxle2.Text = item.CondAxle2;
            txtCondAxle3.Text = item.CondAxle3;
            txtCondAxle4.Text = item.CondAxle4;
            txtCondAxle5.Text = item.CondAxle5;
            txtCondAxle6.Text = item.CondAxle6;
            txtCondAxle7.Text = item.CondAxle7;
            txtCondAxle8.Text = item.CondAxle8;
            txtCondAxle9.Text = item.CondAxle9;
            txtCondAxle10.Text = item.CondAxle10;

            // The speed text is whatever PrintFunctions.getSpeed returns for each axle's value. It
            // is applied to all ten rows, whatever their visibility.
            txtSpeed1.Text = PrintFunctions.getSpeed(item.SpeedAxle1);
            txtSpeed2.Text = PrintFunctions.getSpeed(item.SpeedAxle2);
            txtSpeed3.Text = PrintFunctions.getSpeed(item.SpeedAxle3);
            txtSpeed4.Text = PrintFunctions.getSpeed(item.SpeedAxle4);
            txtSpeed5.Text = PrintFunctions.getSpeed(item.SpeedAxle5);
            txtSpeed6.Text = PrintFunctions.getSpeed(item.SpeedAxle6);
            txtSpeed7.Text = PrintFunctions.getSpeed(item.SpeedAxle7);
            txtSpeed8.Text = PrintFunctions.getSpeed(item.SpeedAxle8);
            txtSpeed9.Text = PrintFunctions.getSpeed(item.SpeedAxle9);
            txtSpeed10.Text = PrintFunctions.getSpeed(item.SpeedAxle10);
        }

        #region Funciones
        /// <summary> 
        /// Limpiar los recursos que se esten usando.
        /// </summary>
        /// <param name="disposing">true si el objeto administrado se debe eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose and when it was created.
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.lblAxleWeight = new AdvUIControls.AdvUILabel();
            this.lblAxle1 = new AdvUIControls.AdvUILabel();
            this.txtAxle1 = new AdvUIControls.AdvUILabel();
            this.lblAxle2 = new AdvUIControls.AdvUILabel();
            this.txtAxle2 = new AdvUIControls.AdvUILabel();
            this.lblAxle3 = new AdvUIControls.AdvUILabel();
            this.txtAxle3 = new AdvUIControls.AdvUILabel();
            this.lblAxle4 = new AdvUIControls.AdvUILabel();
            this.txtAxle4 = new AdvUIControls.AdvUILabel();
            this.lblAxle5 = new AdvUIControls.AdvUILabel();
            this.txtAxle5 = new AdvUIControls.AdvUILabel();
            this.lblAxle6 = new AdvUIControls.AdvUILabel();
            this.txtAxle6 = new AdvUIControls.AdvUILabel();
            this.lblAxle7 = new AdvUIControls.AdvUILabel();
            this.txtAxle7 = new AdvUIControls.AdvUILabel();
            this.lblAxle8 = new AdvUIControls.AdvUILabel();
            this.txtAxle8 = new AdvUIControls.AdvUILabel();
            this.lblAxle9 = new AdvUIControls.AdvUILabel();
            this.txtAxle9 = new AdvUIControls.AdvUILabel();
            this.lblAxle10 = new AdvUIControls.AdvUILabel();
            this.txtAxle10 = new AdvUIControls.AdvUILabel();
            this.txtCondAxle1 = new AdvUIControls.AdvUILabel();
            this.txtCondAxle2 = new AdvUIControls.AdvUILabel();
            this.txtCondAxle3 = new AdvUIControls.AdvUILabel();
            this.txtCondAxle4 = new AdvUIControls.AdvUILabel();
            this.txtCondAxle5 = new AdvUIControls.AdvUILabel();
            this.txtCondAxle6 = new AdvUIControls.AdvUILabel();
            this.txtCondAxle7 = new AdvUIControls.AdvUILabel();
            this.txtCondAxle8 = new AdvUIControls.AdvUILabel();
            this.txtCondAxle9 = new AdvUIControls.AdvUILabel();
            this.txtCondAxle10 = new AdvUIControls.AdvUILabel();
            this.txtSpeed1 = new AdvUIControls.AdvUILabel();
            this.txtSpeed2 = new AdvUIControls.AdvUILabel();
            this.txtSpeed3 = new AdvUIControls.AdvUILabel();
            this.txtSpeed4 = new AdvUIControls.AdvUILabel();
            this.txtSpeed5 = new AdvUIControls.AdvUILabel();
            this.txtSpeed6 = new AdvUIControls.AdvUILabel();
            this.txtSpeed7 = new AdvUIControls.AdvUILabel();
            this.txtSpeed8 = new AdvUIControls.AdvUILabel();
            this.txtSpeed9 = new AdvUIControls.AdvUILabel();
            this.txtSpeed10 = new AdvUIControls.AdvUILabel();
            this.lblSpeed = new AdvUIControls.AdvUILabel();
            this.lblN = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.lblAxleWeight, 1, 0);
            this.uiGridPanel.Children.Add(this.lblAxle1, 0, 1);
            this.uiGridPanel.Children.Add(this.txtAxle1, 1, 1);
            this.uiGridPanel.Children.Add(this.lblAxle2, 0, 2);
            this.uiGridPanel.Children.Add(this.txtAxle2, 1, 2);
            this.uiGridPanel.Children.Add(this.lblAxle3, 0, 3);
            this.uiGridPanel.Children.Add(this.txtAxle3, 1, 3);
            this.uiGridPanel.Children.Add(this.lblAxle4, 0, 4);
            this.uiGridPanel.Children.Add(this.txtAxle4, 1, 4);
            this.uiGridPanel.Children.Add(this.lblAxle5, 0, 5);
            this.uiGridPanel.Children.Add(this.txtAxle5, 1, 5);
            this.uiGridPanel.Children.Add(this.lblAxle6, 0, 6);
            this.uiGridPanel.Children.Add(this.txtAxle6, 1, 6);
            this.uiGridPanel.Children.Add(this.lblAxle7, 0, 7);
            this.uiGridPanel.Children.Add(this.txtAxle7, 1, 7);
            this.uiGridPanel.Children.Add(this.lblAxle8, 0, 8);
            this.uiGridPanel.Children.Add(this.txtAxle8, 1, 8);
            this.uiGridPanel.Children.Add(this.lblAxle9, 0, 9);
            this.uiGridPanel.Children.Add(this.txtAxle9, 1, 9);
            this.uiGridPanel.Children.Add(this.lblAxle10, 0, 10);
            this.uiGridPanel.Children.Add(this.txtAxle10, 1, 10);
            this.uiGridPanel.Children.Add(this.txtCondAxle1, 3, 1);
            this.uiGridPanel.Children.Add(this.txtCondAxle2, 3, 2);
            this.uiGridPanel.Children.Add(this.txtCondAxle3, 3, 3);
            this.uiGridPanel.Children.Add(this.txtCondAxle4, 3, 4);
            this.uiGridPanel.Children.Add(this.txtCondAxle5, 3, 5);
            this.uiGridPanel.Children.Add(this.txtCondAxle6, 3, 6);
            this.uiGridPanel.Children.Add(this.txtCondAxle7, 3, 7);
            this.uiGridPanel.Children.Add(this.txtCondAxle8, 3, 8);
            this.uiGridPanel.Children.Add(this.txtCondAxle9, 3, 9);
            this.uiGridPanel.Children.Add(this.txtCondAxle10, 3, 10);
            this.uiGridPanel.Children.Add(this.txtSpeed1, 2, 1);
            this.uiGridPanel.Children.Add(this.txtSpeed2, 2, 2);
            this.uiGridPanel.Children.Add(this.txtSpeed3, 2, 3);
            this.uiGridPanel.Children.Add(this.txtSpeed4, 2, 4);
            this.uiGridPanel.Children.Add(this.txtSpeed5, 2, 5);
            this.uiGridPanel.Children.Add(this.txtSpeed6, 2, 6);
            this.uiGridPanel.Children.Add(this.txtSpeed7, 2, 7);
            this.uiGridPanel.Children.Add(this.txtSpeed8, 2, 8);
            this.uiGridPanel.Children.Add(this.txtSpeed9, 2, 9);
            this.uiGridPanel.Children.Add(this.txtSpeed10, 2, 10);
            this.uiGridPanel.Children.Add(this.lblSpeed, 2, 0);
            this.uiGridPanel.Children.Add(this.lblN, 0, 0);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 524, 334);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            // 
            // lblAxleWeight
            // 
            this.lblAxleWeight.Font = new System.Drawing.Font("Roboto", 14F);
            this.lblAxleWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.lblAxleWeight.Name = "lblAxleWeight";
            this.lblAxleWeight.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxleWeight.Text = "Axle";
            // 
            // lblAxle1
            // 
            this.lblAxle1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 30);
            this.lblAxle1.Name = "lblAxle1";
            this.lblAxle1.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxle1.TabIndex = 2;
            this.lblAxle1.Text = "1";
            // 
            // txtAxle1
            // 
            this.txtAxle1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtAxle1.Name = "txtAxle1";
            this.txtAxle1.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtAxle1.TabIndex = 3;
            this.txtAxle1.Text = "10000 kg";
            // 
            // lblAxle2
            // 
            this.lblAxle2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 30);
            this.lblAxle2.Name = "lblAxle2";
            this.lblAxle2.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxle2.TabIndex = 6;
            this.lblAxle2.Text = "2";
            // 
            // txtAxle2
            // 
            this.txtAxle2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtAxle2.Name = "txtAxle2";
            this.txtAxle2.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtAxle2.TabIndex = 7;
            this.txtAxle2.Text = "10000 kg";
            // 
            // lblAxle3
            // 
            this.lblAxle3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 30);
            this.lblAxle3.Name = "lblAxle3";
            this.lblAxle3.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxle3.TabIndex = 8;
            this.lblAxle3.Text = "3";
            // 
            // txtAxle3
            // 
            this.txtAxle3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtAxle3.Name = "txtAxle3";
            this.txtAxle3.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtAxle3.TabIndex = 9;
            this.txtAxle3.Text = "10000 kg";
            // 
            // lblAxle4
            // 
            this.lblAxle4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 30);
            this.lblAxle4.Name = "lblAxle4";
            this.lblAxle4.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxle4.TabIndex = 10;
            this.lblAxle4.Text = "4";
            // 
            // txtAxle4
            // 
            this.txtAxle4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtAxle4.Name = "txtAxle4";
            this.txtAxle4.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtAxle4.TabIndex = 11;
            this.txtAxle4.Text = "10000 kg";
            // 
            // lblAxle5
            // 
            this.lblAxle5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 30);
            this.lblAxle5.Name = "lblAxle5";
            this.lblAxle5.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxle5.TabIndex = 14;
            this.lblAxle5.Text = "5";
            // 
            // txtAxle5
            // 
            this.txtAxle5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtAxle5.Name = "txtAxle5";
            this.txtAxle5.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtAxle5.TabIndex = 15;
            this.txtAxle5.Text = "10000 kg";
            // 
            // lblAxle6
            // 
            this.lblAxle6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 30);
            this.lblAxle6.Name = "lblAxle6";
            this.lblAxle6.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxle6.TabIndex = 18;
            this.lblAxle6.Text = "6";
            // 
            // txtAxle6
            // 
            this.txtAxle6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtAxle6.Name = "txtAxle6";
            this.txtAxle6.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtAxle6.TabIndex = 19;
            this.txtAxle6.Text = "10000 kg";
            // 
            // lblAxle7
            // 
            this.lblAxle7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 30);
            this.lblAxle7.Name = "lblAxle7";
            this.lblAxle7.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxle7.TabIndex = 22;
            this.lblAxle7.Text = "7";
            // 
            // txtAxle7
            // 
            this.txtAxle7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtAxle7.Name = "txtAxle7";
            this.txtAxle7.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtAxle7.TabIndex = 23;
            this.txtAxle7.Text = "10000 kg";
            // 
            // lblAxle8
            // 
            this.lblAxle8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 30);
            this.lblAxle8.Name = "lblAxle8";
            this.lblAxle8.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxle8.TabIndex = 24;
            this.lblAxle8.Text = "8";
            // 
            // txtAxle8
            // 
            this.txtAxle8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtAxle8.Name = "txtAxle8";
            this.txtAxle8.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtAxle8.TabIndex = 25;
            this.txtAxle8.Text = "10000 kg";
            // 
            // lblAxle9
            // 
            this.lblAxle9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 30);
            this.lblAxle9.Name = "lblAxle9";
            this.lblAxle9.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxle9.TabIndex = 24;
            this.lblAxle9.Text = "9";
            // 
            // txtAxle9
            // 
            this.txtAxle9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtAxle9.Name = "txtAxle9";
            this.txtAxle9.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtAxle9.TabIndex = 25;
            this.txtAxle9.Text = "10000 kg";
            // 
            // lblAxle10
            // 
            this.lblAxle10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 30);
            this.lblAxle10.Name = "lblAxle10";
            this.lblAxle10.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxle10.TabIndex = 24;
            this.lblAxle10.Text = "10";
            // 
            // txtAxle10
            // 
            this.txtAxle10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtAxle10.Name = "txtAxle10";
            this.txtAxle10.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtAxle10.TabIndex = 25;
            this.txtAxle10.Text = "10000 kg";
            // 
            // txtCondAxle1
            // 
            this.txtCondAxle1.Font = new System.Drawing.Font("Roboto Medium", 12F);
            this.txtCondAxle1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 30);
            this.txtCondAxle1.Name = "txtCondAxle1";
            this.txtCondAxle1.Padding = new Renvaren.UIElements.Thickness(0, 0, 3, 0);
            this.txtCondAxle1.TabIndex = 26;
            this.txtCondAxle1.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // txtCondAxle2
            // 
            this.txtCondAxle2.Font = new System.Drawing.Font("Roboto Medium", 12F);
            this.txtCondAxle2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 30);
            this.txtCondAxle2.Name = "txtCondAxle2";
            this.txtCondAxle2.Padding = new Renvaren.UIElements.Thickness(0, 0, 3, 0);
            this.txtCondAxle2.TabIndex = 27;
            this.txtCondAxle2.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // txtCondAxle3
            // 
            this.txtCondAxle3.Font = new System.Drawing.Font("Roboto Medium", 12F);
            this.txtCondAxle3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 30);
            this.txtCondAxle3.Name = "txtCondAxle3";
            this.txtCondAxle3.Padding = new Renvaren.UIElements.Thickness(0, 0, 3, 0);
            this.txtCondAxle3.TabIndex = 28;
            this.txtCondAxle3.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // txtCondAxle4
            // 
            this.txtCondAxle4.Font = new System.Drawing.Font("Roboto Medium", 12F);
            this.txtCondAxle4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 30);
            this.txtCondAxle4.Name = "txtCondAxle4";
            this.txtCondAxle4.Padding = new Renvaren.UIElements.Thickness(0, 0, 3, 0);
            this.txtCondAxle4.TabIndex = 29;
            this.txtCondAxle4.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // txtCondAxle5
            // 
            this.txtCondAxle5.Font = new System.Drawing.Font("Roboto Medium", 12F);
            this.txtCondAxle5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 30);
            this.txtCondAxle5.Name = "txtCondAxle5";
            this.txtCondAxle5.Padding = new Renvaren.UIElements.Thickness(0, 0, 3, 0);
            this.txtCondAxle5.TabIndex = 30;
            this.txtCondAxle5.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // txtCondAxle6
            // 
            this.txtCondAxle6.Font = new System.Drawing.Font("Roboto Medium", 12F);
            this.txtCondAxle6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 30);
            this.txtCondAxle6.Name = "txtCondAxle6";
            this.txtCondAxle6.Padding = new Renvaren.UIElements.Thickness(0, 0, 3, 0);
            this.txtCondAxle6.TabIndex = 31;
            this.txtCondAxle6.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // txtCondAxle7
            // 
            this.txtCondAxle7.Font = new System.Drawing.Font("Roboto Medium", 12F);
            this.txtCondAxle7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 30);
            this.txtCondAxle7.Name = "txtCondAxle7";
            this.txtCondAxle7.Padding = new Renvaren.UIElements.Thickness(0, 0, 3, 0);
            this.txtCondAxle7.TabIndex = 32;
            this.txtCondAxle7.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // txtCondAxle8
            // 
            this.txtCondAxle8.Font = new System.Drawing.Font("Roboto Medium", 12F);
            this.txtCondAxle8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 30);
            this.txtCondAxle8.Name = "txtCondAxle8";
            this.txtCondAxle8.Padding = new Renvaren.UIElements.Thickness(0, 0, 3, 0);
            this.txtCondAxle8.TabIndex = 33;
            this.txtCondAxle8.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // txtCondAxle9
            // 
            this.txtCondAxle9.Font = new System.Drawing.Font("Roboto Medium", 12F);
            this.txtCondAxle9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 30);
            this.txtCondAxle9.Name = "txtCondAxle9";
            this.txtCondAxle9.Padding = new Renvaren.UIElements.Thickness(0, 0, 3, 0);
            this.txtCondAxle9.TabIndex = 34;
            this.txtCondAxle9.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // txtCondAxle10
            // 
            this.txtCondAxle10.Font = new System.Drawing.Font("Roboto Medium", 12F);
            this.txtCondAxle10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 30);
            this.txtCondAxle10.Name = "txtCondAxle10";
            this.txtCondAxle10.Padding = new Renvaren.UIElements.Thickness(0, 0, 3, 0);
            this.txtCondAxle10.TabIndex = 35;
            this.txtCondAxle10.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // txtSpeed1
            // 
            this.txtSpeed1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtSpeed1.Name = "txtSpeed1";
            this.txtSpeed1.TabIndex = 3;
            this.txtSpeed1.Text = "11.3 km/h";
            // 
            // txtSpeed2
            // 
            this.txtSpeed2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtSpeed2.Name = "txtSpeed2";
            this.txtSpeed2.TabIndex = 36;
            this.txtSpeed2.Text = "11.3 km/h";
            // 
            // txtSpeed3
            // 
            this.txtSpeed3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtSpeed3.Name = "txtSpeed3";
            this.txtSpeed3.TabIndex = 37;
            this.txtSpeed3.Text = "11.3 km/h";
            // 
            // txtSpeed4
            // 
            this.txtSpeed4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtSpeed4.Name = "txtSpeed4";
            this.txtSpeed4.TabIndex = 38;
            this.txtSpeed4.Text = "11.3 km/h";
            // 
            // txtSpeed5
            // 
            this.txtSpeed5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtSpeed5.Name = "txtSpeed5";
            this.txtSpeed5.TabIndex = 39;
            this.txtSpeed5.Text = "11.3 km/h";
            // 
            // txtSpeed6
            // 
            this.txtSpeed6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtSpeed6.Name = "txtSpeed6";
            this.txtSpeed6.TabIndex = 40;
            this.txtSpeed6.Text = "11.3 km/h";
            // 
            // txtSpeed7
            // 
            this.txtSpeed7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtSpeed7.Name = "txtSpeed7";
            this.txtSpeed7.TabIndex = 41;
            this.txtSpeed7.Text = "11.3 km/h";
            // 
            // txtSpeed8
            // 
            this.txtSpeed8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtSpeed8.Name = "txtSpeed8";
            this.txtSpeed8.TabIndex = 42;
            this.txtSpeed8.Text = "11.3 km/h";
            // 
            // txtSpeed9
            // 
            this.txtSpeed9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtSpeed9.Name = "txtSpeed9";
            this.txtSpeed9.TabIndex = 43;
            this.txtSpeed9.Text = "11.3 km/h";
            // 
            // txtSpeed10
            // 
            this.txtSpeed10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.txtSpeed10.Name = "txtSpeed10";
            this.txtSpeed10.TabIndex = 44;
            this.txtSpeed10.Text = "11.3 km/h";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Font = new System.Drawing.Font("Roboto", 14F);
            this.lblSpeed.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 187, 30);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblSpeed.TabIndex = 3;
            this.lblSpeed.Text = "Speed";
            // 
            // lblN
            // 
            this.lblN.Font = new System.Drawing.Font("Roboto", 14F);
            this.lblN.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 30);
            this.lblN.Name = "lblN";
            this.lblN.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblN.TabIndex = 45;
            this.lblN.Text = "N.";
            // 
            // ZoomInTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiGridPanel);
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 340);
            this.ResumeLayout();
        }

        #endregion

        #endregion
    }
}
