using System;
using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.Drawing;
using ColorSet = AdvUIControls.Drawing.ColorSet;
using Renvaren.Drawing;
using Renvaren.UIElements;
using Shortcuts;
using DBLib;
using Catalogue.Code;
using AdvUIControls.Media;

namespace Catalogue.CodeDesc
{
    #region ZoomOut

    /// <summary>
    /// Szablon okna zbiorczego wyświetlania kolekcji obiektów (domyślnie wąskiego).
    /// </summary>
    /// <typeparam name="T">Klasa, która musi dziedziczyć po <see cref="CodeDesc"/>.</typeparam>
    /// <remarks>
    /// Tworzony w 2014 roku.  Szablon nie jest generyczny - można nadpisać style przez Xml.
    /// </remarks>
    ///  @date 2014-01-21
    [ApplicationAccess(AccessLvl.Available.Run)]
    public partial class CodeDescZoomOutTemplate<T> : UIUserPanel
        where T : CodeDesc
    {
        /// <summary>
        /// Tworzy szablon okna zbiorczego wyświetlania kolekcji obiektów.
        /// </summary>
        /// <param name="dbmanager">Menadżer danych do obsługi.</param>
        ///  @date 2014-01-22
        public CodeDescZoomOutTemplate(CodeDescDbManager<T> dbmanager)
        {
            InitializeComponent();

            // Subscribing before initColors keeps the theme in sync; Dispose removes this handler.
            ColorSet.CurrentColorSetChanged += this.currentColorSetChanged;
            initColors();

            // Without a manager the card keeps the designer header text and is never updated.
            if (dbmanager == null)
                return;
            pDbmanager = dbmanager;
            pDbmanager.CurrentChanged += this.currentChanged;
            // The header is set once here; currentChanged in this class does not refresh it.
            uiLabel.Text = pDbmanager.TextHeader;
        }

        private CodeDescDbManager<T> pDbmanager;

        #region AutoColors

        private bool pAutoColors = true;

        /// <summary>
        /// Wartość określa, czy kolory mają być automatycznie ustawiane z ColorSet
        /// </summary>
        /// <value>Domyślnie <b>true</b></value>
        /// <returns>Wartość atrybutu AutoColors.</returns>
        /// <remarks>Zmiana wartości powoduje, natychmiastową zmianę kolorów</remarks>
        public bool AutoColors
        {
            get { return pAutoColors; }
            set { pAutoColors = value; initColors(); }
        }

        #endregion AutoColors


        /// <summary>
        /// Ustawia kolory zgodnie z wartością <see cref="AdvUIControls.Drawing.ColorSet.CurrentColorSet"/>, o ile <see cref="AutoColors"/> ma wartość <b>true</b>.
        /// </summary>
        /// @date 2014-03-13
        private void initColors()
        {
            if (!pAutoColors)
                return;

            BackColor = ColorSet.ThemeCardColor;
            ForeColor = ColorSet.ThemeTextColor;
        }

        /// @date 2014-03-13
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors)
                return;

            // Colour changes may be raised off the UI thread; the call is marshalled before
            // touching BackColor and ForeColor.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }

        #region itemChanged

        private void currentChanged(System.Data.IDbCommand command)
        {
            if (pDbmanager == null)
                return;

            if (this.InvokeRequired)
            {
                // Manager notifications may come from a worker thread; the handler repeats itself
                // on the UI thread.
                this.Invoke(new CurrentItemManager<T>.CurrentChangedHandler(this.currentChanged), new object[] { command });
                return;
            }

            string code = string.Empty;
            string description = string.Empty;
            // When there is no current record the labels are cleared to empty strings.
            if (pDbmanager.Current != null)
            {
                code = pDbmanager.Current.Code;
                description = pDbmanager.Current.Description;
            }
            uiLabelCode.Text = code;
            uiLabelDescription.Text = description;
        }

        #endregion itemChanged

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // Every touch on the card beeps before normal mouse handling runs.
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }
    }

    #endregion ZoomOut
}
