using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SeltaTro.Controls;
using zendalia.Panels;

namespace SeltaTro.Template.Forms
{
    /// <summary>
    /// The one prompt window of the application: it shows the zendalia panel a prompt needs
    /// (keyboard, gallery, pick list, confirmation, idle message, or a message with buttons) and
    /// hands back what the operator chose.
    /// </summary>
    public class frmDialog : SeltaTro.Forms.BaseForm
    {
        static frmDialog _Instance;

        readonly ucKeyboard keyboard = new ucKeyboard();
        readonly ucGallery gallery = new ucGallery();
        readonly ucList list = new ucList();
        readonly ucConfirmation confirmation = new ucConfirmation();
        readonly ucIdle idle = new ucIdle();
        readonly Panel message = new Panel();
        readonly HeaderControl messageHeader = new HeaderControl();
        readonly Label3D messageText = new Label3D();
        readonly ButtonBar messageButtons = new ButtonBar();
        object result;
        string button;

        public static frmDialog Instance
        {
            get
            {
                if (_Instance == null || _Instance.IsDisposed) _Instance = new frmDialog();
                return _Instance;
            }
        }

        public frmDialog()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 480);
            BackColor = Color.Gainsboro;
            KeyPreview = true;
            messageHeader.Dock = DockStyle.Top;
            messageHeader.Height = 65;
            messageHeader.BackColor = Color.FromArgb(48, 48, 48);
            messageHeader.ForeColor = Color.White;
            messageHeader.Font = new Font("Arial", 26F, FontStyle.Bold);
            messageText.Dock = DockStyle.Fill;
            messageText.Font = new Font("Arial", 16F, FontStyle.Bold);
            messageButtons.Dock = DockStyle.Bottom;
            messageButtons.Height = 65;
            messageButtons.BackColor = Color.FromArgb(48, 48, 48);
            messageButtons.ForeColor = Color.White;
            message.Controls.Add(messageText);
            message.Controls.Add(messageButtons);
            message.Controls.Add(messageHeader);
            foreach (Control c in new Control[] { keyboard, gallery, list, confirmation, idle, message })
            {
                c.Dock = DockStyle.Fill;
                c.Visible = false;
                Controls.Add(c);
            }

