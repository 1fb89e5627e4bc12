/*
 * Shows a ticket image in a scrolling panel above a two-button bar. PRINT raises OnPrintClicked
 * and CLOSE raises OnCloseClicked; with no handler attached, a press does nothing. The control
 * does not print anything itself: Printer, Copies, Format and Variables are only stored for event
 * handlers, and Image goes straight to the picture box.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Controls;

namespace SeltaTro.Serial
{
    /// <summary>A ticket as the printer would print it, with PRINT and CLOSE buttons.</summary>
    public class TicketPreview : UserControl
    {
        public delegate void PreviewButtonClicked(object sender);
        public event PreviewButtonClicked OnPrintClicked;
        public event PreviewButtonClicked OnCloseClicked;

        /// <summary>
        /// AutoSize makes the picture box as large as the image, so the scroller's AutoScroll shows
        /// scroll bars for tall tickets.
        /// </summary>
        readonly PictureBox picture = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, BackColor = Color.White };
        readonly ButtonBar buttonBar = new ButtonBar();

        public TicketPreview()
        {
            Panel scroller = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gainsboro };
            scroller.Controls.Add(picture);
            buttonBar.Dock = DockStyle.Bottom;
            buttonBar.Height = 65;
            buttonBar.BackColor = Color.FromArgb(48, 48, 48);
            buttonBar.ForeColor = Color.White;
            buttonBar.ButtonsPerPage = 2;
            buttonBar.AddItem("PRINT");
            buttonBar.AddItem("CLOSE");
            buttonBar.ButtonClick += delegate (ButtonBarItem item)
            {
                // Any caption other than PRINT is treated as CLOSE.
                if (item.Caption == "PRINT") { if (OnPrintClicked != null) OnPrintClicked(this); }
                else if (OnCloseClicked != null) OnCloseClicked(this);
            };
            // The fill panel is added before the bottom bar, so the bar keeps its edge and the
            // panel fills the space above it.
            Controls.Add(scroller);
            Controls.Add(buttonBar);
        }

        public Printer Printer { get; set; }
        public int Copies { get; set; }
        public string Format { get; set; }
        public Dictionary<string, object> Variables { get; set; }
        public Image Image { get { return picture.Image; } set { picture.Image = value; } }
    }
}
