/*
 * Shows and edits up to three tare values (Tare, Tare1, Tare2) for the scale named by
 * ScaleManager.Current, each with an optional pack count. The constructor reads the device's tare
 * status to decide which rows appear. It fills them from Manager.Instance dictionaries keyed by
 * the scale name, or from the device when no count is stored. The picker buttons open TareList and
 * copy TareDbManager.Manager.Current into the matching box. Save calls ClearTare, passes the rows
 * to the manager in the order Tare, Tare1, Tare2, then closes; any exception shows an error dialog
 * instead and leaves the form open.
 */
namespace TareComponent.UI
{
    using AdvUIControls;
    using AdvUIControls.Messagebox;
    using CbScale;
    using DBLib;
    using Renvaren.Drawing;
    using Renvaren.UIElements;
    using ScaleDefinition;
    using ScaleManager;
    using System;
    using System.Drawing;
    using TareComponent.Configuration;
    using System.ComponentModel;

    /// <summary>
    /// Each row is laid out as picker button, label, tare box, "X" label and count box, in grid
    /// columns 0 to 4.
    /// </summary>
    public class TareForm : AdvUIForm
    {
        private System.ComponentModel.IContainer components = null;
        private AdvUIElementPanelControl uiElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private AdvUICaption lblTitolo;
        private UIGridPanel uiGridPanel2;
        private AdvUILabel lblTara;
        private AdvUILabel lblTara1;
        private AdvUILabel lblTara2;
        private AdvUITextBox txtTara;
        private UITextBoxButton uiTextBoxButton1;
        private AdvUITextBox txtTara1;
        private UITextBoxButton uiTextBoxButton2;
        private AdvUITextBox txtTara2;
        private UITextBoxButton uiTextBoxButton3;
        private AdvUILabel lblX2;
        private AdvUITextBox txtNColli2;
        private UITextBoxButton uiTextBoxButton4;
        private AdvUIButton btnTara;
        private AdvUIButton btnTara1;
        private AdvUIButton btnTara2;
        private UIGridPanel uiGridPanelCmd;
        private AdvUIButton uiButtonClose;
        private AdvUIButton uiButtonSaveClose;
        private AdvUITextBox txtNColli1;
        private UITextBoxButton uiTextBoxButton5;
        private AdvUITextBox txtNColli;
        private UITextBoxButton uiTextBoxButton6;
        private AdvUILabel lblX1;
        private AdvUILabel lblX;

        /// <summary>
        /// InitializeComponent must run first, because initResources and every later step use the
        /// controls it creates.
        /// </summary>
        public TareForm()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            //instratiate UI resources
            this.initResources();

            //
            // Setto le maxlength
            //
            this.txtTara.MaxLength = 
                this.txtTara1.MaxLength = 
                this.txtTara2.MaxLength = 20;
            
            // Count boxes accept 0 to 999 in at most three characters and start at "0", so a count
            // that is never loaded or edited parses as 0 on save.
            this.txtNColli2.MaxLength = 3;
            this.txtNColli2.MaxValue = 999;
            this.txtNColli2.MinValue = 0;
            this.txtNColli2.Text = "0";

            this.txtNColli1.MaxLength = 3;
            this.txtNColli1.MaxValue = 999;
            this.txtNColli1.MinValue = 0;
            this.txtNColli1.Text = "0";
            
            this.txtNColli.MaxLength = 3;
            this.txtNColli.MaxValue = 999;
            this.txtNColli.MinValue = 0;
            this.txtNColli.Text = "0";

            //
            // Associo la tastiera
            //
            AdvKeyboard keyb = new AdvKeyboard(this);
            // A single keyboard instance is shared by all six editable boxes.
            this.txtTara.SetVirtualKeyboard(keyb);
            this.txtTara1.SetVirtualKeyboard(keyb);
            this.txtTara2.SetVirtualKeyboard(keyb);
            this.txtNColli2.SetVirtualKeyboard(keyb);
            this.txtNColli1.SetVirtualKeyboard(keyb);
            this.txtNColli.SetVirtualKeyboard(keyb);

