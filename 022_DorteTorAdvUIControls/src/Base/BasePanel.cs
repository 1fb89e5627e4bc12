/*
 * Gives message-box panels a default font, border, corner radius and padding, and colors their
 * background and border from either the current ColorSet or DefaultColorSet, depending on
 * AutoColors. The constructor subscribes to ColorSet.CurrentColorSetChanged, and Dispose removes
 * that handler. On a change the panel recolors only when AutoColors is on, switching to the UI
 * thread first. Derived panels report a choice through SetDialogResult, which raises
 * DialogResultSetted. Localized button labels come from a static table built on first use.
 */
using DorteTor.AdvUIControls.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorteTor.AdvUIControls.Resources;
using Renvaren.Drawing;
using Renvaren.UIElements;

namespace DorteTor.AdvUIControls.Base
{
#region Library
/// <summary>
/// BasePanel is base class for all messasgebox containing panel
/// </summary>
public class BasePanel : UIUserPanel, IColorSet
{
  #region Private Data
  /// <summary>
  /// Starts false, so a new panel takes DefaultColorSet colors until AutoColors is set true.
  /// </summary>
  private bool pAutoColors;
  internal delegate void DialogResultHandler(object sender, DialogResult result);
  internal event DialogResultHandler DialogResultSetted;
  #endregion
      
  #region Constructor
  /// <summary>
  /// Crerate base panel for adding buttons and controls with some default font and sizes
  /// </summary>
  public BasePanel()
  {
    init();
    initColors();
    // The handler is removed in Dispose; without that the event would keep calling into a disposed
    // panel.
    ColorSet.CurrentColorSetChanged += currentColorSetChanged;
  }
  #endregion

  #region Public Members
  /// <summary>
  /// Define if the automatic mapping of colors is going to be used
  /// </summary>
  public virtual bool AutoColors 
  { 
    get { return pAutoColors;} 
    set 
    {
      pAutoColors = value;
      // Recoloring at once makes a toggle take effect without waiting for the next theme change.
      initColors();
    }
  }
  #endregion

  #region Private Methods
  private void init()
  {
    Font = new Font("Roboto Medium", 14F);
    BorderThickness = 2;
    RoundedCornerRadius = 5;
    Padding = new Thickness(1); 
  }

  private void initColors()
  {
    if (pAutoColors)
    {
      BackColor = ColorSet.ThemeBackColor;
      // In a dark theme the border takes the background color, so it blends in; otherwise it uses
      // the card color.
      BorderColor = ColorSet.Theme == ColorSet.ThemeShade.Dark ? ColorSet.ThemeBackColor : ColorSet.ThemeCardColor;
    }
    else
    {
      BackColor = DefaultColorSet.ThemeBackColor;
      BorderColor = DefaultColorSet.Theme == ColorSet.ThemeShade.Dark ? DefaultColorSet.ThemeBackColor : DefaultColorSet.ThemeCardColor;
    }
  }
  #endregion
      
  #region Protected Members
  protected override Size DefaultSize
  {
    get
    {
      return new Size(500, 200);
    }
  }

  protected override void Dispose(bool disposing)
  {
    ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
    base.Dispose(disposing);
  }

  /// <summary>
  /// Event handler for current ColorSet
  /// </summary>
  /// <param name="sender">Sender</param>
  /// <param name="e">Args</param>
  void currentColorSetChanged(object sender, EventArgs e)
  {
    if (!pAutoColors)
      return;

    // Invoke re-enters this handler on the UI thread, where InvokeRequired is false and initColors
    // runs.
    if (InvokeRequired)
    {
      Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
      return;
    }
    initColors();
  }

  protected void SetDialogResult(DialogResult result )
  {
    // With no subscriber the result is dropped.
    if (DialogResultSetted != null)
    {
      DialogResultSetted(this, result );
    }
  }
  #endregion
      
  #region Default button labels
  private static Dictionary<DialogResult, string> m_defaultButtonLabels;
  protected static Dictionary<DialogResult, string> DefaultButtonLabels
  {
    get 
    {
      // The table is built once and shared by every panel.
      if (m_defaultButtonLabels != null)
        return m_defaultButtonLabels;

      m_defaultButtonLabels = new Dictionary<DialogResult, string>();
      m_defaultButtonLabels[DialogResult.OK] = Resource.OK;
      m_defaultButtonLabels[DialogResult.Yes] = Resource.Yes;
      m_defaultButtonLabels[DialogResult.No] = Resource.No;
      m_defaultButtonLabels[DialogResult.Cancel] = Resource.Cancel;
      m_defaultButtonLabels[DialogResult.Retry] = Resource.Retry;
      m_defaultButtonLabels[DialogResult.Ignore] = Resource.Ignore;
      m_defaultButtonLabels[DialogResult.Abort] = Resource.Abort;
      return m_defaultButtonLabels;
    }
  }
  public static string GetLocalizedResultText(DialogResult result)
  {
    // Throws KeyNotFoundException for any result outside the seven listed, such as
    // DialogResult.None.
    return DefaultButtonLabels[result];
  }
  #endregion Default button labels
}
#endregion
}
