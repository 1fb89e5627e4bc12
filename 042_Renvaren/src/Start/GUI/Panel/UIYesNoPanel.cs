/*
 * Wraps the designer panel in a localized Yes/No question. The constructor loads the texts and
 * preselects No. GetChoice reports whether Yes is checked.
 */
using System.Windows.Forms;
using Renvaren.Controls.SmoothListbox;

namespace Start.GUI.Panel
{
  public partial class UIYesNoPanel : Renvaren.UIElements.UIUserPanel
  {
    public UIYesNoPanel()
    {
      InitializeComponent();
      pLblTitle.Text = StartResourceManager.Instance.GetString("YesNoTitle");
      uiRadioNO.Text = StartResourceManager.Instance.GetString("No");
      uiRadioYES.Text = StartResourceManager.Instance.GetString("Yes");
      uiRadioNO.Checked = true;
    }

    public bool GetChoice()
    {
      return uiRadioYES.Checked;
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

    public string ChoiceText
    {
      get
      {
        return pLblText.Text;
      }
      // Each new question resets the answer to No, so a previous Yes never carries over.
      set
      {
        pLblText.Text = value;
        uiRadioNO.Checked = true;
      }
    }

    public string DetailText
    {
      get
      {
        return pLblDetailText.Text;
      }
      set
      {
        pLblDetailText.Text = value;
      }
    }
  }
}
