/*
 * Hosts a grid of Shortcut tiles with single selection, reordering, renaming and removal. Capacity
 * is Columns times Rows, read once after InitializeComponent builds the 5 by 3 grid, so later Rows
 * or Columns changes leave it unchanged. Init fills the grid through loadShortcuts, which asks
 * Manager.Instance for a list and replaces every child. A tile click reaches setCurrentItem, which
 * restyles old and new selection and raises SelectedItemChanged; move, remove and rename then act
 * on that selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;

namespace Shortcuts
{
    public class UIShortcuts : UIUserPanel
    {
        private readonly int pMaxItems;
        private bool pDesignTime;
        private Shortcut pCurrentItem;
        private IContainer components;
        private UIUniformGrid uiUniformGrid;

        public UIShortcuts()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the grid; the designer's 5 columns by
            // 3 rows give 15.
            pMaxItems = uiUniformGrid.Columns * uiUniformGrid.Rows;
        }

        public void Init()
        {
            // The start index is passed to the manager only when DesignTime is false.
            Init(4);
        }

        private void Init(int startIndex)
        {
            loadShortcuts(startIndex);
        }

        #region properties
        public int Rows
        {
            get { return uiUniformGrid.Rows; }
            set
            {
                uiUniformGrid.Rows = value;
            }
        }

        public int Columns
        {
            get { return uiUniformGrid.Columns; }
            set
            {
                uiUniformGrid.Columns = value;
            }
        }
        /// <summary>
        /// Read by loadShortcuts, so set it before Init to choose the manager overload and whether
        /// loaded tiles get click handlers.
        /// </summary>
        public bool DesignTime
        {
            get { return pDesignTime; }
            set
            {
                pDesignTime = value;
            }
        }
        /// <summary>
        /// True once the child count equals the capacity, the point where AddItem starts refusing.
        /// </summary>
        public bool Full
        {
            get
            {
                return (uiUniformGrid.Children.Count == pMaxItems);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Moves the selected tile one slot later and re-lays the grid, e.g. index 2 becomes 3;
        /// false with no selection.
        /// </summary>
        public bool MoveNext()
        {
            if (pCurrentItem == null)
                return false;
            if (this.SelectedIndex >= uiUniformGrid.Children.Count)
                return false;
            UIPanel container = uiUniformGrid;
            container.Children.SetChildIndex(SelectedItem, SelectedIndex + 1);
            container.Rearrange();
            return true;
        }

        public bool MovePrev()
        {
            if (pCurrentItem == null)
                return false;
            // The first tile cannot move earlier, so index 0 returns false without touching the
            // grid.
            if (this.SelectedIndex == 0)
                return false;
            UIPanel container = uiUniformGrid;
            container.Children.SetChildIndex(SelectedItem, SelectedIndex - 1);
            container.Rearrange();
            return true;
        }
        public bool AddItem(Shortcut item)
        {
            UIPanel container = uiUniformGrid;
            // A refused item is returned before its click handler is attached.
            if (container.Children.Count >= pMaxItems)
                return false;
            item.Click += new UIMouseEventHandler(item_Click);
            // The new tile becomes the selection, restyling the previous one and raising
            // SelectedItemChanged.
            setCurrentItem(item);
            container.Children.Add(item);
            container.Rearrange();
            return true;
        }
        public bool RemoveSelectedItem()
        {
            if (pCurrentItem == null)
                return false;
            // The selection is cleared without raising SelectedItemChanged.
            uiUniformGrid.Children.Remove(pCurrentItem);
            pCurrentItem = null;
            return true;
        }
        public bool RenameSelectedItem(string newText)
        {
            if (pCurrentItem == null)
                return false;
            pCurrentItem.CustomText = newText;
            return true;
        }
        public List<Shortcut> ShortcutsList
        {
            get
            {
                // An empty grid yields null rather than an empty list; every child is cast to
                // Shortcut.
                if (uiUniformGrid.Children.Count == 0)
                    return null;
                List<Shortcut> shortcutList = new List<Shortcut>(pMaxItems);
                for (int i = 0; i < uiUniformGrid.Children.Count; i++)
                    shortcutList.Add((Shortcut)uiUniformGrid.Children[i]);
                return shortcutList;
            }
        }
        #endregion

        #region private methods
        void removeShortcuts(UIPanel grid)
        {
            grid.SuspendLayout();
            var children = grid.Children;
            // Walks backwards so removals do not shift indices still to be visited; Clear then
            // drops any non-Shortcut children.
            for (int i = children.Count - 1; i >= 0; i--)
                if (children[i] is Shortcut)
                {
                    children[i].Dispose();
                    grid.Children.Remove(children[i]);
                }
            grid.Children.Clear();
            grid.ResumeLayout();
        }

        void loadShortcuts(int startIndex)
        {
            List<Shortcut> shortcutList;
            if (!pDesignTime)
                shortcutList = Manager.Instance.LoadShortcutList(pDesignTime, startIndex, 8);
            else
                shortcutList = Manager.Instance.LoadShortcutList(pDesignTime);

            removeShortcuts(uiUniformGrid);

            if (shortcutList == null)
                return;

            foreach (Shortcut s in shortcutList)
            {
                // Only design time attaches click handlers here.
                if (pDesignTime)
                    s.Click += new UIMouseEventHandler(item_Click);
                uiUniformGrid.Children.Add(s);
            }
        }
        void setCurrentItem(Shortcut item)
        {
            // Reselecting the same tile skips restyling and the event; null deselects.
            if (item == pCurrentItem)
                return;
            if (pCurrentItem != null)
            {
                pCurrentItem.Flat = true;
                pCurrentItem.Accent = false;
                pCurrentItem.Update();
            }
            pCurrentItem = item;

            if (pCurrentItem != null)
            {
                pCurrentItem.Flat = false;
                pCurrentItem.Accent = true;
                pCurrentItem.Update();
            }
            onSelectedItemChanged();
        }
        void item_Click(object sender, UIMouseEventArgs e)
        {
            setCurrentItem((Shortcut)sender);
        }
        #endregion
        public event EventHandler SelectedItemChanged;

        void onSelectedItemChanged()
        {
            // Handlers receive null event arguments.
            if (SelectedItemChanged != null)
                SelectedItemChanged(this, null);
        }
        public Shortcut SelectedItem { get { return pCurrentItem; } }
        private int SelectedIndex { get { return uiUniformGrid.Children.GetChildIndex(SelectedItem, out _); } }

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
            this.uiUniformGrid = new UIUniformGrid();
            this.SuspendLayout();
            this.uiUniformGrid.Columns = 5;
            this.uiUniformGrid.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 610, 291);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 3;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Padding = new Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new Size(616, 297);
            this.ResumeLayout();
        }
    }
}
