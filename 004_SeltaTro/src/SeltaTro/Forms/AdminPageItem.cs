/*
 * Describes one entry of an admin page list: caption, group, icon, mode, page type and free data,
 * plus an event that DoCallback raises. The Action flag defaults to ShowPanel, but nothing here
 * acts on it. Items sort by group, then by caption.
 */
using System;
using System.Drawing;

namespace SeltaTro.Forms
{
    public class AdminPageItem : IComparable<AdminPageItem>
    {
        ItemType m_action;

        string m_caption;
        object m_data;
        string m_group;
        Image m_icon;
        AdminGroup m_mode;
        Type m_type;

        public AdminPageItem()
        {
            Action = ItemType.ShowPanel;
        }

        public AdminPageItem(string caption, string group, Image image, Type type, AdminGroup mode)
        {
            // An empty caption falls back to the type's name, so type must be non-null here; a
            // type named Foo with caption "" gives "Foo".
            if (string.IsNullOrEmpty(caption)) Caption = type.Name;
            else Caption = caption;

            // Items with no group are put in a group named "Default".
            if (string.IsNullOrEmpty(group)) GroupName = "Default";
            else GroupName = group;

            Action = ItemType.ShowPanel;
            Icon = image;
            Mode = mode;
            PageType = type;
        }

        public ItemType Action
        {
            get { return m_action; }
            set { m_action = value; }
        }

        public string Caption
        {
            get { return m_caption; }
            set { m_caption = value; }
        }

        public object Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public string GroupName
        {
            get { return m_group; }
            set { m_group = value; }
        }

        public Image Icon
        {
            get { return m_icon; }
            set { m_icon = value; }
        }

        public AdminGroup Mode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }

        public Type PageType
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public event CallbackHandler ExecuteAction;

        public void DoCallback()
        {
            try
            {
                if (ExecuteAction != null) ExecuteAction(this);
            }
            catch (Exception ex)
            {
                // Exceptions from a handler go to the error dialog and are not rethrown to the
                // caller.
                Forms.ErrorDialog.ShowException(ex);
            }
        }

        public int CompareTo(AdminPageItem other)
        {
            // Needs GroupName and Caption set on both items, which the parameterless constructor
            // does not do. ("Users", "Add") sorts before ("Users", "Edit").
            int n = GroupName.CompareTo(other.GroupName);

            if (n == 0) n = Caption.CompareTo(other.Caption);

            return n;
        }

        public delegate void CallbackHandler(AdminPageItem item);

        public enum ItemType
        {
            ShowPanel,
            Callback
        }
    }
}
