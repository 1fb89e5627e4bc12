/*
 * Lists the [Menu] rows in a list box and edits them through a four-button bar. RefreshMenu
 * reloads the table into the menu field each time the panel is shown and after each action that
 * reaches the end of the click handler. This keeps list item i matched to menu.Rows[i]. Every
 * change is written straight to the database with ExecSQL, and the list is then rebuilt from it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;

namespace SeltaTro.Template.Admin
{
    /// <summary>
    /// The main menu of the application ([Menu]): one button per row, in Index order, running its
    /// sequence. ADD asks for a caption and a sequence, EDIT changes them, DELETE removes the
    /// button, and ENABLE switches it on or off.
    /// </summary>
    public class MenuManager : PopupPanel
    {
        readonly ListBox listBox1 = new ListBox { Dock = DockStyle.Fill, Font = new Font("Arial", 14F, FontStyle.Bold) };
        readonly ButtonBar buttonBar1 = new ButtonBar { Dock = DockStyle.Bottom, Height = 60, BackColor = Color.FromArgb(48, 48, 48), ForeColor = Color.White, ButtonsPerPage = 4 };
        /// <summary>
        /// Snapshot of [Menu] ordered by Index; the click handler finds the selected row by list
        /// index, so this table and the list must be filled together.
        /// </summary>
        DataTable menu;

        public MenuManager()
        {
            Controls.Add(listBox1);
            Controls.Add(buttonBar1);
            foreach (string b in new string[] { "ADD", "EDIT", "DELETE", "ENABLE" }) buttonBar1.AddItem(b);
            buttonBar1.ButtonClick += buttonBar1_ButtonClick;
            OnShown += RefreshMenu;
        }

        void RefreshMenu()
        {
            menu = ZendaliaApplication.Session.GetRecords("SELECT * FROM [Menu] ORDER BY [Index]");
            listBox1.Items.Clear();
            // A null IsEnabled counts as enabled; only an explicit false adds " (disabled)".
            foreach (DataRow row in menu.Rows)
                listBox1.Items.Add(string.Format("{0}{1}", row["Caption"], !row.IsNull("IsEnabled") && !(bool)row["IsEnabled"] ? " (disabled)" : ""));
        }

        /// <summary>
        /// Offers the sequences by name in a gallery and returns the chosen Oid, or null when the
        /// operator cancels; the table is disposed once the choice is made.
        /// </summary>
        Guid? PickSequence()
        {
            using (DataTable sequences = ZendaliaApplication.Session.GetRecords("SELECT [Name] AS [Caption], [Oid] AS [Value] FROM [Sequences] ORDER BY [Name]"))
            {
                object value = frmDialog.Instance.ShowGallery(sequences, "Sequence", "Caption", "Value");
                return value == null ? (Guid?)null : (Guid)value;
            }
        }

        void buttonBar1_ButtonClick(ButtonBarItem item)
        {
            try
            {
                // With no selection the row is null, which only ADD accepts.
                DataRow row = listBox1.SelectedIndex < 0 ? null : menu.Rows[listBox1.SelectedIndex];
                if (item.Caption != "ADD" && row == null)
                {
                    ErrorDialog.ShowError("Please select a button first.");
                    return;
                }
                // ADD starts the prompt from an empty caption; the other actions start from the
                // selected row's caption.
                string caption = row == null ? string.Empty : row["Caption"].ToString();
                switch (item.Caption)
                {
                    case "ADD":
                        if (frmDialog.Instance.GetStringValue("Caption", ref caption) != DialogResult.OK) return;
                        Guid? sequence = PickSequence();
                        // Cancelling either prompt adds nothing.
                        if (sequence == null) return;
                        // A new button goes after the highest Index: with Index values 1, 2 and 5
                        // it gets 6; an empty menu starts at 1. New buttons are saved enabled.
                        int index = menu.Rows.Count == 0 ? 1 : Convert.ToInt32(menu.Compute("MAX([Index])", null)) + 1;
                        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Menu] ([Oid], [Caption], [Sequence], [Index], [IsEnabled]) VALUES (@Param1, @Param2, @Param3, @Param4, @Param5)",
                            Guid.NewGuid(), caption, sequence.Value, index, true);
                        break;
                    case "EDIT":
                        if (frmDialog.Instance.GetStringValue("Caption", ref caption) != DialogResult.OK) return;
                        // Unlike ADD, cancelling the sequence choice keeps the row's current
                        // sequence and still saves the new caption.
                        Guid? newSequence = PickSequence();
                        ZendaliaApplication.Session.ExecSQL("UPDATE [Menu] SET [Caption]=@Param1, [Sequence]=@Param2 WHERE [Oid]=@Param3",
                            caption, newSequence ?? row["Sequence"], row["Oid"]);
                        break;
                    case "DELETE":
                        // Only the answer "Yes" deletes; "No" or a closed dialog returning null
                        // leaves the row.
                        if (frmDialog.Instance.ShowMessage("Delete Button", caption, "Yes", "No") != "Yes") return;
                        ZendaliaApplication.Session.ExecSQL("DELETE FROM [Menu] WHERE [Oid]=@Param1", row["Oid"]);
                        break;
                    case "ENABLE":
                        // Flips the flag: a null or true IsEnabled writes false, and false writes
                        // true.
                        ZendaliaApplication.Session.ExecSQL("UPDATE [Menu] SET [IsEnabled]=@Param1 WHERE [Oid]=@Param2",
                            !(row.IsNull("IsEnabled") || (bool)row["IsEnabled"]), row["Oid"]);
                        break;
                }
                // Reloads so the list and the menu rows stay aligned after the change.
                RefreshMenu();
            }
            catch (Exception ex)
            {
                // Database and conversion errors are shown to the operator and do not escape the
                // button handler.
                ErrorDialog.ShowException(ex);
            }
        }
    }
}
