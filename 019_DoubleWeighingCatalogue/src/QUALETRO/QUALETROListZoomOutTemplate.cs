/*
 * Builds a small card with four stacked labels: a QUALETRO record's code and description, then the
 * first date and time of a weighing found through that code. Setting DataContext calls setData,
 * which switches to the UI thread, fills the two text labels and then queries the weighing tables.
 * A press beeps before normal handling, and a release on the grid is passed on to the base class.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Renvaren.UIElements;

using AdvUIControls.Media;
using AdvUIControls;

using Log;

using DoubleWeighingCatalogue.Weighing;

namespace DoubleWeighingCatalogue.QUALETRO
{
    /// <summary>
    /// Small list card showing an QUALETRO record's code and description, and the date and time of the
    /// first weighing linked to it.
    /// </summary>
    public class QUALETROListZoomOutTemplate : UIUserPanel
    {
        private IContainer components;
        private UIGridPanel uiGridPanelBack;
        private AdvUILabel uiLabelCode;
        private AdvUILabel uiLabelDescription;
        private AdvUILabel uiLabelFirstDate;
        private AdvUILabel uiLabelFirstTime;

        public QUALETROListZoomOutTemplate()
        {
            InitializeComponent();
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                this.setData(this, (QUALETRO)value);
            }
        }

        private void setData(object sender, QUALETRO item)
        {
            // A null item changes nothing; after Invoke the database lookup below runs on the UI
            // thread.
            if (base.InvokeRequired)
            {
                var d = new setDataDelegate(setData);
                base.Invoke(d, new object[]
				{
					sender,
					item
				});
            }
            else if (item != null)
            {
                uiLabelCode.Text = item.Code;
                uiLabelDescription.Text = item.Description;


                // The lookup goes from the record's code to a recall entry, then by that entry's
                // Id to a weighing row read with this command. If either is missing, the date and
                // time labels keep whatever text they had before.
                IDbCommand cmd = null;
                try
                {
                    cmd = QUALETRODbManager.QUALETRODbMgr.ConnectionManager.CreateCommand();
                    var recall = QUALETROWeighingDbManager.QUALETROWeighingDbMgr.SelectByRecallCode(item.Code);

                    if (recall != null)
                    {
                        var w = WeighingDbManager.WeighingDbMgr.Repository.Select($"WHERE Id={recall.Id}",cmd);
                        if (w != null)
                        {
                            uiLabelFirstDate.Text = w.FirstDate;
                            uiLabelFirstTime.Text = w.FirstTime;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the lookup is only logged, so code and description stay
                    // shown; if CreateCommand itself throws, cmd is still null and the null check
                    // in finally skips disposal.
                    LogFile.ReportError(ex);
                }
                finally
                {
                    cmd?.Dispose();
                }

            }
        }

        private void uiGridPanelBack_MouseUp(object sender, UIMouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            uiLabelCode = new AdvUIControls.AdvUILabel();
            uiLabelDescription = new AdvUIControls.AdvUILabel();
            uiLabelFirstDate = new AdvUIControls.AdvUILabel();
            uiLabelFirstTime = new AdvUIControls.AdvUILabel();
            SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            uiGridPanelBack.Children.Add(uiLabelCode, 0, 0);
            uiGridPanelBack.Children.Add(uiLabelDescription, 0, 1);
            uiGridPanelBack.Children.Add(uiLabelFirstDate, 0, 2);
            uiGridPanelBack.Children.Add(uiLabelFirstTime, 0, 3);
            uiGridPanelBack.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanelBack.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 169, 104);
            uiGridPanelBack.Name = "uiGridPanelBack";
            uiGridPanelBack.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanelBack.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanelBack.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanelBack.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanelBack.MouseUp += new UIMouseEventHandler(uiGridPanelBack_MouseUp);
            // 
            // uiLabelCode
            // 
            uiLabelCode.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 169, 26);
            uiLabelCode.Name = "uiLabelCode";
            uiLabelCode.Padding = new Thickness(3);
            // 
            // uiLabelDescription
            // 
            uiLabelDescription.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 169, 26);
            uiLabelDescription.Name = "uiLabelDescription";
            uiLabelDescription.Padding = new Thickness(3);
            uiLabelDescription.TabIndex = 1;
            // 
            // uiLabelFirstDate
            // 
            uiLabelFirstDate.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 169, 26);
            uiLabelFirstDate.Name = "uiLabelFirstDate";
            uiLabelFirstDate.Padding = new Thickness(3);
            uiLabelFirstDate.TabIndex = 1;
            // 
            // uiLabelFirstTime
            // 
            uiLabelFirstTime.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 169, 26);
            uiLabelFirstTime.Name = "uiLabelFirstTime";
            uiLabelFirstTime.Padding = new Thickness(3);
            uiLabelFirstTime.TabIndex = 1;
            // 
            // QUALETROListZoomOutTemplate
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Children.Add(uiGridPanelBack);
            EnableScroll = false;
            Padding = new Thickness(3);
            RoundedCornerRadius = 3;
            Size = new System.Drawing.Size(175, 110);
            ResumeLayout();

        }

        private delegate void setDataDelegate(object sender, QUALETRO item);
    }
}
