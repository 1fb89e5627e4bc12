/*
 * Keeps a process-wide static registry of settings entries, each either a panel type or a
 * callback. It shows the entries that match a chosen access group as a paged gallery. The static
 * Register and Unregister methods fill the list. ShowSettings filters it by group, lets
 * OnGallerySetup subscribers edit the filtered copy, sorts it, and lays it out so that each group
 * starts on a new page, recording one header title per page. Page changes look up that title list,
 * and clicks either open the entry's panel or run its callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SeltaTro;
using System.Drawing;
using SeltaTro.Controls;
using System.Diagnostics;
using SeltaTro.Garvevo;

namespace SeltaTro.Forms
{
    public partial class AdminDialog : BaseDialog
    {
        /// <summary>
        /// Subscribers receive the dialog, the requested group and the filtered list, and may add
        /// or remove entries before the list is sorted and laid out.
        /// </summary>
        public delegate void ItemHandler(object sender, AdminGroup mode, List<AdminPageItem> items);
        
        /// <summary>
        /// Header title for each gallery page, indexed by page number; SetupGallery rebuilds it and
        /// galleryControl1_PageChanged reads it.
        /// </summary>
        private List<string> headers = new List<string>();
        /// <summary>
        /// Static, so subscribers are shared by every AdminDialog instance and stay attached until
        /// removed.
        /// </summary>
        private static ItemHandler em;

        public static List<AdminPageItem> RegisteredPanels { get { return _RegisteredPanels; } }
        static List<AdminPageItem> _RegisteredPanels = new List<AdminPageItem>();
        
        public static event ItemHandler OnGallerySetup { add { em += value; }
                                                        remove { em -= value; } }

        public AdminDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The gallery is rebuilt on every call before the modal dialog opens; this ShowDialog is
        /// BaseDialog's version, which raises OnShown first.
        /// </summary>
        public void ShowSettings(AdminGroup mode)
        {
            SetupGallery(mode);
            ShowDialog();
        }

        private void SetupGallery(AdminGroup mode)
        {
            try
            {
                galleryControl1.ClearAll();
                
                List<AdminPageItem> items = new List<AdminPageItem>();
                foreach (AdminPageItem item in RegisteredPanels)
                {
                    // Secret mode sees Secret, Technician and Both entries; any other mode sees
                    // only its own entries and Both.
                    if (mode == AdminGroup.Secret)
                    {
                        if (item.Mode == AdminGroup.Secret || item.Mode == AdminGroup.Technician || item.Mode == AdminGroup.Both)
                            items.Add(item);
                    }
                    else
                    {
                        if (item.Mode == mode || item.Mode == AdminGroup.Both)
                            items.Add(item);
                    }
                }

                if (em != null)
                {
                    try
                    {
                        // Exceptions from subscribers are swallowed so the gallery still builds,
                        // but handlers after the throwing one in the chain do not run.
                        em(this, mode, items);
                    }
                    catch { }
                }

                // With nothing to show, the gallery stays empty and the header text is unchanged.
                if (items.Count < 1)
                    return;
                
                // A new page starts at every change of GroupName below, so a group's items share
                // pages only if the sort leaves them adjacent.
                items.Sort(new SeltaTro.Controls.Forms.AdminItemComparer());

                // Despite the name, this is cells per page: 2 rows × 3 columns from the designer
                // gives 6, and row_count counts cells used on the current page.
                int num_columns = galleryControl1.Rows * galleryControl1.Columns;
                int row_count = 0;

                string CurrentGroup = items[0].GroupName;
                headers.Clear();
                headers.Add(CurrentGroup);
                headerControl1.Text = CurrentGroup;
                for (int index = 0; index < items.Count; index++)
                {
                    AdminPageItem obj = items[index];
                    // Example with 6 cells per page: group A has 4 items, then B's first item adds
                    // 2 spacers so B starts on page 1, and headers becomes [A, B].
                    if (CurrentGroup != obj.GroupName)
                    {
                        for (int x = row_count; x < num_columns; x++)
                        {
                            AddSpacer();
                            row_count++;
                        }
                        CurrentGroup = obj.GroupName;
                        row_count = 0;
                        headers.Add(CurrentGroup);
                    }

                    galleryControl1.AddItem(obj.Caption, obj.Icon, obj);
                    row_count++;
                    // A full page means the next item opens a new page, so the next item's group
                    // is recorded as that page's header; the group-change test then sees the same
                    // name and adds no second header.
                    if (row_count >= num_columns)
                    {
                        row_count = 0;
                        if(index < items.Count - 1)
                            CurrentGroup = items[index + 1].GroupName;
                        headers.Add(CurrentGroup);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Spacers pad out the rest of a page; they set no Value, and galleryControl1_ItemClicked
        /// returns early when Value is null.
        /// </summary>
        private void AddSpacer()
        {
            GalleryItem item = new GalleryItem();
            item.IsSpacer = true;
            galleryControl1.Items.Add(item);
        }

        public static int IndexOfRegisteredPanel(Type type)
        {
            for (int x = 0; x < RegisteredPanels.Count; x++)
            {
                if (RegisteredPanels[x].PageType == type)
                    return x;
            }

            return -1;
        }

        /// <summary>
        /// All three keys must match, so the same group and caption under another mode count as a
        /// separate entry.
        /// </summary>
        public static AdminPageItem LocateCallback(string Group, string Caption, AdminGroup Mode)
        {
            foreach (AdminPageItem item in RegisteredPanels)
            {
                if (item.GroupName == Group && item.Caption == Caption && item.Mode == Mode)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// If an entry with the same group, caption and mode exists, it is kept unchanged and the
        /// new icon and callback are ignored.
        /// </summary>
        public static void RegisterCallback(string Group, string Caption, AdminGroup Mode, Image Icon, AdminPageItem.CallbackHandler callback)
        {
            AdminPageItem item = LocateCallback(Group, Caption, Mode);
            if (item == null)
            {
                // Add it
                item = new AdminPageItem();
                item.Action = AdminPageItem.ItemType.Callback;
                item.Mode = Mode;
                item.GroupName = Group;
                item.Caption = Caption;
                item.Icon = Icon;
                item.ExecuteAction += callback;
                RegisteredPanels.Add(item);
            }
        }

        /// <summary>
        /// Removes the first entry LocateCallback finds; it checks no Action, so a panel entry with
        /// the same keys also matches.
        /// </summary>
        public static void UnregisterCallback(string Group, string Caption, AdminGroup Mode)
        {
            AdminPageItem item = LocateCallback(Group, Caption, Mode);
            if (item != null)
                RegisteredPanels.Remove(item);
        }

        /// <summary>
        /// No duplicate check: calling this twice lists the entry twice.
        /// </summary>
        public static void RegisterPanel(string Group, string Caption, AdminGroup Mode, Image Icon, Type type)
        {
            RegisteredPanels.Add(new AdminPageItem(Caption, Group, Icon, type, Mode));
        }

        /// <summary>
        /// The type needs a public parameterless constructor and must derive from AdminPanel;
        /// otherwise CreateInstance or the cast throws and nothing is registered.
        /// </summary>
        public static void RegisterPanel(Type type)
        {
            // Don't add it if it is already there
            foreach (AdminPageItem item in RegisteredPanels)
            {
                if (item.PageType == type)
                    return;
            }

            // Make an instance of it and pull all the info
            AdminPanel page = (AdminPanel) Activator.CreateInstance(type);
            try
            {
                RegisteredPanels.Add(new AdminPageItem(page.Caption, page.GroupName, page.Icon, type, page.Mode));
            }
            finally
            {
                // The instance exists only to read its caption, group, icon and mode, and it is
                // disposed even if building the entry fails.
                page.Dispose();
            }
        }

        private void galleryControl1_PageChanged(object sender)
        {
            // A page index outside the header list built in SetupGallery shows a placeholder
            // title.
            if (galleryControl1.SelectedPage >= 0 && galleryControl1.SelectedPage < headers.Count)
                headerControl1.Text = headers[galleryControl1.SelectedPage];
            else
                headerControl1.Text = "Oops";
        }

        private void galleryControl1_ItemClicked(object sender, GalleryItem item)
        {
            if (item.Value == null)
                return;

            AdminPageItem page = (AdminPageItem)item.Value;
            if (page.Action == AdminPageItem.ItemType.ShowPanel)
            {
                PopupDlg.ShowPanel(page.PageType);
            }
            else
            {
                page.DoCallback();
            }
        }
    }
}
