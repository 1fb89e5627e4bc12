/*
 * Lets the user pick a system language from a fixed combo list and writes the chosen culture's
 * identifiers into several current-user registry values. The constructor fills the combo with
 * English culture names and preselects the current culture's name. SetSystemLanguage maps the
 * selected name back to a CultureInfo by searching the installed locales, which GetCultures
 * enumerates once through a native callback and caches in static fields. It then passes that
 * culture to WriteCultureInfoToRegistry and shows a success or error message based on the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using System.Runtime.InteropServices;
using Renvaren.Controls.MessageBox;
using Microsoft.Win32;
using System.Globalization;

namespace Start.GUI
{
  public class UIRegionalLanguagePanel : UIUserPanel
  {
    private delegate int EnumLocalesHandler(string lpLocaleString);
    const int LCID_INSTALLED = 0x00000001;
    const int LCID_SUPPORTED = 0x00000002;
    [DllImport("coredll", SetLastError = true)]
    private static extern int EnumSystemLocales(IntPtr lpLocaleEnumProc, uint dwFlags);

    /// <summary>
    /// Held in a static field so the delegate behind the native function pointer is not
    /// garbage-collected; being non-null also marks that enumeration has already run.
    /// </summary>
    private static EnumLocalesHandler m_localesDelegate;
    private static List<CultureInfo> m_cultures;

    private static int EnumLocalesProc(string locale)
    {
      try
      {
        // Locale strings are hexadecimal LCIDs, so "1234" parses to 4660; text that fails to parse
        // or has no known culture throws and is skipped.
        m_cultures.Add(CultureInfo.GetCultureInfo(int.Parse(locale, System.Globalization.NumberStyles.HexNumber)));
      }
      catch { }
      // Returning nonzero tells the system to continue with the next locale.
      return 1;
    }

    private static CultureInfo[] GetCultures()
    {
      if (m_localesDelegate == null)
      {
        m_cultures = new List<CultureInfo>();
        m_localesDelegate = new EnumLocalesHandler(EnumLocalesProc);
        IntPtr p = Marshal.GetFunctionPointerForDelegate(m_localesDelegate);
        // Enumeration runs synchronously, filling m_cultures through EnumLocalesProc before the
        // copy below; only installed locales are requested.
        EnumSystemLocales(p, LCID_INSTALLED);
      }

      return m_cultures.ToArray();
    }

    public UIRegionalLanguagePanel()
    {
      this.InitializeComponent();
      pLblTitle.Text = StartResourceManager.Instance.GetString("RegionalLanguageTitle");
      pLblSystemLanguage.Text = StartResourceManager.Instance.GetString("SystemLanguage");

      var list = new List<string>();
      list.Add(CultureInfo.GetCultureInfo(0x0410).EnglishName.Trim());
      list.Add(CultureInfo.GetCultureInfo(0x0409).EnglishName.Trim());
      list.Add(CultureInfo.GetCultureInfo(0x040C).EnglishName.Trim());
      list.Add(CultureInfo.GetCultureInfo(0x0407).EnglishName.Trim());
      list.Add(CultureInfo.GetCultureInfo(0x0413).EnglishName.Trim());
      list.Add(CultureInfo.GetCultureInfo(0x0C0A).EnglishName.Trim());
      list.Add(CultureInfo.GetCultureInfo(0x0816).EnglishName.Trim());
      list.Add(CultureInfo.GetCultureInfo(0x040E).EnglishName.Trim());
      pComboLanguage.StringData = list.ToArray();
      // The current culture is preselected only if its English name equals one of the listed
      // names.
      pComboLanguage.SelectedValue = CultureInfo.CurrentCulture.EnglishName.Trim();
      pComboLanguage.ListView.CellSize = new Size(300, 40);
      pComboLanguage.ListView.Font = new Font("Roboto", 12, FontStyle.Bold);
      pComboLanguage.ListView.ForeColor = Color.FromArgb(33, 60, 89);
      pComboLanguage.ListView.BackColor = Color.White;
      pComboLanguage.ListView.SelectedFont = new Font("Roboto", 12, FontStyle.Bold);
      pComboLanguage.ListView.SelectedForeColor = Color.White;
      pComboLanguage.ListView.SelectedBackColor = Color.FromArgb(48, 105, 161);
    }

    public string Title
    {
      get
      {
        return pLblTitle.Text;
      }
      set 
      { 
        pLblTitle.Text = value;
      }
    }

    public void SetSystemLanguage()
    {
      string ename = pComboLanguage.SelectedItem.ToString();
      // Matching is by exact English name against installed locales only; with no match, culture
      // is null.
      var culture = GetCultures().FirstOrDefault(ci => string.Equals(ci.EnglishName, ename));

      if (WriteCultureInfoToRegistry(culture))
      {
          MessageBoxEx.Show(StartResourceManager.Instance.GetString("LanguageSetOK"));
      }
      else
      {
          MessageBoxEx.Show(StartResourceManager.Instance.GetString("LanguageSetRegErr"));
      }
    }

    /// <summary>
    /// Set registry info for CultureInfo.
    /// </summary>
    /// <param name="culture">CultureInfo.</param>
    /// <returns>SUCCEEDED: true, FAILED: false</returns>
    private bool WriteCultureInfoToRegistry(CultureInfo culture)
    {
        try
        {
            RegistryKey reg_key = null;

            // HKEY_CURRENT_USER\MUI "CurLang"
            reg_key = Registry.CurrentUser;
            // Each key is opened writable; a missing key yields null and its values are skipped
            // without failing.
            reg_key = reg_key.OpenSubKey(@"MUI", true);
            if (reg_key != null)
            {
                reg_key.SetValue("CurLang", culture.LCID, RegistryValueKind.DWord);
            }

            // HKEY_CURRENT_USER\Keyboard Layout\Preload (default)
            reg_key = Registry.CurrentUser;
            reg_key = reg_key.OpenSubKey(@"Keyboard Layout\Preload", true);
            if (reg_key != null)
            {
                // The x8 format pads the LCID to eight hex digits, e.g. 0x1234 becomes "00001234".
                reg_key.SetValue("", String.Format("{0:x8}", culture.LCID), RegistryValueKind.String);
            }

            // HKEY_CURRENT_USER\System\Input "CurHKL"
            // HKEY_CURRENT_USER\System\Input "CurLang"
            reg_key = Registry.CurrentUser;
            reg_key = reg_key.OpenSubKey(@"System\Input", true);
            if (reg_key != null)
            {
                reg_key.SetValue("CurHKL", String.Format("{0:x8}", culture.LCID), RegistryValueKind.String);
                reg_key.SetValue("CurLang", String.Format("{0:x4}", culture.LCID), RegistryValueKind.String);
            }

            // HKEY_CURRENT_USER\Control Panel\International "Locale"
            // HKEY_CURRENT_USER\Control Panel\International "LocaleName"
            reg_key = Registry.CurrentUser;
            reg_key = reg_key.OpenSubKey(@"Control Panel\International", true);
            if (reg_key != null)
            {
                // x3 sets a minimum width, not a maximum: 0x1234 still gives "1234", while 0x123
                // gives "123".
                reg_key.SetValue("Locale", String.Format("{0:x3}", culture.LCID), RegistryValueKind.String);
                reg_key.SetValue("LocaleName", culture.Name, RegistryValueKind.String);
                reg_key.Close();
            }

        }
        catch
        {
            // Any exception, including a null culture reaching culture.LCID or denied access,
            // yields false; values written before the failure stay written.
            return false;
        }

        // Also reached when none of the keys exist, so true does not prove that anything was
        // written.
        return true;
    }


        #region Component Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private UIGridPanel uiGridPanel1;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      // The base disposal runs whether or not disposing is true.
      base.Dispose(disposing);
    }



        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
    private void InitializeComponent()
    {
      this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
      this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
      this.pLblTitle = new Renvaren.UIElements.UILabel();
      this.uiGridPanel5 = new Renvaren.UIElements.UIGridPanel();
      this.pComboLanguage = new Renvaren.UIElements.UIComboBox();
      this.pLblSystemLanguage = new Renvaren.UIElements.UILabel();
      this.SuspendLayout();
      // 
      // uiGridPanel1
      // 
      this.uiGridPanel1.Children.Add(this.uiGridPanel4, 0, 1);
      this.uiGridPanel1.Children.Add(this.uiGridPanel5, 0, 3);
      this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 358);
      this.uiGridPanel1.Name = "uiGridPanel1";
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(20, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
      // 
      // uiGridPanel4
      // 
      this.uiGridPanel4.Children.Add(this.pLblTitle, 0, 0);
      this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
      this.uiGridPanel4.Name = "uiGridPanel4";
      this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanel4.TabIndex = 2;
      // 
      // pLblTitle
      // 
      this.pLblTitle.AutoSize = false;
      this.pLblTitle.BackColor = System.Drawing.Color.FromArgb(48, 105, 161);
      this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
      this.pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
      this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
      this.pLblTitle.Name = "pLblTitle";
      this.pLblTitle.RoundedCornerRadius = 5;
      this.pLblTitle.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
      this.pLblTitle.Text = "pLblTitle";
      this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
      this.pLblTitle.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
      // 
      // uiGridPanel5
      // 
      this.uiGridPanel5.Children.Add(this.pComboLanguage, 1, 0);
      this.uiGridPanel5.Children.Add(this.pLblSystemLanguage, 0, 0);
      this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(70, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanel5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
      this.uiGridPanel5.Name = "uiGridPanel5";
      this.uiGridPanel5.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanel5.TabIndex = 3;
      // 
      // pComboLanguage
      // 
      this.pComboLanguage.ArrowElement.TriangleColor = System.Drawing.Color.FromArgb(48, 105, 161);
      this.pComboLanguage.BackColor = System.Drawing.Color.White;
      this.pComboLanguage.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
      this.pComboLanguage.BorderThickness = 2;
      this.pComboLanguage.DropDownHeight = 300;
      this.pComboLanguage.DropDownWidth = 300;
      this.pComboLanguage.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
      this.pComboLanguage.ForeColor = System.Drawing.Color.FromArgb(33, 60, 89);
      this.pComboLanguage.IsFocusable = false;
      this.pComboLanguage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
      this.pComboLanguage.Name = "pComboLanguage";
      this.pComboLanguage.RoundedCornerRadius = 5;
      // 
      // pLblSystemLanguage
      // 
      this.pLblSystemLanguage.AutoSize = false;
      this.pLblSystemLanguage.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
      this.pLblSystemLanguage.ForeColor = System.Drawing.Color.LightSteelBlue;
      this.pLblSystemLanguage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 263, 51);
      this.pLblSystemLanguage.Name = "pLblSystemLanguage";
      this.pLblSystemLanguage.TabIndex = 1;
      this.pLblSystemLanguage.Text = "pLblSystemLanguage";
      this.pLblSystemLanguage.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      this.pLblSystemLanguage.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
      // 
      // UIRegionalLanguagePanel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
      this.Children.Add(this.uiGridPanel1);
      this.Size = new System.Drawing.Size(640, 358);
      this.ResumeLayout();

    }    

    #endregion

    private UIGridPanel uiGridPanel4;
    private UILabel pLblTitle;
    private UIGridPanel uiGridPanel5;
    private UIComboBox pComboLanguage;
    private UILabel pLblSystemLanguage;
  }
}
