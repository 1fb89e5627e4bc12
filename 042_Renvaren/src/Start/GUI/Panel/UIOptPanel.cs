/*
 * Shows a panel with a title bar, two slot rows and a switch. On platforms other than Win32NT, the
 * constructor scans the slots through OptManager, fills each row's label and status icon, and
 * loads the serial expansion value into the switch. SlotDialogUpdate compares the type that
 * GetExpType reports for a slot with the type converted from that slot's stored install code, then
 * records a SlotStatus in OptManager. Title and SerialExpansion pass straight through to the title
 * label text and the switch state.
 */
using Renvaren.Controls;
using System;
using Renvaren.Controls.MessageBox;
using Renvaren.UIElements;
using System.Drawing;

namespace Start.GUI.Panel
{
    public class UIOptPanel : UIUserPanel
    {
        #region internal components
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private Renvaren.UIElements.UILabel pLblTitle;
        private Renvaren.UIElements.UIGridPanel uiMelmetoPanel1;
        private Renvaren.UIElements.UILabel status1;
        private Renvaren.UIElements.UILabel pLblMelmeto1;
        private Renvaren.UIElements.UIGridPanel uiMelmetoPanel2;
        private Renvaren.UIElements.UILabel lbl2;
        private Renvaren.UIElements.UILabel pLblMelmeto2;
        private Renvaren.UIElements.UILabel status2;
        /// <summary>
        /// Shared by status1 and status2. Image 1 marks an OK slot, and image 0 marks a slot whose
        /// status is REMOVE, INSTALL or REFRESH.
        /// </summary>
        private Renvaren.Controls.ImageListEx imageListEx;
        private Renvaren.UIElements.UILabel lbl1;
        private Renvaren.UIElements.UISwitchButton uiSwitchExp;
        #endregion

	    public UIOptPanel()
	    {
		    // This must run first, because every statement below uses controls created here.
		    InitializeComponent();

		    // On the Windows desktop the slot scan, the switch text and the serial expansion value are
		    // all skipped, so the labels keep their designer text and the switch stays unchecked.
		    if (System.Environment.OSVersion.Platform != PlatformID.Win32NT)
		    { //controllo solo se stò su un vecchio device su cui vale la pena verificare i pistolini
			    uiSwitchExp.Text = StartResourceManager.Instance.GetString("EnableSerialExp");
			    try
			    {  
				    // SlotScan runs before the updates because SlotDialogUpdate reads
				    // OptManager.slotList. If the scan or either update throws, the message is
				    // shown and both slot labels are disabled. The serial expansion value below is
				    // still read either way.
				    OptManager.SlotScan();
				    // Slot 1 fills the row labelled CN9, and slot 2 fills the row labelled CN11.
				    SlotDialogUpdate(1, pLblMelmeto1, status1);
				    SlotDialogUpdate(2, pLblMelmeto2, status2);
			    }				
			    catch (Exception e)
			    {
				    MessageBoxEx.Show(e.Message);
				    pLblMelmeto1.Enabled = false;
				    pLblMelmeto2.Enabled = false;
			    }
			    SerialExpansion = OptManager.Instance.GetSerialExpansion();
		    }
	    }

	    /// <summary>
	    /// Until this is set, the title label keeps its designer text.
	    /// </summary>
	    public string Title
	    {
		    get
		    {
			    return pLblTitle.Text;
		    }
		    set
		    {
			    pLblTitle.Text = value;
		    }
	    }

