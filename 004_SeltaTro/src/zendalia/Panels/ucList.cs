/*
 * Lets a touch user pick one row from a DataTable. AddItems copies the table into a DataView
 * sorted by the display column, and ShowItems binds it to ListBox, filtered by the text in
 * SearchBox. SearchBox is edited through the on-screen keyboard, whose presses are handled in
 * Keyboard_OnKeyPreview, and each text change refilters the list. OK or ENTER passes the chosen
 * row or its value column to OnItemSelected, while CANCEL or the header icon raises OnCancel.
 * ClearItems and AddItems move themselves onto the UI thread with BeginInvoke when called from
 * another thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace zendalia.Panels
{
    public partial class ucList : UserControl
    {
        #region declaration
        /// <summary>
        /// Loaded once for all instances. ButtonText gives each new button its own copy, so
        /// removing that button can dispose the copy without touching this bitmap.
        /// </summary>
        private static Bitmap ButtonImage = Aurora.Properties.Resources.add;
        public delegate void ItemSelectedDelegate(object item);
        public event ItemSelectedDelegate OnItemSelected;
        public delegate void CancelDelegate();
        public event CancelDelegate OnCancel;



        private delegate void AddItemInvoker(string DisplayMember, string ValueMember, DataTable Data, object Selected);
        private delegate void MethodInvoker();


        /// <summary>
        /// Letters followed by digits, laid out row by row by BuildKeyboard. The row count and the
        /// position of the two wide keys placed after them follow from there being 36 entries.
        /// </summary>
        private string[] keys = new string[] {"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z",
        "1","2","3","4","5","6","7","8","9","0"};

        /// <summary>
        /// Data is a private copy of the table passed to AddItems, and View wraps it. ClearItems
        /// disposes and nulls both, and ShowItems does nothing while Data is null.
        /// </summary>
        private DataTable Data;
        private string DisplayMember;
        private string ValueMember;
        private DataView View;
        #endregion

        #region members

        /// <summary>
        /// Works on the third button, the one after OK and CANCEL. A null or empty value removes
        /// that button if present and disposes its image; any other text appends a button carrying
        /// a copy of ButtonImage.
        /// </summary>
        public String ButtonText
        {
            get { return this.ButtonBar.Items[2].Caption; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    if (ButtonBar.Items.Count > 2)
                    {
                        SeltaTro.Controls.ButtonBarItem item = ButtonBar.Items[2];
                        ButtonBar.Items.Remove(item);
                        if (item.Image != null) item.Image.Dispose();
                    }
                }
                else
                    ButtonBar.AddItem(value, new Bitmap(ButtonImage));
                
                ButtonBar.ButtonsPerPage = ButtonBar.Items.Count; //resolvido que aki, faço a atualização dos tamanhos da CTBar
            }
        }

        public string Caption
        {
            get { return this.headerControl1.Text; }
            set { this.headerControl1.Text = value; }
        }
        #endregion members

        public ucList()
        {
            InitializeComponent();

            // OK and CANCEL must be the first two items, because ButtonText works on index 2 and
            // ButtonBar_ButtonClick dispatches on these captions.
            try
            {
                ButtonBar.AddItem("OK");
                ButtonBar.AddItem("CANCEL");
                ButtonBar.ButtonsPerPage = 2; //resolvido que aki, faço a atualização dos tamanhos da CTBar

                this.BuildKeyboard();

                this.headerControl1.Icon = Aurora.Properties.Resources.home;

                // The external keyboard file, when present, is loaded after BuildKeyboard has
                // filled in the keys. Any exception here is only traced, so the control is still
                // created.
                string file = Path.Combine(SeltaTro.Garvevo.ScaleManager.ExternFolder, @"KEYBOARDS\SIDEKEYBOARD.KB");
                if (File.Exists(file)) this.Keyboard.LoadFromFile(file);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Places keys left to right and wraps at Keyboard.Columns, so Columns must be set before
        /// the loop. With 5 columns, the 36 keys fill rows 0 to 6 and put '0' at row 7, column 0.
        /// SPACE then takes columns 1-2 and BACKSPACE columns 3-4 of row 7, which is why Rows is 8.
        /// </summary>
        private void BuildKeyboard()
        {
            //Configurar as propriedades e dimensões do Teclado

            this.Keyboard.Columns = 5;
            this.Keyboard.Rows = 8;

            SeltaTro.Controls.KeyboardKey key;

            int Row = 0; int Column = 0;

            foreach (string s in keys)
            {
                key = new SeltaTro.Controls.KeyboardKey();

                key.KeyStrokes = s;

                key.Row = Row;
                key.Column = Column++;

                this.Keyboard.Keys.Add(key);

                if (Column >= this.Keyboard.Columns)
                {
                    Column = 0;
                    Row++;
                }
            }

            key = new SeltaTro.Controls.KeyboardKey();
            key.Caption = "SPACE";
            key.KeyStrokes = " ";
            key.Row = Row;
            key.Column = Column;
            key.Width = 2;
            this.Keyboard.Keys.Add(key);

            Column += 2;

            key = new SeltaTro.Controls.KeyboardKey();
            key.Caption = "BACKSPACE";
            key.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.BACKSPACE;
            key.Row = Row;
            key.Column = Column;
            key.Width = 2;
            this.Keyboard.Keys.Add(key);

        }

        /// <summary>
        /// Off the UI thread, it queues itself with BeginInvoke and returns at once, so the
        /// clearing happens later. The view is disposed before the table it wraps, and ListBox is
        /// unbound so it holds neither.
        /// </summary>
        public void ClearItems()
        {
            if (this.ListBox.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.ClearItems));
                return;
            }
            if (this.View != null)
            {
                this.View.Dispose(); this.View = null;
            }
            if (this.Data != null)
            {
                this.Data.Dispose(); this.Data = null;
            }
            this.ListBox.DataSource = null;
        }

        public void AddItems(string DisplayMember, string ValueMember, DataTable Data)
        {
            this.AddItems(DisplayMember, ValueMember, Data, null);
        }

        public void AddItems(string DisplayMember, string ValueMember, DataTable Data, object Selected)
        {
            // Off the UI thread, the call is queued with BeginInvoke and returns before the items
            // are shown.
            if (this.SearchBox.InvokeRequired)
            {
                this.BeginInvoke(new AddItemInvoker(this.AddItems), new object[] { DisplayMember, ValueMember, Data, Selected });
                return;
            }

            this.ClearItems();
            // The copy keeps later changes to the caller's table out of the list, and this control
            // owns it until ClearItems disposes it.
            this.Data = Data.Copy();
            this.DisplayMember = DisplayMember;
            this.ValueMember = ValueMember;

            this.View = new DataView(this.Data);
            // DisplayMember is used directly as a column name in both the sort and the filter
            // expression.
            this.View.Sort = String.Format("{0} ASC", DisplayMember);

            // A Selected value becomes the initial search text, so the list opens filtered to
            // matching rows.
            if(Selected == null)
                this.SearchBox.Text = String.Empty;
            else
                this.SearchBox.Text = Selected.ToString();

            // Setting Text fires TextChanged only when the text actually changes, so this explicit
            // call covers the case where the search box stays empty.
            this.ShowItems();
        }
        private void ShowItems()
        {
            try
            {
                if (this.Data == null) return;
                // ListBox is detached while the filter changes, then rebound below with the member
                // names applied again.
                this.ListBox.DataSource = null;
                
                //filtra os itens que combinam com o texto a pesquisar
                if (String.IsNullOrEmpty(this.SearchBox.Text))
                    this.View.RowFilter = String.Empty;
                else
                {
                    // CONVERT lets the match work on non-string columns, and the stars on both
                    // sides make it a substring match. With Name as the display column, typing AB
                    // gives CONVERT(Name, System.String) LIKE '*AB*'.
                    this.View.RowFilter = String.Format("CONVERT({0}, System.String) LIKE '*{1}*'", DisplayMember, EscapeLikeValue(this.SearchBox.Text));
                    this.ListBox.Text = this.SearchBox.Text;
                }

                this.ListBox.DataSource = this.View;
                this.ListBox.DisplayMember = DisplayMember;
                this.ListBox.ValueMember = ValueMember;
                    
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                // A filter that fails is dropped, so the view is left unfiltered.
                if (View != null)
                    View.RowFilter = String.Empty;
            }
        }

        /// <summary>
        /// Makes user text literal inside a LIKE pattern. The wildcard and bracket characters are
        /// wrapped in brackets, and a single quote is doubled to stay inside the string literal, so
        /// O'B* becomes O''B[*].
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The header icon acts as a second cancel button.
        /// </summary>
        private void headerControl1_OnIconClicked()
        {
            if (this.OnCancel != null)
                this.OnCancel();
        }

        /// <summary>
        /// Touching the keyboard moves focus back to SearchBox, so the search box keeps focus while
        /// keys are pressed.
        /// </summary>
        private void Keyboard_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (!this.SearchBox.Focused)
                {
                    this.SearchBox.Focus();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The keyboard handler replaces Text wholesale, so the caret is moved to the end each time
        /// before the list is refiltered.
        /// </summary>
        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.SearchBox.Text))
            {
                this.SearchBox.SelectionStart = this.SearchBox.Text.Length;
                this.SearchBox.SelectionLength = 0;
            }

            this.ShowItems();
        }

        /// <summary>
        /// Dispatches on caption text. Any other caption is the extra button from ButtonText, which
        /// raises OnItemSelected with null rather than a row or value.
        /// </summary>
        private void ButtonBar_ButtonClick(SeltaTro.Controls.ButtonBarItem item)
        {
            if (item.Caption == "OK")
                this.Accept();
            else if (item.Caption == "CANCEL")
            {
                if (this.OnCancel != null) this.OnCancel();
            }
            else 
            {
                if (this.OnItemSelected != null)
                    this.OnItemSelected(null);
            }
        }

        /// <summary>
        /// Does nothing without a selection. Items are DataRowView because ListBox is bound to
        /// View. With no ValueMember the whole DataRow is passed; otherwise only that column's
        /// value is.
        /// </summary>
        private void Accept()
        {
            if (this.ListBox.SelectedItem != null)
            {
                DataRow row = ((DataRowView)this.ListBox.SelectedItem).Row;

                if (this.OnItemSelected != null)
                {
                    if (String.IsNullOrEmpty(ValueMember))
                        this.OnItemSelected(row);
                    else
                        this.OnItemSelected(row[ValueMember]);
                }
            }
        }

        /// <summary>
        /// Sets Ignore on every key and applies the key to SearchBox here. Each change of Text goes
        /// through SearchBox_TextChanged and refilters the list, and special keys not listed below
        /// have no effect.
        /// </summary>
        private void Keyboard_OnKeyPreview(SeltaTro.Controls.KeyPreviewArgs args)
        {
            args.Ignore = true;

            if (args.key.SpecialKey == SeltaTro.Controls.KeyboardKey.SpecialKeyCode.NONE)
            {

                SearchBox.Text = SearchBox.Text + args.key.KeyStrokes;

            }
            else
            {
                switch (args.key.SpecialKey)
                {
                    case SeltaTro.Controls.KeyboardKey.SpecialKeyCode.ENTER:
                        {
                            Accept();
                            break;
                        }
                    case SeltaTro.Controls.KeyboardKey.SpecialKeyCode.SPACE:
                        {
                            SearchBox.Text = SearchBox.Text + " ";
                            break;
                        }
                    case SeltaTro.Controls.KeyboardKey.SpecialKeyCode.CLEAR:
                        {
                            SearchBox.Text = String.Empty;
                            break;
                        }

                    // BACKSPACE and DELETE both drop the last character and do nothing on empty
                    // text.
                    case SeltaTro.Controls.KeyboardKey.SpecialKeyCode.BACKSPACE:
                    case SeltaTro.Controls.KeyboardKey.SpecialKeyCode.DELETE:
                        {
                            if (!String.IsNullOrEmpty(SearchBox.Text))
                                SearchBox.Text = SearchBox.Text.Substring(0, SearchBox.Text.Length - 1);
                            break;
                        }
                }
            }
        }

        private void ucList_Resize(object sender, EventArgs e)
        {
            // Keeps the keyboard panel at 40% of the width, truncated: a 693-pixel control gives a
            // 277-pixel panel.
            this.panel1.Width = (int)(this.Width * .4);
        }
    }
}