            // This scale name is the key for every Manager.Instance dictionary lookup below; when
            // it is not valid, no device status is read and the boxes keep their initial text.
            string _scale = ScaleManager.Current;
            if (ScaleManager.CurrentIsValid)
            {
                // The PresetTare, PresetTare1 and PresetTare2 flags each switch a whole row on or
                // off.
                ScaleDefinition.TareStatusWord8 status = ScaleDevice.GetTareStatus(_scale);
                //
                // Controlla e visualizza la tara preset "Tare"
                //
                this.lblTara.Visible = 
                    this.txtTara.Visible = 
                    this.btnTara.Visible = 
                    this.lblX.Visible = 
                    this.txtNColli.Visible = status.PresetTare;
                // The count is shown only when EnablePacks is true (null counts as false) and the
                // manager already holds a count for this scale.
                if (status.PresetTare)
                {
                    this.txtNColli.Visible = this.lblX.Visible = (
                        TareComponent.Configuration.TareCfgDbManager.TareCfgDbMgr.Configuration.EnablePacks??false) 
                        && Manager.Instance.PacksNumber.ContainsKey(_scale);

                    //
                    // i valori della tara preset vengono sempre salvati in memoria dal manager
                    //
                    if (ScaleDevice.CheckPresetTare(_scale))
                    {
                        // These index the dictionaries directly, so this branch relies on both
                        // PackTare and PacksNumber holding an entry for the scale.
                        this.txtTara.Text = Manager.Instance.PackTare[_scale];
                        this.txtNColli.Text = Convert.ToString(Manager.Instance.PacksNumber[_scale]);
                    }
                    else if (Manager.Instance.PacksNumber.ContainsKey(_scale))
                    {
                        // The count is known but the device check failed, so the count is kept and
                        // the tare box is shown as "0".
                        this.txtNColli.Text = Convert.ToString(Manager.Instance.PacksNumber[_scale]);
                        this.txtTara.Text = "0";
                    }
                }

                //
                // Controlla e visualizza la tara preset "Tare1"
                //
                this.lblTara1.Visible =
                    this.txtTara1.Visible =
                    this.btnTara1.Visible =
                    this.lblX1.Visible =
                    this.txtNColli1.Visible = status.PresetTare1;
                if (status.PresetTare1)
                {
                    bool enablePack1 = 
                        TareComponent.Configuration.TareCfgDbManager.
                        TareCfgDbMgr.Configuration.EnablePacks1??false;
                    // EnablePacks1 gates the Tare1 count the same way; the missing-key branch
                    // below can hide it even when the flag is true.
                    if (!enablePack1)
                    {
                        this.txtNColli1.Visible = this.lblX1.Visible = false;
                    }

                    // A stored count and tare take precedence; otherwise the box reads the
                    // device's Variable tare and the count stays hidden.
                    if (Manager.Instance.PacksNumber1.ContainsKey(_scale))
                    {
                        this.txtNColli1.Text = Convert.ToString(Manager.Instance.PacksNumber1[_scale]);
                        this.txtTara1.Text = Manager.Instance.PackTare1[_scale];
                    }
                    else
                    {
                        this.txtTara1.Text = ScaleDevice.GetTare(_scale, ScaleDefinition.TareType.Variable).sValue;
                        this.txtNColli1.Visible = this.lblX1.Visible = false;
                    }
                }

                //
                // Controlla e visualizza la tara preset "Tare2"
                //
                this.lblTara2.Visible =
                    this.txtTara2.Visible =
                    this.btnTara2.Visible =
                    this.lblX2.Visible =
                    this.txtNColli2.Visible = status.PresetTare2;
                // Tare2 has no configuration flag, so its count is visible only when PacksNumber2
                // has an entry; the fallback reads the device's Preset tare.
                if (status.PresetTare2)
                {
                    if (Manager.Instance.PacksNumber2.ContainsKey(_scale))
                    {
                        this.txtNColli2.Text = Convert.ToString(Manager.Instance.PacksNumber2[_scale]);
                        this.txtTara2.Text = Manager.Instance.PackTare2[_scale];
                    }
                    else
                    {
                        this.txtTara2.Text = ScaleDevice.GetTare(_scale, ScaleDefinition.TareType.Preset).sValue;
                        this.txtNColli2.Visible = this.lblX2.Visible = false;
                    }
                }
            }
        }

        //instratiate UI resources (caption's strings)
        private void initResources() 
        {
            // Replaces the designer's fixed English captions with Resource strings; the title
            // reuses the Tare caption and all three "X" labels share one string.
            this.lblTara.Text = Resource.lst_Tara;
            this.lblTara1.Text = Resource.lst_Tara1;
            this.lblTara2.Text = Resource.lst_Tara2;
            this.lblTitolo.Text = Resource.lst_Tara;
            this.lblX.Text = Resource.lblX;
            this.lblX1.Text = Resource.lblX;
            this.lblX2.Text = Resource.lblX;
            this.uiButtonClose.Text = Resource.uiButtonClose;
            this.uiButtonSaveClose.Text = Resource.uiButtonSaveClose;
        }