        /// <summary>
        /// Looks only at the first two entries of OptManager.slotList for one whose slotNbr equals
        /// pos. If neither matches, the label, the icon and the stored status are left unchanged.
        /// If both match, the same work runs twice with the same result.
        /// </summary>
        private void SlotDialogUpdate(int pos, Renvaren.UIElements.UILabel labelesp, Renvaren.UIElements.UILabel statusFlag)
        {
            for (int i = 0; i < 2; i++)
                if (OptManager.slotList[i].slotNbr == pos)
                {
                    OptType expType;
                    OptType expInst;

                    expType = OptManager.Instance.GetExpType(pos); //il tipo di espansione rilevata sulla slot
                    expInst = OptManager.Instance.convertPrefix(OptManager.slotList[i].instCode); //il tipo di espansione inserita dal tecnico
                    // Compared as int values. Any OptType not listed here, or any value outside
                    // the enum, falls to the Opt_unrecognized text.
                    switch ((int)expType)
                    {
                        case (int)OptType.INVALID_EXP:
                            labelesp.Text = (StartResourceManager.Instance.GetString("Opt_notAvailable"));
                            break;
                        case (int)OptType.ESPANSIONE_DAC_ADC_IMPCOUNT:
                            labelesp.Text = (StartResourceManager.Instance.GetString("Opt_IMPCOUNT"));
                            break;
                        case (int)OptType.ESPANSIONE_12OUTPUT_8INPUT_405861:
                            labelesp.Text = ("12 Output / 8 Input (405861)");
                            break;
                        case (int)OptType.ESPANSIONE_12OUTPUT_8INPUT_406191:
                            labelesp.Text = ("12 Output / 8 Input (406191)");
                            break;
                        case (int)OptType.ESPANSIONE_12OUTPUT_8INPUT_406192:
                            labelesp.Text = ("12 Output / 8 Input (406192)");
                            break;
                        case (int)OptType.ESPANSIONE_AUDIO:
                            labelesp.Text = (StartResourceManager.Instance.GetString("Opt_sound"));
                            break;
                        case (int)OptType.ESPANSIONE_6OUTPUT_4INPUT_406231:
                            labelesp.Text = ("6 Output / 4 Input (406231)");
                            break;
                        case (int)OptType.ESPANSIONE_6OUTPUT_4INPUT_406232:
                            labelesp.Text = ("6 Output / 4 Input (406232)");
                            break;
                        default:
                            labelesp.Text = (StartResourceManager.Instance.GetString("Opt_unrecognized"));
                            break;
                    }
                    // The stored status follows from the two types. If nothing is detected and
                    // nothing is installed, the status is OK. If nothing is detected but something
                    // is installed, it is REMOVE. If something is detected but nothing is
                    // installed, it is INSTALL. If the two types are equal, it is OK; if they
                    // differ, it is REFRESH. For example, a detected 406191 board whose install
                    // code converts to 406192 gives REFRESH and image 0.
                    if (expType == OptType.INVALID_EXP)  //nessuna espansione rilevata
                    {
                        if (expInst == OptType.INVALID_EXP)
                        {
                            OptManager.Instance.SetStatus(pos, SlotStatus.OK); //era gia` vuota
                            statusFlag.Image = imageListEx.Images[1];
                        }
                        else
                        {
                            OptManager.Instance.SetStatus(pos, SlotStatus.REMOVE); //hanno tolto l'espansione
                            statusFlag.Image = imageListEx.Images[0];
                        }
                    }
                    else
                    {
                        if (expInst == OptType.INVALID_EXP)
                        {
                            OptManager.Instance.SetStatus(pos, SlotStatus.INSTALL);  //nuova installazione
                            statusFlag.Image = imageListEx.Images[0];
                        }
                        else
                            if (expInst == expType)
                            {
                                OptManager.Instance.SetStatus(pos, SlotStatus.OK);  //è uguale a quella indicata
                                statusFlag.Image = imageListEx.Images[1];
                            }
                            else
                            {
                                OptManager.Instance.SetStatus(pos, SlotStatus.REFRESH); //è cambiata
                                statusFlag.Image = imageListEx.Images[0];
                            }
                    }
                }
        }
        /// <summary>
        /// The constructor fills this from GetSerialExpansion only on non-Win32NT platforms.
        /// Setting it changes only the switch and stores nothing in OptManager.
        /// </summary>
        public bool SerialExpansion
        {
            get
            {
                return uiSwitchExp.Checked;
            }
            set
            {
                uiSwitchExp.Checked = value;
            }
        }
        #region CodiceGenerato
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base class is disposed on both paths, including finalization, where disposing is
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIOptPanel));
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new Renvaren.UIElements.UILabel();
            this.uiMelmetoPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.lbl1 = new Renvaren.UIElements.UILabel();
            this.status1 = new Renvaren.UIElements.UILabel();
            this.imageListEx = new Renvaren.Controls.ImageListEx();
            this.pLblMelmeto1 = new Renvaren.UIElements.UILabel();
            this.uiMelmetoPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.lbl2 = new Renvaren.UIElements.UILabel();
            this.pLblMelmeto2 = new Renvaren.UIElements.UILabel();
            this.status2 = new Renvaren.UIElements.UILabel();
            this.uiSwitchExp = new Renvaren.UIElements.UISwitchButton();
            ((System.ComponentModel.ISupportInitialize)(this.imageListEx)).BeginInit();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiMelmetoPanel1, 0, 3);
            this.uiGridPanel1.Children.Add(this.uiMelmetoPanel2, 0, 4);
            this.uiGridPanel1.Children.Add(this.uiSwitchExp, 0, 6);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 358);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(20D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.TabIndex = 2;
            // 
            // pLblTitle
            // 
            this.pLblTitle.AutoSize = false;
            this.pLblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.RoundedCornerRadius = 5;
            this.pLblTitle.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
            this.pLblTitle.Text = "pLblTitle";
            this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblTitle.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // uiMelmetoPanel1
            // 
            this.uiMelmetoPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.uiMelmetoPanel1.BorderThickness = 1;
            this.uiMelmetoPanel1.Children.Add(this.lbl1, 0, 0);
            this.uiMelmetoPanel1.Children.Add(this.status1, 2, 0);
            this.uiMelmetoPanel1.Children.Add(this.pLblMelmeto1, 1, 0);
            this.uiMelmetoPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(150D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiMelmetoPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiMelmetoPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiMelmetoPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 60);
            this.uiMelmetoPanel1.Name = "uiMelmetoPanel1";
            this.uiMelmetoPanel1.Padding = new Renvaren.UIElements.Thickness(1);
            this.uiMelmetoPanel1.RoundedCornerRadius = 5;
            this.uiMelmetoPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiMelmetoPanel1.TabIndex = 6;
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = false;
            this.lbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.lbl1.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.lbl1.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lbl1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 56);
            this.lbl1.Name = "lbl1";
            this.lbl1.TabIndex = 5;
            this.lbl1.Text = "CN9";
            this.lbl1.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // status1
            // 
            this.status1.AutoSize = false;
            this.status1.ImageList = this.imageListEx;
            this.status1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.status1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 70, 56);
            this.status1.Name = "status1";
            this.status1.TabIndex = 6;
            // 
            // imageListEx
            // 
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images1"))));
            this.imageListEx.ImageSize = new System.Drawing.Size(48, 48);
            // 
            // pLblMelmeto1
            // 
            this.pLblMelmeto1.AutoSize = false;
            this.pLblMelmeto1.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.pLblMelmeto1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(224)))));
            this.pLblMelmeto1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 406, 56);
            this.pLblMelmeto1.Name = "pLblMelmeto1";
            this.pLblMelmeto1.TabIndex = 5;
            this.pLblMelmeto1.Text = "pLblMelmeto1";
            this.pLblMelmeto1.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblMelmeto1.TextPadding = new Renvaren.UIElements.Thickness(20, 0, 0, 0);
            // 
            // uiMelmetoPanel2
            // 
            this.uiMelmetoPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.uiMelmetoPanel2.BorderThickness = 1;
            this.uiMelmetoPanel2.Children.Add(this.lbl2, 0, 0);
            this.uiMelmetoPanel2.Children.Add(this.pLblMelmeto2, 1, 0);
            this.uiMelmetoPanel2.Children.Add(this.status2, 2, 0);
            this.uiMelmetoPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(150D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiMelmetoPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiMelmetoPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiMelmetoPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 60);
            this.uiMelmetoPanel2.Name = "uiMelmetoPanel2";
            this.uiMelmetoPanel2.Padding = new Renvaren.UIElements.Thickness(1);
            this.uiMelmetoPanel2.RoundedCornerRadius = 5;
            this.uiMelmetoPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiMelmetoPanel2.TabIndex = 7;
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = false;
            this.lbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.lbl2.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.lbl2.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lbl2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 56);
            this.lbl2.Name = "lbl2";
            this.lbl2.TabIndex = 5;
            this.lbl2.Text = "CN11";
            this.lbl2.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // pLblMelmeto2
            // 
            this.pLblMelmeto2.AutoSize = false;
            this.pLblMelmeto2.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.pLblMelmeto2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(224)))));
            this.pLblMelmeto2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 406, 56);
            this.pLblMelmeto2.Name = "pLblMelmeto2";
            this.pLblMelmeto2.TabIndex = 5;
            this.pLblMelmeto2.Text = "pLblMelmeto2";
            this.pLblMelmeto2.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblMelmeto2.TextPadding = new Renvaren.UIElements.Thickness(20, 0, 0, 0);
            // 
            // status2
            // 
            this.status2.AutoSize = false;
            this.status2.ImageList = this.imageListEx;
            this.status2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.status2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 70, 56);
            this.status2.Name = "status2";
            this.status2.TabIndex = 6;
            // 
            // uiSwitchExp
            // 
            this.uiSwitchExp.AutoSize = false;
            this.uiSwitchExp.CheckAlign = Renvaren.Drawing.Alignment.TopLeft;
            this.uiSwitchExp.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.uiSwitchExp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(224)))));
            this.uiSwitchExp.IsFocusable = false;
            this.uiSwitchExp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.uiSwitchExp.Name = "uiSwitchExp";
            this.uiSwitchExp.Padding = new Renvaren.UIElements.Thickness(20, 20, 0, 0);
            this.uiSwitchExp.TabIndex = 1;
            this.uiSwitchExp.Text = "uiSwitchExp";
            this.uiSwitchExp.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            this.uiSwitchExp.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // UIOptPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 358);
            ((System.ComponentModel.ISupportInitialize)(this.imageListEx)).EndInit();
            this.ResumeLayout();

        }

        #endregion
        #endregion
    }
}
