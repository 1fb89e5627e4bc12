/*
 * Shows one record as a list row, with its code on the top line and its description below, and
 * beeps on each press. Setting DataContext pushes the record's text into the labels, switching to
 * the control's thread first when needed.
 */
using System.Windows.Forms;

using Renvaren.UIElements;
using Renvaren.Drawing;

using AdvUIControls.Media;
using Catalogue.CodeDescImg;
using Catalogue;

namespace Catalogue.CodeDescImg
{
  public partial class CodeDescImgListTemplate : UIUserPanel
  {
    public CodeDescImgListTemplate()
    {
      InitializeComponent();
    }

    protected override void OnMouseDown(UIMouseEventArgs e)
    {
      Beeper.Instance.Play();
      base.OnMouseDown(e);
    }

    /// <summary>
    /// The grid panel covers the whole template, so its mouse events are forwarded to make a press
    /// anywhere trigger the beep and the base handling.
    /// </summary>
    private void uiGridPanelBack_MouseDown(object sender, UIMouseEventArgs e) { OnMouseDown(e); }
    private void uiGridPanelBack_MouseUp(object sender, UIMouseEventArgs e) { OnMouseUp(e); }

    public override object DataContext
    {
      get { return base.DataContext; }
      set
      {
        base.DataContext = value;
        this.setData(this, (CodeDescImg)value);
      }
    }

    private delegate void setDataDelegate(object sender, CodeDescImg item);
    private void setData(object sender, CodeDescImg item)
    {
      if(InvokeRequired)
      {
        // Re-enters setData on the control's thread, since the labels may only be changed there.
        Invoke(new setDataDelegate(setData), new object[]{sender, item});
        return;
      }

        
      uiLabelCode.Text = item.Code;
      uiLabelDescription.Text = item.Description;
    }
  }
}