        /// <summary>
        /// Rows hidden by the constructor are still submitted with whatever their boxes hold, which
        /// for a never-loaded count is "0".
        /// </summary>
        private void btnSalva_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // ClearTare runs before any row is written, so a failure in a later row leaves the
                // manager cleared with only the earlier rows set.
                Manager.Instance.ClearTare();
                string currentScale = ScaleManager.Current;
                //
                // Tara
                //
                if (string.IsNullOrEmpty(this.txtNColli.Text))
                {
                    // An emptied count box is rewritten to "0" so that Convert.ToInt32 does not
                    // throw on an empty string.
                    this.txtNColli.Text = "0";
                }
                int nColli = Convert.ToInt32(this.txtNColli.Text);
                // The pack tare is stored only for counts above one; for example, a count of 3
                // stores the text in PackTare[scale], while 0 or 1 skips it, and SetTare receives
                // the text and count either way.
                if (nColli > 1)
                {
                    Manager.Instance.PackTare[currentScale] = this.txtTara.Text;
                }
                Manager.Instance.SetTare(currentScale, this.txtTara.Text, nColli); 
                //
                // Tara1
                //
                if (string.IsNullOrEmpty(this.txtNColli1.Text))
                {
                    this.txtNColli1.Text = "0";
                }
                // Same pattern for Tare1, written to PackTare1 and SetTare1.
                int nColli1 = Convert.ToInt32(this.txtNColli1.Text);
                if (nColli1 > 1)
                {
                    Manager.Instance.PackTare1[currentScale] = this.txtTara1.Text;
                }
                Manager.Instance.SetTare1(currentScale, this.txtTara1.Text, nColli1);
                //
                // Tara2
                //
                if (string.IsNullOrEmpty(this.txtNColli2.Text))
                {
                    this.txtNColli2.Text = "0";
                }
                // Same pattern for Tare2, written to PackTare2 and SetTare2.
                int nColli2 = Convert.ToInt32(this.txtNColli2.Text);
                if (nColli2 > 1)
                {
                    Manager.Instance.PackTare2[currentScale] = this.txtTara2.Text;
                }
                Manager.Instance.SetTare2(currentScale, this.txtTara2.Text, nColli2); 
                
