/*
 * Shows localized message, error and Yes/No dialogs through MessageBoxEx.
 */
using System;
using Renvaren.Controls.MessageBox;
using Renvaren.Controls.SmoothListbox;

namespace Start
{
  internal static class Message
  {
    public static void ShowMessage(string message)
    {
      MessageBoxEx.Show(message);
    }

    public static void ShowError(Exception ex)
    {
      MessageBoxEx.Show(ex.Message);
    }

    /// <summary>
    /// Returns the ShowYesCancel result, with the buttons labelled by the localized Yes and No
    /// strings.
    /// </summary>
    public static bool ShowYesNo(string text)
    {
      return MessageBoxEx.ShowYesCancel(text, true, new string[] { StartResourceManager.Instance.GetString("Yes"), StartResourceManager.Instance.GetString("No") });
    }
  }
}
