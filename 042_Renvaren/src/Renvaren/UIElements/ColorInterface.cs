/*
 * Connects a list view to a colour picker's data. It picks the list's data source by mode, builds
 * the item templates that show each colour or colour set, and maps between colours and row
 * indexes. Callers pass the CurrencyManager for the list on each lookup, and row positions in its
 * List are taken to match the list view's indexes and DataObjectCount. In ColorSets mode each row
 * holds a ColorList, and a colour is addressed by a row plus a position in that set. In the other
 * modes each row holds one Color. ShowColorName and ColorBoxSize push their values into the
 * templates the list view already holds.
 */
namespace Renvaren.UIElements
{
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements.Themes;
using Renvaren.UIElements.Templates;
using Renvaren.Controls;
using Renvaren.Drawing;

    internal class ColorInterface
    {
        #region Fields

        public ColorPickerMode m_colorPickerMode;
        private UIListView m_listView;
        internal Size m_colorBoxSize = DefaultColorBoxSize;
        private bool m_bShowColorName = true;

        /// <summary>
        /// Templates get an explicit ColorBoxSize only when the size differs from this value.
        /// Because it is a mutable static field, changing it changes that test for every instance.
        /// </summary>
        public static Size DefaultColorBoxSize = new Size(30, 0);

        #endregion Fields

        #region Constructors

        /// <summary>
        /// DefaultColors binds the built-in colour list; every other mode passed here binds the
        /// built-in colour sets.
        /// </summary>
        public ColorInterface(UIListView view, ColorPickerMode mode, Size colorBox)
        {
            m_listView = view;
            m_colorBoxSize = colorBox;
            m_colorPickerMode = mode;
            m_listView.DataSource = m_colorPickerMode == ColorPickerMode.DefaultColors ? ColorList.DefaultColors : ColorList.DefaultColorSets;
        }

