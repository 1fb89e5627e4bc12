/*
 * Lists the error codes a scale reports and lets the user clear them. Init stores the scale, asks
 * it for its error strings and turns them into ScaleError rows for the list view. The clear button
 * calls ResetError on the same scale and then reloads the list the same way. The bool passed by
 * reference to the scale's GetErrorList decides whether the clear button is shown. Init has to run
 * before the button is clicked, because the handler uses the stored scale.
 */
using System;
using System.Collections.Generic;
using Renvaren.UIElements;
using CbScaleCommunication;
using Log;

namespace CbWeightViewer.Graphic.Panel
{
    internal class ScaleErroListPanel : UIUserPanel
    {
        private CbScaleCommunication.Scale pScale;
        private System.ComponentModel.IContainer components;
        private DorteTor.AdvUIControls.AdvUIListView pLstError;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClear;
        private CbWeightViewer.Template.ScaleErrorTemplate scaleErrorTemplate1;

        public ScaleErroListPanel()
            : base()
        {
            //
            // Required to designer support
            //
            InitializeComponent();
        }

        public void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;
            // The flag goes in as true, and whatever value the scale call leaves in it sets the
            // button's visibility two lines below.
            bool getMoreInformation = true;
            pLstError.DataSource = GetErrorList(pScale.GetErrorList(ref getMoreInformation));
            pBtnClear.Visible = getMoreInformation;
        }

        /// <summary>
        /// Maps raw codes to display rows in input order, one row per recognized entry. Several raw
        /// codes fold into one shown code: "1A" and "1D" both show as "1", and "8D" and "8" both
        /// show as "8" with the digital text. "8A" shows as "8" with the analogue text. Any string
        /// not listed is dropped, so an input of {"6", "99"} gives one row. A null list throws when
        /// the foreach starts.
        /// </summary>
        private List<ScaleError> GetErrorList(List<string> list)
        {
            List<ScaleError> scaleErrorList = new List<ScaleError>();

            foreach (string err in list)
            {
                switch (err)
                {
                    case "1A":
                    case "1D":
                        scaleErrorList.Add(new ScaleError("1", Resources.Resource.Code1_ANALOGUE));
                        break;
                    case "6":
                        scaleErrorList.Add(new ScaleError("6", Resources.Resource.Code6_DIGITAL));
                        break;
                    case "7":
                        scaleErrorList.Add(new ScaleError("7", Resources.Resource.Code7_DIGITAL));
                        break;
                    case "8A":
                        scaleErrorList.Add(new ScaleError("8", Resources.Resource.Code8_ANALOGUE));
                        break;
                    case "8D":
                    case "8":
                        scaleErrorList.Add(new ScaleError("8", Resources.Resource.Code8_DIGITAL));
                        break;
                    case "9":
                        scaleErrorList.Add(new ScaleError("9", Resources.Resource.Code9_DIGITAL));
                        break;
                    case "10":
                        scaleErrorList.Add(new ScaleError("10", Resources.Resource.Code10_DIGITAL));
                        break;
                    case "11":
                        scaleErrorList.Add(new ScaleError("11", Resources.Resource.Code11_DIGITAL));
                        break;
                    case "12":
                        scaleErrorList.Add(new ScaleError("12", Resources.Resource.Code12_DIGITAL));
                        break;
                    case "13":
                        scaleErrorList.Add(new ScaleError("13", Resources.Resource.Code13_DIGITAL));
                        break;
                    case "21":
                        scaleErrorList.Add(new ScaleError("21", Resources.Resource.Code21_DIGITAL));
                        break;
                    // An empty entry still produces a row, with an empty code and the Code0 text.
                    case "":
                        scaleErrorList.Add(new ScaleError("", Resources.Resource.Code0));
                        break;
                }
            }
            return scaleErrorList;
        }

        /// <summary>
        /// If the reset or the reload throws, the exception is logged. The list and button then
        /// keep their previous state, because their assignments are never reached.
        /// </summary>
        private void uiButton1_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                pScale.ResetError();
                bool getMoreInformation = true;
                pLstError.DataSource = GetErrorList(pScale.GetErrorList(ref getMoreInformation));
                pBtnClear.Visible = getMoreInformation;
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex);
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleErroListPanel));
            this.pBtnClear = new DorteTor.AdvUIControls.AdvUIButton();
            this.pLstError = new DorteTor.AdvUIControls.AdvUIListView();
            this.scaleErrorTemplate1 = new CbWeightViewer.Template.ScaleErrorTemplate();
            this.scaleErrorTemplate1.SuspendLayout();
            this.SuspendLayout();

            this.pBtnClear.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Bottom)), 5, 5, 5, 5, 630, 60);
            this.pBtnClear.Name = "pBtnClear";
            this.pBtnClear.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnClear.SmartImage")));
            this.pBtnClear.TabIndex = 6;
            resources.ApplyResources(this.pBtnClear, "pBtnClear");
            this.pBtnClear.Click += new UIMouseEventHandler(this.uiButton1_Click);

            this.pLstError.AllowedScrollDirection = ((Renvaren.UIElements.ScrollDirection)(0));
            this.pLstError.DataTemplate = this.scaleErrorTemplate1;
            this.pLstError.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 5, 5, 5, 70, 630, 405);
            this.pLstError.Name = "pLstError";
            this.pLstError.Padding = new Renvaren.UIElements.Thickness(3);
            this.pLstError.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.pLstError.SelectedDataTemplate = this.scaleErrorTemplate1;
            this.pLstError.TabIndex = 4;

            this.scaleErrorTemplate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.scaleErrorTemplate1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.scaleErrorTemplate1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(71)))), ((int)(((byte)(161)))));
            this.scaleErrorTemplate1.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Stretch)), 5, 0, 5, 5, 612, 50);
            this.scaleErrorTemplate1.Name = "scaleErrorTemplate1";
            this.scaleErrorTemplate1.TabIndex = 5;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.pLstError);
            this.Children.Add(this.pBtnClear);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 480);
            this.scaleErrorTemplate1.ResumeLayout();
            this.ResumeLayout();
        }
    }

    /// <summary>
    /// Holds one list row, the shown code and its text. The list view displays these rows through
    /// scaleErrorTemplate1.
    /// </summary>
    class ScaleError
    {
        string pCode = string.Empty;

        public string Code
        {
            get { return pCode; }
            set { pCode = value; }
        }

        string pError = string.Empty;
        public string Error
        {
            get { return pError; }
            set { pError = value; }
        }

        public ScaleError(string code, string error)
        {
            pCode = code;
            pError = error;
        }
    }
}