                // Closing happens only after all three rows are written without an exception.
                this.Close();
            }
            catch
            {
                // Every exception lands here, including a FormatException from a non-numeric count
                // and any error raised by the manager, and the form stays open for correction.
                OkMessage.ShowDialog(Resource.msg_ErroreInserimentoTara);
            }
        }

        /// <summary>
        /// Closes without calling the manager, so nothing edited here is applied.
        /// </summary>
        private void btnChiudi_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        #region protected override void Dispose( bool disposing )

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TareForm));
            this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.lblTitolo = new AdvUIControls.AdvUICaption();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.lblTara = new AdvUIControls.AdvUILabel();
            this.lblTara1 = new AdvUIControls.AdvUILabel();
            this.lblTara2 = new AdvUIControls.AdvUILabel();
            this.txtTara = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.txtTara1 = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.txtTara2 = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.lblX2 = new AdvUIControls.AdvUILabel();
            this.txtNColli2 = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.btnTara = new AdvUIControls.AdvUIButton();
            this.btnTara1 = new AdvUIControls.AdvUIButton();
            this.btnTara2 = new AdvUIControls.AdvUIButton();
            this.txtNColli1 = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton5 = new Renvaren.UIElements.UITextBoxButton();
            this.txtNColli = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton6 = new Renvaren.UIElements.UITextBoxButton();
            this.lblX1 = new AdvUIControls.AdvUILabel();
            this.lblX = new AdvUIControls.AdvUILabel();
            this.uiGridPanelCmd = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonClose = new AdvUIControls.AdvUIButton();
            this.uiButtonSaveClose = new AdvUIControls.AdvUIButton();
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.lblTitolo, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiGridPanelCmd, 0, 2);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // lblTitolo
            // 
            this.lblTitolo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.TabIndex = 1;
            this.lblTitolo.Text = "TARE";
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(2);
            this.uiGridPanel2.Children.Add(this.lblTara, 1, 0);
            this.uiGridPanel2.Children.Add(this.lblTara1, 1, 1);
            this.uiGridPanel2.Children.Add(this.lblTara2, 1, 2);
            this.uiGridPanel2.Children.Add(this.txtTara, 2, 0);
            this.uiGridPanel2.Children.Add(this.txtTara1, 2, 1);
            this.uiGridPanel2.Children.Add(this.txtTara2, 2, 2);
            this.uiGridPanel2.Children.Add(this.lblX2, 3, 2);
            this.uiGridPanel2.Children.Add(this.txtNColli2, 4, 2);
            this.uiGridPanel2.Children.Add(this.btnTara, 0, 0);
            this.uiGridPanel2.Children.Add(this.btnTara1, 0, 1);
            this.uiGridPanel2.Children.Add(this.btnTara2, 0, 2);
            this.uiGridPanel2.Children.Add(this.txtNColli1, 4, 1);
            this.uiGridPanel2.Children.Add(this.txtNColli, 4, 0);
            this.uiGridPanel2.Children.Add(this.lblX1, 3, 1);
            this.uiGridPanel2.Children.Add(this.lblX, 3, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(120D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 370);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.TabIndex = 2;
            // 
            // lblTara
            // 
            this.lblTara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 56);
            this.lblTara.Name = "lblTara";
            this.lblTara.Padding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
            this.lblTara.Text = "Tare";
            this.lblTara.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // lblTara1
            // 
            this.lblTara1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 56);
            this.lblTara1.Name = "lblTara1";
            this.lblTara1.Padding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
            this.lblTara1.TabIndex = 1;
            this.lblTara1.Text = "Tare 1";
            this.lblTara1.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // lblTara2
            // 
            this.lblTara2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 56);
            this.lblTara2.Name = "lblTara2";
            this.lblTara2.Padding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
            this.lblTara2.TabIndex = 2;
            this.lblTara2.Text = "Tare 2";
            this.lblTara2.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // txtTara
            // 
            this.txtTara.Buttons.Add(this.uiTextBoxButton1);
            this.txtTara.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Float;
            this.txtTara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 276, 56);
            this.txtTara.Name = "txtTara";
            this.txtTara.Padding = new Renvaren.UIElements.Thickness(1);
            this.txtTara.TabIndex = 3;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.SetText;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // txtTara1
            // 
            this.txtTara1.Buttons.Add(this.uiTextBoxButton2);
            this.txtTara1.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Float;
            this.txtTara1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 276, 56);
            this.txtTara1.Name = "txtTara1";
            this.txtTara1.Padding = new Renvaren.UIElements.Thickness(1);
            this.txtTara1.TabIndex = 4;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.SetText;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // txtTara2
            // 
            this.txtTara2.Buttons.Add(this.uiTextBoxButton3);
            this.txtTara2.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Float;
            this.txtTara2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 276, 56);
            this.txtTara2.Name = "txtTara2";
            this.txtTara2.TabIndex = 5;
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.SetText;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // lblX2
            // 
            this.lblX2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 26, 56);
            this.lblX2.Name = "lblX2";
            this.lblX2.TabIndex = 2;
            this.lblX2.Text = "X";
            this.lblX2.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // txtNColli2
            // 
            this.txtNColli2.Buttons.Add(this.uiTextBoxButton4);
            this.txtNColli2.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.txtNColli2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 136, 56);
            this.txtNColli2.MinValue = 0;
            this.txtNColli2.Name = "txtNColli2";
            this.txtNColli2.ShowKeyboardOnFocus = true;
            this.txtNColli2.TabIndex = 5;
            // 
            // uiTextBoxButton4
            // 
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.SetText;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // btnTara
            // 
            this.btnTara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 56);
            this.btnTara.Name = "btnTara";
            this.btnTara.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.btnTara.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnTara.SmartImage")));
            this.btnTara.TabIndex = 1;
            this.btnTara.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnTara_Click);
            // 
            // btnTara1
            // 
            this.btnTara1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 56);
            this.btnTara1.Name = "btnTara1";
            this.btnTara1.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.btnTara1.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnTara1.SmartImage")));
            this.btnTara1.TabIndex = 1;
            this.btnTara1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnTara1_Click);
            // 
            // btnTara2
            // 
            this.btnTara2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 56);
            this.btnTara2.Name = "btnTara2";
            this.btnTara2.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.btnTara2.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnTara2.SmartImage")));
            this.btnTara2.TabIndex = 1;
            this.btnTara2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnTara2_Click);
            // 
            // txtNColli1
            // 
            this.txtNColli1.Buttons.Add(this.uiTextBoxButton5);
            this.txtNColli1.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.txtNColli1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 136, 56);
            this.txtNColli1.MinValue = 0;
            this.txtNColli1.Name = "txtNColli1";
            this.txtNColli1.ShowKeyboardOnFocus = true;
            this.txtNColli1.TabIndex = 5;
            // 
            // uiTextBoxButton5
            // 
            this.uiTextBoxButton5.Action = Renvaren.UIElements.TextBoxAction.SetText;
            this.uiTextBoxButton5.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.BorderThickness = 0;
            this.uiTextBoxButton5.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton5.Name = "uiTextBoxButton5";
            this.uiTextBoxButton5.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton5.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            this.uiTextBoxButton5.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // txtNColli
            // 
            this.txtNColli.Buttons.Add(this.uiTextBoxButton6);
            this.txtNColli.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.txtNColli.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 136, 56);
            this.txtNColli.MinValue = 0;
            this.txtNColli.Name = "txtNColli";
            this.txtNColli.ShowKeyboardOnFocus = true;
            this.txtNColli.TabIndex = 5;
            // 
            // uiTextBoxButton6
            // 
            this.uiTextBoxButton6.Action = Renvaren.UIElements.TextBoxAction.SetText;
            this.uiTextBoxButton6.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton6.BorderThickness = 0;
            this.uiTextBoxButton6.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton6.Name = "uiTextBoxButton6";
            this.uiTextBoxButton6.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton6.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton6.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            this.uiTextBoxButton6.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // lblX1
            // 
            this.lblX1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 26, 56);
            this.lblX1.Name = "lblX1";
            this.lblX1.TabIndex = 2;
            this.lblX1.Text = "X";
            this.lblX1.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // lblX
            // 
            this.lblX.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 26, 56);
            this.lblX.Name = "lblX";
            this.lblX.TabIndex = 2;
            this.lblX.Text = "X";
            this.lblX.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiGridPanelCmd
            // 
            this.uiGridPanelCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelCmd.Children.Add(this.uiButtonClose, 0, 0);
            this.uiGridPanelCmd.Children.Add(this.uiButtonSaveClose, 1, 0);
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanelCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanelCmd.Name = "uiGridPanelCmd";
            this.uiGridPanelCmd.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanelCmd.TabIndex = 3;
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 4;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnChiudi_Click);
            // 
            // uiButtonSaveClose
            // 
            this.uiButtonSaveClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonSaveClose.Name = "uiButtonSaveClose";
            this.uiButtonSaveClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSaveClose.SmartImage")));
            this.uiButtonSaveClose.TabIndex = 4;
            this.uiButtonSaveClose.Text = "Save";
            this.uiButtonSaveClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnSalva_Click);
            // 
            // TareForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TareForm";
            this.Text = "TareForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Current is cleared first so that a selection left over from an earlier visit to the list
        /// is not taken as a new choice.
        /// </summary>
        private void btnTara_Click(object sender, UIMouseEventArgs e)
        {
            TareDbManager.Manager.Current = null;
            TareList.Show(true);
            // A non-null Current after the list returns is taken as the chosen tare; with no
            // selection the box is emptied rather than keeping its old value.
            if (TareDbManager.Manager.Current != null)
            {
                this.txtTara.Text = TareDbManager.Manager.Current.Value;
            }
            else
            {
                this.txtTara.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same picker flow as btnTara_Click, filling the Tare1 box.
        /// </summary>
        private void btnTara1_Click(object sender, UIMouseEventArgs e)
        {
            TareDbManager.Manager.Current = null;
            TareList.Show(true);
            if (TareDbManager.Manager.Current != null)
            {
                this.txtTara1.Text = TareDbManager.Manager.Current.Value;
            }
            else
            {
                this.txtTara1.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same picker flow as btnTara_Click, filling the Tare2 box.
        /// </summary>
        private void btnTara2_Click(object sender, UIMouseEventArgs e)
        {
            TareDbManager.Manager.Current = null;
            TareList.Show(true);
            if (TareDbManager.Manager.Current != null)
            {
                this.txtTara2.Text = TareDbManager.Manager.Current.Value;
            }
            else
            {
                this.txtTara2.Text = string.Empty;
            }
        }
    }
}