        /// <summary>
        /// Custom data always runs in UserDefined mode, so lookups compare each row's single Color.
        /// </summary>
        public ColorInterface(UIListView view, ColorList customData, Size colorBox)
        {
            m_listView = view;
            m_colorBoxSize = colorBox;
            m_colorPickerMode = ColorPickerMode.UserDefined;
            m_listView.DataSource = customData;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns the row holding col, or -1 when nothing matches or the binding manager is null.
        /// indexInSet is set only for a ColorSets match and otherwise stays -1. Rows are scanned in
        /// order, then set positions, and the first match wins. Matching uses System.Drawing.Color
        /// equality, which also compares names, so a named colour does not match the same ARGB
        /// value built from numbers.
        /// </summary>
        public int GetColorIndex(Color col, ref int indexInSet, CurrencyManager m_bindingManager)
        {
            indexInSet = -1;
            if (m_bindingManager != null)
            {
                if (m_colorPickerMode == ColorPickerMode.ColorSets)
                {
                    for (int i = 0; i < m_listView.DataObjectCount; i++)
                    {
                        ColorObject obj = (ColorObject)m_bindingManager.List[i];
                        if (obj.ColorList != null)
                        {
                            for (int j = 0; j < obj.ColorList.Count; j++)
                            {
                                if (obj.ColorList[j] == col)
                                {
                                    indexInSet = j;
                                    return i;
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < m_listView.DataObjectCount; i++)
                    {
                        if (((ColorObject)m_bindingManager.List[i]).Color == col)
                            return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// In ColorSets mode this returns the whole set row, not the single colour. It returns
        /// ColorObject.Empty when the colour is not found.
        /// </summary>
        public ColorObject ColorToObject(CurrencyManager m_bindingManager, Color value)
        {
            int indexInSet = -1;
            int index = GetColorIndex(value, ref indexInSet, m_bindingManager);
            if (index >= 0)
                return (ColorObject)m_bindingManager.List[index];
            return ColorObject.Empty;
        }

        /// <summary>
        /// Returns Empty when nothing is selected, when the manager is null, or when the row is not
        /// a ColorObject.
        /// </summary>
        public ColorObject GetSelectedColorObject(CurrencyManager m_bindingManager)
        {
            int index = m_listView.SelectedIndex;
            if (index >= 0 && m_bindingManager != null)
            {
                object obj = m_bindingManager.List[index];
                if (obj is ColorObject)
                    return (ColorObject)obj;
            }
            return ColorObject.Empty;
        }

        public Color GetSelectedColor(CurrencyManager m_bindingManager)
        {
            ColorObject obj = GetSelectedColorObject(m_bindingManager);
            if (!obj.IsEmpty)
            {
                // A set row yields a colour only when the view is a UIColorList whose in-set
                // selection is non-negative; otherwise Color.Empty is returned.
                if (m_colorPickerMode == ColorPickerMode.ColorSets)
                {
                    UIColorList colorList = m_listView as UIColorList;
                    int selection = colorList != null ? colorList.m_selectionInSet : -1;
                    if (selection >= 0)
                        return obj.ColorList[selection];
                }
                else
                    return obj.Color;
            }
            return Color.Empty;
        }

        public void SelectColor(CurrencyManager m_bindingManager, Color value, bool ensureVisible, int animationDelay)
        {
            // When the colour is already selected nothing happens, so assigning the same colour
            // again does not call Select again.
            if (GetSelectedColor(m_bindingManager) != value)
            {
                int indexInSet = -1;
                int index = GetColorIndex(value, ref indexInSet, m_bindingManager);

                // In ColorSets mode the selected set template receives the position found in the
                // set and the colour itself before the row is selected. An unmatched colour passes
                // -1 for both the set position and the row.
                UIColorSet colorSet = m_listView.SelectedDataTemplate as UIColorSet;
                if (m_colorPickerMode == ColorPickerMode.ColorSets && colorSet != null)
                {
                    colorSet.SelectedIndex = indexInSet;
                    colorSet.Color = value;
                }

                m_listView.Select(index, ensureVisible, animationDelay);
            }
        }

        /// <summary>
        /// Copies the set entry at setIndex into the selected row's Color. Out-of-range indexes, an
        /// empty selection and the other modes are ignored.
        /// </summary>
        public void SetSelectionInColorSet(CurrencyManager m_bindingManager, int setIndex)
        {
            ColorObject obj = GetSelectedColorObject(m_bindingManager);
            if (!obj.IsEmpty && m_colorPickerMode == ColorPickerMode.ColorSets && setIndex >= 0 && setIndex < obj.ColorList.Count)
                obj.Color = obj.ColorList[setIndex];
        }

        /// <summary>
        /// Binds the item's Text to ColorName and, depending on the mode, its ColorList or Color to
        /// the field of the same name. It fills in the built-in data source when the list has none
        /// yet.
        /// </summary>
        public UIControl CreateDataTemplate()
        {
            UIColorItem item;
            if (m_colorPickerMode == ColorPickerMode.ColorSets)
            {
                item = new UIColorSet();
                item.DataBindings.Add("Text", "ColorName");
                item.DataBindings.Add("ColorList", "ColorList");
                if (m_listView.DataSource == null)
                    m_listView.DataSource = ColorList.DefaultColorSets;
            }
            else
            {
                item = new UIColorItem();
                item.DataBindings.Add("Text", "ColorName");
                item.DataBindings.Add("Color", "Color");
                if (m_listView.DataSource == null)
                    m_listView.DataSource = ColorList.DefaultColors;
            }

            item.ShowColorName = m_bShowColorName;
            if (ColorBoxSize != DefaultColorBoxSize)
                item.ColorBoxSize = ColorBoxSize;

            return item;
        }

        /// <summary>
        /// Uses the same bindings as CreateDataTemplate but never sets a data source.
        /// </summary>
        public UIControl CreateSelectedDataTemplate()
        {
            UIColorItem item;
            if (m_colorPickerMode == ColorPickerMode.ColorSets)
            {
                item = new UIColorSet();
                item.DataBindings.Add("Text", "ColorName");
                item.DataBindings.Add("ColorList", "ColorList");
            }
            else
            {
                item = new UIColorItem();
                item.DataBindings.Add("Text", "ColorName");
                item.DataBindings.Add("Color", "Color");
            }

            item.ShowColorName = m_bShowColorName;
            if (ColorBoxSize != DefaultColorBoxSize)
                item.ColorBoxSize = ColorBoxSize;

            return item;
        }

        #endregion Methods

        #region Properties

        public bool ShowColorName
        {
            get
            {
                return m_bShowColorName;
            }
            set
            {
                // A change is applied to every UIColorItem template, skipping other template
                // types, and then cell sizes are recomputed and the list is repainted.
                if (m_bShowColorName != value)
                {
                    m_bShowColorName = value;
                    foreach (UIControl template in (IEnumerable)m_listView.m_templates.List)
                    {
                        UIColorItem item = template as UIColorItem;
                        if (item != null)
                            item.ShowColorName = value;
                    }
                    m_listView.ResetAutoCellSize(true);
                    m_listView.Invalidate();
                }
            }
        }

        public Size ColorBoxSize
        {
            get
            {
                return m_colorBoxSize;
            }
            set
            {
                // Templates are told through OnColorBoxSizeChanged. Cell sizes are recomputed only
                // if at least one colour item was found, and unlike ShowColorName this setter does
                // not repaint.
                if (m_colorBoxSize != value)
                {
                    m_colorBoxSize = value;
                    bool bChanged = false;
                    foreach (UIControl template in (IEnumerable)m_listView.m_templates.List)
                    {
                        UIColorItem item = template as UIColorItem;
                        if (item != null)
                        {
                            item.OnColorBoxSizeChanged(value);
                            bChanged = true;
                        }
                    }
                    if (bChanged)
                        m_listView.ResetAutoCellSize(true);
                }
            }
        }

        #endregion Properties
    }
}
