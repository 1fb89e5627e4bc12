using System;
using System.Drawing;

#if DORTETOR
namespace DorteTor.AdvUIControls.Drawing
#else
namespace AdvUIControls.Drawing
#endif
{
  /// <summary>
  /// Controls colors - using library colorsets.
  /// </summary>
  public static class ColorSet
  {
    /// <summary>
    /// Exstending library enum of themes Light and Dark.
    /// </summary>
    public enum ThemeShade
    {
      /// <summary>
      /// Light theme
      /// </summary>
      Light,
      /// <summary>
      /// Dark theme
      /// </summary>
      Dark
    }

    #region LIBDefaults
    /// <summary>
    /// Material Light theme -default New background color: rgb(222, 222, 222).
    /// </summary>
    public static readonly Color MaterialLightBase = Color.FromArgb(222, 222, 222);
    /// <summary>
    /// Material Light theme - foreground color: rgb(22, 22, 22).
    /// </summary>
    public static readonly Color MaterialLightFore = Color.FromArgb(22, 22, 22);
    /// <summary>
    /// Material Light theme - secondary textual color: rgb(70, 70, 70).
    /// </summary>
    public static readonly Color MaterialLightDetails = Color.FromArgb(70, 70, 70);
    /// <summary>
    /// Material Light theme - disabled color: rgb(150, 150, 150).
    /// </summary>
    public static readonly Color MaterialLightDisabled = Color.FromArgb(150, 150, 150);
    /// <summary>
    /// Material Light theme - card background color: rgb(210, 210, 210).
    /// </summary>
    public static readonly Color MaterialLightCard = Color.FromArgb(210, 210, 210);
    /// <summary>
    /// Material Light theme - card background selected color: rgb(190, 190, 190).
    /// </summary>
    public static readonly Color MaterialLightCardSelected = Color.FromArgb(190, 190, 190);
    /// <summary>
    /// Material Light theme - border color: rgb(190, 190, 190).
    /// </summary>
    public static readonly Color MaterialLightBorder = Color.FromArgb(190, 190, 190);


    /// <summary>
    /// Material Dark theme - base color: rgb(12, 12, 12).
    /// </summary>
    public static readonly Color MaterialDarkBase = Color.FromArgb(12, 12, 12);
    /// <summary>
    /// Material Dark theme - foreground color: rgb(222, 222, 222).
    /// </summary>
    public static readonly Color MaterialDarkFore = Color.FromArgb(222, 222, 222);
    /// <summary>
    /// Material Dark theme - secondary textual color: rgb(150, 150, 150).
    /// </summary>
    public static readonly Color MaterialDarkDetails = Color.FromArgb(150, 150, 150);
    /// <summary>
    /// Material Dark theme - disabled color: rgb(65, 65, 65).
    /// </summary>
    public static readonly Color MaterialDarkDisabled = Color.FromArgb(65, 65, 65);
    /// <summary>
    /// Material Dark theme - card background color: rgb(32, 32, 32).
    /// </summary>
    public static readonly Color MaterialDarkCard = Color.FromArgb(32, 32, 32);
    /// <summary>
    /// Material Dark theme - card background selected color: rgb(42, 42, 42).
    /// </summary>
    public static readonly Color MaterialDarkCardSelected = Color.FromArgb(42, 42, 42);
    /// <summary>
    /// Material Dark theme - border color: rgb(43, 43, 43).
    /// </summary>
    public static readonly Color MaterialDarkBorder = Color.FromArgb(43, 43, 43);

    /// <summary>
    /// Material Dark theme - primary color: rgb(48,63,159) = #303F9F.
    /// </summary>
    public static readonly Color MaterialPrimary = Utility.ParseColor("#303F9F");

    /// <summary>
    /// Material Dark theme - primary color light: rgb(121, 134, 203) = #7986CB.
    /// </summary>
    public static readonly Color MaterialPrimaryLight = Utility.ParseColor("#7986CB");

    /// <summary>
    /// Material Dark theme - primary color dark: rgb(26, 35, 126) = #1A237E.
    /// </summary>
    public static readonly Color MaterialPrimaryDark = Utility.ParseColor("#1A237E");

    /// <summary>
    /// Material Dark theme - accent color: rgb(29, 233, 182) = #1DE9B6.
    /// </summary>
    public static readonly Color MaterialAccent = Utility.ParseColor("#1DE9B6");

    /// <summary>
    /// Material Dark theme - accent color light: rgb(100, 255, 218) = #64FFDA.
    /// </summary>
    public static readonly Color MaterialAccentLight = Utility.ParseColor("#64FFDA");

    /// <summary>
    /// Material Dark theme - accent color dark: rgb(23, 202, 158) = #17CA9E.
    /// </summary>
    public static readonly Color MaterialAccentDark = Utility.ParseColor("#17CA9E");


    #endregion
    #region LIBVariables
    /// <summary>
    /// This holds the name of the active color set. It is read from the Current attribute of
    /// ColorSet.xml and used as the file name stem "&lt;name&gt;.xml".
    /// </summary>
    private static string pCurrent;
    /// <summary>
    /// Folder holding the custom color sets.
    /// </summary>
    internal static string CustomColorSetFolder;

    /// <summary>
    /// These start out as the light defaults, so the getters return usable colors even before any
    /// Load call.
    /// </summary>
    private static ThemeShade pTheme = ThemeShade.Light;
    private static Color        pThemePrimaryColor = MaterialPrimary;
    private static Color        pThemePrimaryLightColor = MaterialPrimaryLight;
    private static Color        pThemePrimaryDarkColor = MaterialPrimaryDark;
    private static Color        pThemeAccentColor = MaterialAccent;
    private static Color        pThemeAccentLightColor = MaterialAccentLight;
    private static Color        pThemeAccentDarkColor = MaterialAccentDark;

    private static Color        pThemeBackColor = MaterialLightBase;
    private static Color        pThemeDetailsColor = MaterialLightDetails;
    private static Color        pThemeTextColor = MaterialLightFore;
    private static Color        pThemeDisabledColor = MaterialLightDisabled;
    private static Color        pThemeCardColor = MaterialLightCard;
    private static Color        pThemeCardSelectedColor = MaterialLightCardSelected;
    private static Color        pThemeBorderColor = MaterialLightBorder;
    #endregion
    /// <summary>
    /// Used for application controls and bitmaps correct setting.
    /// </summary>
    /// <param name="theme">Selected theme - Light or Dark</param>
    public static void SetControlsBitmaps(ThemeShade theme)
    {
      // If any mapping throws, manager becomes null and the previously installed image manager is
      // kept. Images are then never partly remapped.
      Renvaren.ImageManager.ImageManager manager;
      try
      {
        // The subfolder is chosen by shade, and every mapped file is expected in that subfolder.
        var type = theme == ThemeShade.Dark ? "\\ControlsDark" : "\\ControlsLight";
        manager = new Renvaren.ImageManager.ImageManager();
        // Each image is registered for the current DPI only, always from the 96x96 file.
        manager.AddImageFileMapping("Controls.Delete", Renvaren.Drawing.GraphicsEx.CurrentDpi, Path.EnvironmentInfo.Instance.ColorSetFolder + type + @"\Controls.Delete.96x96.png");
        manager.AddImageFileMapping("Controls.RollerGlass", Renvaren.Drawing.GraphicsEx.CurrentDpi, Path.EnvironmentInfo.Instance.ColorSetFolder + type + @"\Controls.RollerGlass.96x96.png");
        manager.AddImageFileMapping("Controls.CheckBoxDisabled", Renvaren.Drawing.GraphicsEx.CurrentDpi, Path.EnvironmentInfo.Instance.ColorSetFolder + type + @"\Controls.CheckBoxDisabled.96x96.png");
        manager.AddImageFileMapping("Controls.CheckBoxIndeterminated", Renvaren.Drawing.GraphicsEx.CurrentDpi, Path.EnvironmentInfo.Instance.ColorSetFolder + type + @"\Controls.CheckBoxIndeterminated.96x96.png");
        manager.AddImageFileMapping("Controls.CheckBoxOn", Renvaren.Drawing.GraphicsEx.CurrentDpi, Path.EnvironmentInfo.Instance.ColorSetFolder + type + @"\Controls.CheckBoxOn.96x96.png");
        manager.AddImageFileMapping("Controls.CheckBoxOff", Renvaren.Drawing.GraphicsEx.CurrentDpi, Path.EnvironmentInfo.Instance.ColorSetFolder + type + @"\Controls.CheckBoxOff.96x96.png");
        manager.AddImageFileMapping("Controls.RadioBoxDisabled", Renvaren.Drawing.GraphicsEx.CurrentDpi, Path.EnvironmentInfo.Instance.ColorSetFolder + type + @"\Controls.RadioBoxDisabled.96x96.png");
        manager.AddImageFileMapping("Controls.RadioBoxOn", Renvaren.Drawing.GraphicsEx.CurrentDpi, Path.EnvironmentInfo.Instance.ColorSetFolder + type + @"\Controls.RadioBoxOn.96x96.png");
        manager.AddImageFileMapping("Controls.RadioBoxOff", Renvaren.Drawing.GraphicsEx.CurrentDpi, Path.EnvironmentInfo.Instance.ColorSetFolder + type + @"\Controls.RadioBoxOff.96x96.png");
        manager.AddImageFileMapping("Controls.SwitchOff", Renvaren.Drawing.GraphicsEx.CurrentDpi, Path.EnvironmentInfo.Instance.ColorSetFolder + type + @"\Controls.SwitchOff.96x96.png");
        manager.AddImageFileMapping("Controls.SwitchOn", Renvaren.Drawing.GraphicsEx.CurrentDpi, Path.EnvironmentInfo.Instance.ColorSetFolder + type + @"\Controls.SwitchOn.96x96.png");

      }
      catch (Exception)
      {
       manager = null;
      }

      if (manager != null)
      {
        // The new manager is installed only after all eleven mappings have succeeded.
        Renvaren.UIElements.Resources.ElementImageManager.ImageManager = manager;
      }

      // A fresh UITheme is assigned on every call, even when the image mapping failed.
      Renvaren.UIElements.Themes.UIThemeManager.CurrentTheme = new Renvaren.UIElements.Themes.UITheme();
    }


    /// <summary>
    /// Occurs when user changes color set.
    /// </summary>
    public static event EventHandler CurrentColorSetChanged;
    /// <summary>
    /// On Current color set changed event.
    /// </summary>
    private static void OnCurrentChanged()
    {
      // Bitmaps are remapped before subscribers are notified, so handlers already see images
      // matching the new shade.
      SetControlsBitmaps(Theme);

      // Subscribers receive a null sender and null arguments.
      if (CurrentColorSetChanged != null)
        CurrentColorSetChanged(null, null);
    }
    /// <summary>
    /// Set current color set.
    /// </summary>
    internal static string Current
    {
      get { return pCurrent; }
      set
      {
        // Assigning the same name again returns early, without rewriting the file and without
        // raising the change event.
        if (pCurrent == value)
          return;
        try
        {
          System.Xml.XmlDocument document = new System.Xml.XmlDocument();
          document.XmlResolver = null;
          // The new name is written to ColorSet.xml before pCurrent changes. If the load or the
          // save throws, pCurrent keeps its old value.
          document.Load(Path.EnvironmentInfo.Instance.ColorSetFolder + @"\Configuration\ColorSet.xml");
          document.DocumentElement.Attributes["Current"].Value = value;
          document.Save(Path.EnvironmentInfo.Instance.ColorSetFolder + @"\Configuration\ColorSet.xml");
          pCurrent = value;
          // The colors are read from the base color set folder here, even when Load used the
          // custom folder.
          load(Path.EnvironmentInfo.Instance.ColorSetFolder + @"\" + pCurrent + ".xml");
        }
        finally
        {
          // The change event fires even when the file update throws. The exception still
          // propagates to the caller after the event.
          OnCurrentChanged();
        }
      }
    }

    /// <summary>
    /// Load current color set.
    /// </summary>
    public static bool Load()
    {
      // A null folder skips copying, so only the base folder is used.
      return Load(null);
    }

    /// <summary>
    /// Load current color set scustom folder.
    /// </summary>
    /// <param name="customColorsSetFolder">Folder for storing colorset</param>
    /// <returns></returns>
    public static bool Load(string customColorsSetFolder)
    {
      if (!string.IsNullOrEmpty(customColorsSetFolder))
      {
        // Every file in the base folder is copied into the custom folder, overwriting existing
        // files.
        if (!System.IO.Directory.Exists(customColorsSetFolder))
        {
          System.IO.Directory.CreateDirectory(customColorsSetFolder);
        }
        foreach (string file in System.IO.Directory.GetFiles(Path.EnvironmentInfo.Instance.ColorSetFolder))
        {
          // The name keeps its leading separator (\ or, under Mono, /), so it is appended to the folder without adding a
          // separator. For example, "...\\Blue.xml" gives customFolder + "\\Blue.xml".
          var name = file.Substring(file.LastIndexOfAny(new[] { '\\', '/' }));
          System.IO.File.Copy(file, customColorsSetFolder + name, true);
        }
        // The path used later comes from the environment settings, not from the parameter, so the
        // two are expected to name the same folder.
        CustomColorSetFolder = Path.EnvironmentInfo.Instance.CustomColorsSetFolder;
      }

      // When ColorSet.xml is missing, nothing is loaded and the current colors stay. The change
      // event is still raised.
      if (System.IO.File.Exists(Path.EnvironmentInfo.Instance.ColorSetFolder + @"\Configuration\ColorSet.xml"))
      {
        System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
        settings.IgnoreComments = true;
        settings.IgnoreWhitespace = true;

        using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(Path.EnvironmentInfo.Instance.ColorSetFolder + @"\Configuration\ColorSet.xml", settings))
        {
          reader.MoveToContent();

          // Current is null if the attribute is absent. The load then looks for ".xml" and returns
          // without changing colors because that file does not exist.
          pCurrent = reader.GetAttribute("Current");
        }
        // Once a custom folder has been set, later Load calls read from it even when they pass no
        // folder.
        if (!string.IsNullOrEmpty(CustomColorSetFolder))
        {
          load(Path.EnvironmentInfo.Instance.CustomColorsSetFolder + @"\" + pCurrent + ".xml");
        }
        else
        {
          load(Path.EnvironmentInfo.Instance.ColorSetFolder + @"\" + pCurrent + ".xml");
        }
      }

      OnCurrentChanged();

      // This always returns true. Failures either throw or leave the colors unchanged.
      return true;
    }
    /// <summary>
    /// Load xml file with colors.
    /// </summary>
    /// <param name="fileName">Path to colorset file.</param>
    private static void load(string fileName)
    {
      // A missing file leaves every color and the shade unchanged, without an error.
      if (!System.IO.File.Exists(fileName))
        return;

      System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
      settings.IgnoreComments = true;
      settings.IgnoreWhitespace = true;

      settings.CloseInput = true;

      using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StreamReader(fileName), settings))
      {
        reader.MoveToContent();
        // A file without a Theme element also leaves everything unchanged.
        if (!reader.ReadToDescendant("Theme"))
          return;

        var prevTheme = pTheme;
        if (reader.GetAttribute("Shade") != null)
        {
          // Any Shade value other than exactly "Light" selects Dark. An absent Shade keeps the
          // previous shade.
          pTheme = reader.GetAttribute("Shade") == "Light" ? ThemeShade.Light : ThemeShade.Dark;
          // Cached forms are cleared only when the shade actually flips.
          if (pTheme != prevTheme)
            FormManager.Instance.ClearCache();
        }

        // The base, text and card colors always come from the built-in set for the shade and
        // cannot be set in the file.
        if (pTheme == ThemeShade.Light)
        {
          pThemeBackColor = MaterialLightBase;
          pThemeDetailsColor = MaterialLightDetails;
          pThemeTextColor = MaterialLightFore;
          pThemeDisabledColor = MaterialLightDisabled;
          pThemeCardColor = MaterialLightCard;
          pThemeCardSelectedColor = MaterialLightCardSelected;
          pThemeBorderColor = MaterialLightBorder;
        }
        else
        {
          pThemeBackColor = MaterialDarkBase;
          pThemeDetailsColor = MaterialDarkDetails;
          pThemeTextColor = MaterialDarkFore;
          pThemeDisabledColor = MaterialDarkDisabled;
          pThemeCardColor = MaterialDarkCard;
          pThemeCardSelectedColor = MaterialDarkCardSelected;
          pThemeBorderColor = MaterialDarkBorder;
        }

        // An absent Primary keeps the previous primary color rather than the default.
        if (reader.GetAttribute("Primary") != null)
          pThemePrimaryColor = getColor(reader, "Primary");
        if (reader.GetAttribute("PrimaryLight") != null)
          pThemePrimaryLightColor = getColor(reader, "PrimaryLight");
        else
          pThemePrimaryLightColor = Utility.ChangeColorBrightness(pThemePrimaryColor, 0.3f);
        if (reader.GetAttribute("PrimaryDark") != null)
          pThemePrimaryDarkColor = getColor(reader, "PrimaryDark");
        else
          pThemePrimaryDarkColor = Utility.ChangeColorBrightness(pThemePrimaryColor, -0.3f);

        if (reader.GetAttribute("Accent") != null)
          pThemeAccentColor = getColor(reader, "Accent");
        if (reader.GetAttribute("AccentLight") != null)
          pThemeAccentLightColor = getColor(reader, "AccentLight");
        else
          pThemeAccentLightColor = Utility.ChangeColorBrightness(pThemeAccentColor, 0.3f);
        if (reader.GetAttribute("AccentDark") != null)
          pThemeAccentDarkColor = getColor(reader, "AccentDark");
        else
          pThemeAccentDarkColor = Utility.ChangeColorBrightness(pThemeAccentColor, -0.3f);
      }
    }

    /// <summary>
    /// Get colors from configuration file by attribute name    
    /// </summary>
    /// <param name="reader">Xml colorset file.</param>
    /// <param name="attributeName">Name of value in file.</param>
    /// <returns></returns>
    private static Color getColor(System.Xml.XmlReader reader, string attributeName)
    {
      // The attribute text must be in a format Utility.ParseColor accepts.
      return Utility.ParseColor(reader.GetAttribute(attributeName));
    }


    /// <summary>
    /// Light theme used in Metrology - for smooth visibility.
    /// </summary>
    public static ThemeShade ThemeMetrology
    {
      // This is always Light, whatever shade is loaded.
      get { return ThemeShade.Light; }
    }
    /// <summary>
    /// Current theme - Light or Dark.
    /// </summary>
    public static ThemeShade Theme
    {
      get { return pTheme; }
    }
    /// <summary>
    /// Theme primary necessary for themed control.
    /// </summary>
    public static Color ThemePrimaryColor
    {
      get { return pThemePrimaryColor; }
    }
    /// <summary>
    /// Theme primary color light necessary for themed control.
    /// </summary>
    public static Color ThemePrimaryLightColor
    {
      get { return pThemePrimaryLightColor; }
    }
    /// <summary>
    /// Theme primary color dark necessary for themed control.
    /// </summary>
    public static Color ThemePrimaryDarkColor
    {
      get { return pThemePrimaryDarkColor; }
    }
    /// <summary>
    /// Theme complementary necessary for themed control.
    /// </summary>
    public static Color ThemeAccentColor
    {
      get { return pThemeAccentColor; }
    }
    /// <summary>
    /// Theme complementary color light necessary for themed control.
    /// </summary>
    public static Color ThemeAccentLightColor
    {
      get { return pThemeAccentLightColor; }
    }
    /// <summary>
    /// Theme complementary color dark necessary for themed control.
    /// </summary>
    public static Color ThemeAccentDarkColor
    {
      get { return pThemeAccentDarkColor; }
    }
    /// <summary>
    /// Theme background necessary for forms.
    /// </summary>
    public static Color ThemeBackColor
    {
      get { return pThemeBackColor; }
    }
    /// <summary>
    /// Theme details necessary for form secondary text color or estimated wine.
    /// </summary>
    public static Color ThemeDetailsColor
    {
      get { return pThemeDetailsColor; }
    }
    /// <summary>
    /// Theme primary text color necessary for forms.
    /// </summary>
    public static Color ThemeTextColor
    {
      get { return pThemeTextColor; }
    }
    /// <summary>
    /// Theme disabled color necessary for disabled themed control.
    /// </summary>
    public static Color ThemeDisabledColor
    {
      get { return pThemeDisabledColor; }
    }
    /// <summary>
    /// Theme card color necessary for themed control.
    /// <para>Usually controls are layered on top of cards.</para>
    /// </summary>
    public static Color ThemeCardColor
    {
      get { return pThemeCardColor; }
    }
    /// <summary>
    /// Theme card color necessary for themed control.
    /// <para>Highlights top-most card.</para>
    /// </summary>
    public static Color ThemeCardSelectedColor
    {
      get { return pThemeCardSelectedColor; }
    }
    /// <summary>
    /// Theme border necessary for controls.
    /// </summary>
    public static Color ThemeBorderColor
    {
      get { return pThemeBorderColor; }
    }

    /// <summary>
    /// Use to get ideal text color - beautifully readable.       
    /// </summary>
    /// <param name="bg">Background color.</param>
    /// <returns></returns>
    public static Color IdealTextColor(Color bg)
    {
      // The value is weighted luminance, 0 to 255. For white, 255 − 255 = 0 < 110, so the dark
      // text MaterialLightFore (22,22,22) is chosen. For black, 255 ≥ 110, so the light text
      // MaterialDarkFore is chosen.
      var nThreshold = 110;
      int bgDelta = System.Convert.ToInt32((bg.R * 0.299) + (bg.G * 0.587) + (bg.B * 0.114));

      return (255 - bgDelta < nThreshold) ? MaterialLightFore : MaterialDarkFore;
    }
    /// <summary>
    /// Use to get ideal text color - beautifully readable.       
    /// </summary>
    /// <param name="bg">Background color.</param>
    /// <param name="nThreshold">Modify threshold - default 110 - highest 765, lowest 0.</param>
    /// <returns></returns>
    public static Color IdealTextColor(Color bg, int nThreshold)
    {
      // 255 − bgDelta always lies between 0 and 255. A threshold above 255 therefore always gives
      // dark text, and a threshold of 0 or less always gives light text. For gray 145, 110 < 110
      // is false, so the result is light text.
      int bgDelta = System.Convert.ToInt32((bg.R * 0.299) + (bg.G * 0.587) + (bg.B * 0.114));

      return (255 - bgDelta < nThreshold) ? MaterialLightFore : MaterialDarkFore;
    }
    }

  /// <summary>
  /// Use to set default AdvUIControls ColorSet
  /// </summary>
  public class DefaultColorSet
  {
    /// <summary>
    /// Current theme - Light or Dark.
    /// </summary>
    public static ColorSet.ThemeShade Theme
    {
      get
      {
        // Nothing assigns these fields after initialization. This class always reports the
        // built-in light set, independent of anything ColorSet loads.
        return pTheme;
      }
    }
    /// <summary>
    /// Theme primary necessary for themed control.
    /// </summary>
    public static Color ThemePrimaryColor
    {
      get { return pThemePrimaryColor; }
    }
    /// <summary>
    /// Theme primary color light necessary for themed control.
    /// </summary>
    public static Color ThemePrimaryLightColor
    {
      get { return pThemePrimaryLightColor; }
    }
    /// <summary>
    /// Theme primary color dark necessary for themed control.
    /// </summary>
    public static Color ThemePrimaryDarkColor
    {
      get { return pThemePrimaryDarkColor; }
    }
    /// <summary>
    /// Theme complementary necessary for themed control.
    /// </summary>
    public static Color ThemeAccentColor
    {
      get { return pThemeAccentColor; }
    }
    /// <summary>
    /// Theme complementary color light necessary for themed control.
    /// </summary>
    public static Color ThemeAccentLightColor
    {
      get { return pThemeAccentLightColor; }
    }
    /// <summary>
    /// Theme complementary color dark necessary for themed control.
    /// </summary>
    public static Color ThemeAccentDarkColor
    {
      get { return pThemeAccentDarkColor; }
    }
    /// <summary>
    /// Theme background necessary for forms.
    /// </summary>
    public static Color ThemeBackColor
    {
      get { return pThemeBackColor; }
    }
    /// <summary>
    /// Theme details necessary for form secondary text color or estimated wine.
    /// </summary>
    public static Color ThemeDetailsColor
    {
      get { return pThemeDetailsColor; }
    }
    /// <summary>
    /// Theme primary text color necessary for forms.
    /// </summary>
    public static Color ThemeTextColor
    {
      get { return pThemeTextColor; }
    }
    /// <summary>
    /// Theme disabled color necessary for disabled themed control.
    /// </summary>
    public static Color ThemeDisabledColor
    {
      get { return pThemeDisabledColor; }
    }
    /// <summary>
    /// Theme card color necessary for themed control.
    /// <para>Usually controls are layered on top of cards.</para>
    /// </summary>
    public static Color ThemeCardColor
    {
      get { return pThemeCardColor; }
    }
    /// <summary>
    /// Theme card color necessary for themed control.
    /// <para>Highlights top-most card.</para>
    /// </summary>
    public static Color ThemeCardSelectedColor
    {
      get { return pThemeCardSelectedColor; }
    }
    /// <summary>
    /// Theme border necessary for controls.
    /// </summary>
    public static Color ThemeBorderColor
    {
      get { return pThemeBorderColor; }
    }


    #region Color

    /// <summary>
    /// These are separate copies of the light defaults and are not linked to ColorSet's fields.
    /// </summary>
    private static ColorSet.ThemeShade pTheme = ColorSet.ThemeShade.Light;
    private static Color pThemePrimaryColor = ColorSet.MaterialPrimary;
    private static Color pThemePrimaryLightColor = ColorSet.MaterialPrimaryLight;
    private static Color pThemePrimaryDarkColor = ColorSet.MaterialPrimaryDark;
    private static Color pThemeAccentColor = ColorSet.MaterialAccent;
    private static Color pThemeAccentLightColor = ColorSet.MaterialAccentLight;
    private static Color pThemeAccentDarkColor = ColorSet.MaterialAccentDark;

    private static Color pThemeBackColor = ColorSet.MaterialLightBase;
    private static Color pThemeDetailsColor = ColorSet.MaterialLightDetails;
    private static Color pThemeTextColor = ColorSet.MaterialLightFore;
    private static Color pThemeDisabledColor = ColorSet.MaterialLightDisabled;
    private static Color pThemeCardColor = ColorSet.MaterialLightCard;
    private static Color pThemeCardSelectedColor = ColorSet.MaterialLightCardSelected;
    private static Color pThemeBorderColor = ColorSet.MaterialLightBorder;
    #endregion
  }
}
