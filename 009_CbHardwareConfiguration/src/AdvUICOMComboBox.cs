/*
 * A combo box that lists serial (COM) port configurations from Command and exposes the chosen
 * port's name as SelectedCOM. On non-Win32NT platforms the constructor subscribes to
 * Command.COMConfigurationChanged, and each change reloads the list as the DataSource; Dispose
 * removes both subscriptions. Colours and row templates are pushed into the drop-down list view
 * whenever AutoColors changes or the control gains a parent. Selection changes raise
 * PropertyChanged("SelectedCOM") except while a reload is in progress.
 */
using System;
using Renvaren.UIElements;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

namespace CbHardwareConfiguration
{
    public class AdvUICOMComboBox : AdvUIComboBox, INotifyPropertyChanged
    {
        AdvUIListView _listView;
        ComboCOMTemplate _template;
        /// <summary>
        /// Row template for the selected row; like _template, it reaches the list view only when
        /// OnAutoColorsChanged runs.
        /// </summary>
        ComboCOMTemplate _selectedtemplate;
        /// <summary>
        /// True only while the configuration-change handler reassigns DataSource, so the selection
        /// changes caused by that reload raise no SelectedCOM notification.
        /// </summary>
        bool pUpdatingDataSource;

        /// <summary>
        /// The list and its row templates are made here; outside the designer the control follows
        /// the port list of the native service.
        /// </summary>
        public AdvUICOMComboBox()
        {
            _listView = new AdvUIListView();
            _template = new ComboCOMTemplate();
            _selectedtemplate = new ComboCOMTemplate();
            _listView.SelectedIndexChanged += new SelectedIndexChangedEventHandler(listView_SelectedIndexChanged);
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                ParentChanged += new EventHandler(UICOMComboBox_ParentChanged);
                Command.COMConfigurationChanged += new EventHandler(UICOMComboBox_COMConfigurationChanged);
                // Loads the current port list immediately, so the control is populated before any
                // change event fires.
                UICOMComboBox_COMConfigurationChanged(null, null);
            }
        }

        protected override UIControl CreateDropDownContent()
        {
            return _listView;
        }

        protected override void OnAutoColorsChanged()
        {
            base.OnAutoColorsChanged();

            _listView.AutoColors = base.AutoColors;
            _template.AutoColors = base.AutoColors;
            _selectedtemplate.AutoColors = base.AutoColors;

            // The templates are attached here rather than in the constructor, so the list has no
            // templates until this method first runs.
            _listView.DataTemplate = _template;
            _listView.SelectedDataTemplate = _selectedtemplate;

            if (AutoColors)
            {
                // The list background is derived from the theme back colour: the brightness factor
                // is -0.05 for a light theme and 0.05 otherwise.
                _listView.BackColor = Utility.ChangeColorBrightness(ColorSet.ThemeBackColor, ColorSet.Theme == ColorSet.ThemeShade.Light ? -0.05f : 0.05f);
            }
            else
            {
                _listView.BackColor = Utility.ChangeColorBrightness(DefaultColorSet.ThemeBackColor, DefaultColorSet.Theme == ColorSet.ThemeShade.Light ? -0.05f : 0.05f);
            }
        }

        void listView_SelectedIndexChanged(object sender, SelectedIndexChangedEventArgs e)
        {
            // The drop-down closes only for a mouse selection or a ChangeAction with raw value
            // 130; other selection changes leave it open.
            if (e.ChangeAction == ChangeAction.Mouse || (uint)e.ChangeAction == 130)
            {
                if (DroppedDown)
                {
                    DroppedDown = false;
                    _listView.StopScroll();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removes exactly the handlers the constructor added on the same platform check; the
            // new delegates compare equal to the attached ones.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                ParentChanged -= new EventHandler(UICOMComboBox_ParentChanged);
                Command.COMConfigurationChanged -= new EventHandler(UICOMComboBox_COMConfigurationChanged);
            }
            base.Dispose(disposing);
        }

        void UICOMComboBox_ParentChanged(object sender, EventArgs e)
        {
            if (Parent == null)
                return;
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                OnAutoColorsChanged();
            }
        }

        void UICOMComboBox_COMConfigurationChanged(object sender, EventArgs e)
        {
            pUpdatingDataSource = true;
            // DataSource is replaced with a fresh list from Command.GetCOMConfigurations().
            this.DataSource = Command.GetCOMConfigurations();
            pUpdatingDataSource = false;
        }

        public string SelectedCOM
        {
            get
            {
                if (SelectedIndex >= 0)
                    return ((COMConfiguration)SelectedItem).Name;
                return null;
            }
            set
            {
                // Setting a value before any DataSource exists is ignored.
                if (DataSource == null)
                    return;
                if (value == null)
                {
                    SelectedIndex = -1;
                    return;
                }
                // Assumes DataSource is a List<COMConfiguration>; any other type throws
                // InvalidCastException.
                foreach (COMConfiguration item in (List<COMConfiguration>)DataSource)
                {
                    if (item.Name == value)
                    {
                        SelectedItem = item;
                        return;
                    }
                }
                // A name that is not in the list is still selectable: for example, setting "X"
                // when only "A" and "B" exist rebuilds the list as A, B, X and selects X.
                COMConfiguration temp = new COMConfiguration();
                temp.Name = value;
                List<COMConfiguration> currentList = Command.GetCOMConfigurations();
                currentList.Add(temp);
                this.DataSource = currentList;
                SelectedItem = temp;
            }
        }
        /// <summary>
        /// Following the ShouldSerialize naming pattern, returning false keeps SelectedCOM from
        /// being serialized.
        /// </summary>
        protected bool ShouldSerializeSelectedCOM() { return false; }

        /// <summary>
        /// Declared with new, so handlers attached through a base-type reference don't receive
        /// these notifications.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        protected override void OnSelectedItemChanged(EventArgs args)
        {
            base.OnSelectedItemChanged(args);
            // Suppresses the notification while a port-list reload is in progress.
            if (pUpdatingDataSource)
                return;
            OnPropertyChanged("SelectedCOM");
        }
    }

}