            keyboard.OnEnter += delegate { DialogResult = DialogResult.OK; };
            keyboard.OnCancel += delegate { DialogResult = DialogResult.Cancel; };
            gallery.OnItemSelected += delegate (GalleryItem item) { result = item.Value; DialogResult = DialogResult.OK; };
            gallery.OnCancel += delegate { DialogResult = DialogResult.Cancel; };
            list.OnItemSelected += delegate (object item) { result = item; DialogResult = DialogResult.OK; };
            list.OnCancel += delegate { DialogResult = DialogResult.Cancel; };
            confirmation.OnButtonClick += delegate (DialogResult r) { DialogResult = r; };
            messageButtons.ButtonClick += delegate (ButtonBarItem item) { button = item.Caption; DialogResult = DialogResult.OK; };
            KeyPress += delegate (object sender, KeyPressEventArgs e) { if (keyboard.Visible) keyboard.HandleKeyPress(e); };
            // The entry box would type the key again on key-up when it has the focus.
            KeyUp += delegate (object sender, KeyEventArgs e) { e.Handled = keyboard.Visible; };
            // Shown above every window (X with no window manager raises no window it maps).
            Shown += delegate { BringToFront(); };
        }

        DialogResult ShowPanel(Control panel)
        {
            foreach (Control c in Controls) c.Visible = c == panel;
            // Mono gives the keyboard focus to the shown form's ActiveControl: not one of a panel hidden now.
            ActiveControl = panel;
            result = null;
            button = null;
            if (Visible) Hide();
            DialogResult r = ShowDialog();
            // Sequences marshal onto this window (Invoke), so it keeps a handle between prompts;
            // Mono destroys a modal form's handle when the dialog closes.
            IntPtr handle = Handle;
            return r;
        }

        DialogResult GetEntry(string Caption, ucKeyboard.KeyboardMode Mode, ref string Value)
        {
            keyboard.Mode = Mode;
            keyboard.Caption = Caption;
            keyboard.Mask = null;
            keyboard.Entry = Value ?? string.Empty;
            DialogResult r = ShowPanel(keyboard);
            if (r == DialogResult.OK) Value = keyboard.Entry;
            return r;
        }

        public DialogResult GetStringValue(string Caption, ref string Value)
        {
            return GetEntry(Caption, ucKeyboard.KeyboardMode.Qwerty, ref Value);
        }

        public DialogResult GetNumericValue(string Caption, ref double Value)
        {
            string s = Value.ToString(CultureInfo.InvariantCulture);
            DialogResult r = GetEntry(Caption, ucKeyboard.KeyboardMode.Numeric, ref s);
            if (r == DialogResult.OK) Value = double.Parse(s, CultureInfo.InvariantCulture);
            return r;
        }

        public DialogResult GetIntegerValue(string Caption, ref int Value)
        {
            string s = Value.ToString(CultureInfo.InvariantCulture);
            DialogResult r = GetEntry(Caption, ucKeyboard.KeyboardMode.Numeric, ref s);
            if (r == DialogResult.OK) Value = int.Parse(s, CultureInfo.InvariantCulture);
            return r;
        }

        /// <summary>Offers the rows as buttons; gives the ValueMember of the one pressed, or null.</summary>
        public object ShowGallery(DataTable Data, string Caption, string DisplayMember, string ValueMember, object Selected = null)
        {
            gallery.Caption = Caption;
            gallery.AddItems(DisplayMember, ValueMember, Data, Selected);
            return ShowPanel(gallery) == DialogResult.OK ? result : null;
        }

        /// <summary>
        /// Offers the rows in a searchable list; gives the ValueMember of the one chosen, or null.
        /// A ButtonText adds a button of that caption, which also gives null.
        /// </summary>
        public object ShowList(DataTable Data, string Caption, string DisplayMember, string ValueMember, object Selected = null, string ButtonText = null)
        {
            list.Caption = Caption;
            list.ButtonText = null;
            list.ButtonText = ButtonText;
            list.AddItems(DisplayMember, ValueMember, Data, Selected);
            return ShowPanel(list) == DialogResult.OK ? result : null;
        }

        /// <summary>Shows the captions with their values for the operator to confirm.</summary>
        public bool ConfrimEntries(string Caption, string[] Captions, string[] Values)
        {
            DataTable table = new DataTable("Entries");
            table.Columns.Add("Caption", typeof(string));
            table.Columns.Add("Value", typeof(string));
            for (int i = 0; i < Captions.Length; i++) table.Rows.Add(Captions[i], i < Values.Length ? Values[i] : null);
            confirmation.Caption = Caption;
            confirmation.DataSource = table;
            return ShowPanel(confirmation) == DialogResult.OK;
        }

        /// <summary>Shows a message with the given buttons (OK when none) and gives the caption of the one pressed.</summary>
        public string ShowMessage(string Caption, string Text, params string[] Buttons)
        {
            messageHeader.Text = Caption;
            messageText.Text = Text;
            messageButtons.Items.Clear();
            if (Buttons == null || Buttons.Length == 0) Buttons = new string[] { "OK" };
            messageButtons.ButtonsPerPage = Buttons.Length;
            foreach (string b in Buttons) messageButtons.AddItem(b);
            return ShowPanel(message) == DialogResult.OK ? button : null;
        }

        public void ShowIdleMessage(string Caption)
        {
            idle.Caption = Caption;
            foreach (Control c in Controls) c.Visible = c == idle;
            Show();
            BringToFront();
        }

        public void HideIdleMessage()
        {
            if (idle.Visible) Hide();
        }
    }
}
