/*
 * Connects a kiosk station to a remote kiosk service and turns server events into dialogs on the
 * WinForms UI. Login builds the TCP channel, an event receiver registered with this object, and
 * the service proxy. Logout tears them down so Login can run again. Every outgoing call goes
 * through Ping, which tries one reconnect when the proxy throws. Server events arrive as sink
 * callbacks and are marshalled to the UI thread, where they show a dialog and answer with
 * CompleteStep or Confirmed, or with Reset when the user cancels. The last constructed Client is
 * reachable through Instance.
 */
using System;
using System.IO;

using System.Data;
using System.Data.SqlServerCe;
using System.Xml.Serialization;

using BranoMex.SDK;
using BranoMex.SDK.Types;

using Unattended;

using SeltaTro;
using SeltaTro.Garvevo;
using SeltaTro.Template.Forms;

using zendalia.Panels;

namespace Unattended
{
  public class Client : IKioskEventSink, IROEventSink
  {
    #region global attributes

    /// <summary>
    /// Service proxy. It is null until Login and again after Logout, and Ping treats null as not
    /// connected.
    /// </summary>
    private IKioskService lKiosk = null;
    /// <summary>
    /// A non-null channel means Login has run. Login does nothing while it is set, and only Logout
    /// clears it.
    /// </summary>
    private IpSuperTcpClientChannel lClientChannel = null;
    private EventReceiver lReceiver = null;

    #endregion

    /// <summary>
    /// Parameterless delegate used to wrap lambdas for Control.Invoke, which needs a concrete
    /// delegate type.
    /// </summary>
    private delegate void MethodInvoker();

    public static Client Instance
    {
      get { return _Instance; }
    }
    private static Client _Instance = null;

    /// <summary>
    /// Each construction overwrites Instance, so the newest Client wins.
    /// </summary>
    public Client()
    {
      _Instance = this;
    }
    private bool _Connected = false;
    public bool Connected
    {
      get { return _Connected; }
      protected set { _Connected = value; }
    }
    private string _Host = "";
    public string Host
    {
      get { return _Host; }
      set { this._Host = value; }
    }
    private int _Port = 0;
    public int Port
    {
      get { return _Port; }
      set { this._Port = value; }
    }
    private string _Station = "";
    public string Station
    {
      get { return _Station; }
      set { this._Station = value; }
    }
    /// <summary>
    /// Host, Port and Station must be set first, because they are read only here. Connected takes
    /// the result of the server Login for Station. A refused login therefore still leaves the
    /// channel set, and another Login call will not retry until Logout runs.
    /// </summary>
    public void Login()
    {
      if (lClientChannel == null)
      {
        System.Diagnostics.Trace.WriteLine("Log in to server");
        lClientChannel = new IpSuperTcpClientChannel();

        using (BinMessage msg = new BinMessage())
        {
          lClientChannel.Hostname = Host;
          lClientChannel.Port = Port;
          lClientChannel.RequestTimeout = 10000;

          lReceiver = new EventReceiver();
          lReceiver.Message = msg;
          lReceiver.Channel = lClientChannel;
          // The receiver shares the message and channel with the proxy and forwards server events
          // to this object's sink methods.
          lReceiver.RegisterEventHandler(this);

          lKiosk = CoKioskService.Create(msg, lClientChannel);

          Connected = lKiosk.Login(Station);
        }
      }
      else System.Diagnostics.Trace.WriteLine("Already logged in");
    }
    /// <summary>
    /// The server logout is attempted only when connected, and a failure there is only traced. The
    /// finally block always deactivates the channel and clears state, so Login can build a fresh
    /// connection afterwards.
    /// </summary>
    public void Logout()
    {
      try
      {
        if ((lClientChannel != null) && Connected)
        {
          System.Diagnostics.Trace.WriteLine("Log out of server");
          lKiosk.LogOut();
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
      finally
      {
        if (lClientChannel != null)
        {
          System.Diagnostics.Trace.WriteLine("Close channel");
          lClientChannel.Active = false;
        }

        System.Diagnostics.Trace.WriteLine("Clean up");
        Connected = false;
        lClientChannel = null;
        lKiosk = null;
      }
    }
    /// <summary>
    /// Blocks the menu even when the server is unreachable. The reset request itself is sent only
    /// if Ping succeeds.
    /// </summary>
    public void Reset()
    {
      ucMain.Instance.BlockMenu();

      if (Ping()) lKiosk.Reset();
    }
    public string[] GetStationList()
    {
      if (Ping()) return lKiosk.GetStationList();

      // Null signals that the server could not be reached.
      return null;
    }
    /// <summary>
    /// Returns false without contacting the server when not logged in. A Ping that throws triggers
    /// one Logout/Login cycle and a second Ping. If that also throws, Connected is cleared and
    /// false is returned. A Ping that simply returns false is passed through without reconnecting.
    /// </summary>
    public bool Ping()
    {
      try
      {
        if (lKiosk != null) return lKiosk.Ping();
      }
      catch (Exception)
      {
        try
        {
          System.Diagnostics.Trace.WriteLine("Reset server connection");

          Logout();
          Login();

          return lKiosk.Ping();
        }
        catch
        {
          System.Diagnostics.Trace.WriteLine("Failed to reset server connection");

          Connected = false;
        }
      }

      return false;
    }
    /// <summary>
    /// Returns false and sends nothing when Ping fails; true means the entry was handed to the
    /// proxy.
    /// </summary>
    public bool CompleteStep(string Entry)
    {
      if (Ping())
      {
        System.Diagnostics.Trace.WriteLine(String.Format("Entry '{0}'", Entry));

        lKiosk.CompleteStep(Entry);

        return true;
      }

      return false;
    }
    public bool SendCard(int SiteCode, int AccessCode)
    {
      if (Ping())
      {
        lKiosk.CardScanned(SiteCode, AccessCode);

        return true;
      }

      return false;
    }
    /// <summary>
    /// Only writes the keys to the trace output; nothing is sent to the server.
    /// </summary>
    public void SendKeys(string Keys)
    {
      try
      {
        System.Diagnostics.Trace.WriteLine(String.Format("SendKeys('{0}')", Keys));
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
    }
    public void SaveSignature(byte[] Signature)
    {
      if (Ping())
      {
        // The signature bytes are wrapped in a Binary that is disposed after the call. Nothing is
        // sent when Ping fails.
        using (Binary data = new Binary(Signature)) lKiosk.SaveSignature(data);
      }
    }
    public void Confirmed()
    {
      if (Ping()) lKiosk.Confirmed();
    }
    #region
    public void OnStationReset()
    {
    }
    /// <summary>
    /// Callbacks can arrive on a non-UI thread. Invoke re-enters this same method on the UI thread
    /// and blocks the caller until it finishes. The other dialog handlers below use the same
    /// pattern, and on either path exceptions are only traced.
    /// </summary>
    public void OnMenu(MenuItem[] Items)
    {
      try
      {
        if (ucMain.Instance.InvokeRequired) ucMain.Instance.Invoke(new MethodInvoker(() => OnMenu(Items)));
        else
        {
          ucMain.Instance.ShowMenu(Items);
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
    }
    /// <summary>
    /// OK sends the edited text as the step entry. Any other dialog result blocks the menu and
    /// resets the station.
    /// </summary>
    public void OnStringPrompt(string Caption, string DefaultValue)
    {
      try
      {
        if (frmDialog.Instance.InvokeRequired) frmDialog.Instance.Invoke(new MethodInvoker(() => OnStringPrompt(Caption, DefaultValue)));
        else
        {
          string _Result = DefaultValue;

          if (SeltaTro.Template.Forms.frmDialog.Instance.GetStringValue(Caption, ref _Result) == System.Windows.Forms.DialogResult.OK)
          {
            System.Diagnostics.Trace.WriteLine(_Result);

            CompleteStep(_Result);
          }
          else
          {
            ucMain.Instance.BlockMenu();

            Reset();
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
    }
    public void OnNumberPrompt(string Caption, string DefaultValue)
    {
      try
      {
        if (frmDialog.Instance.InvokeRequired) frmDialog.Instance.Invoke(new MethodInvoker(() => OnNumberPrompt(Caption, DefaultValue)));
        else
        {
          double _Result = 0;

          // DefaultValue is parsed with the current culture. A value such as "abc" throws, and the
          // outer catch traces it, so no prompt is shown and nothing is sent.
          if (!String.IsNullOrEmpty(DefaultValue)) { _Result = Convert.ToDouble(DefaultValue); }

          if (SeltaTro.Template.Forms.frmDialog.Instance.GetNumericValue(Caption, ref _Result) == System.Windows.Forms.DialogResult.OK)
          {
            System.Diagnostics.Trace.WriteLine(_Result);

            // The number is sent as text in the current culture format, so 2.5 may go out as
            // "2,5".
            CompleteStep(_Result.ToString());
          }
          else
          {
            ucMain.Instance.BlockMenu();

            Reset();
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
    }
    public void OnGallery(string Caption, GalleryItem[] Items)
    {
      try
      {
        if (frmDialog.Instance.InvokeRequired) frmDialog.Instance.Invoke(new MethodInvoker(() => OnGallery(Caption, Items)));
        else
        {
          // The items are copied into a two-column table so the gallery can show Caption and
          // return Value for the chosen row.
          using (System.Data.DataTable dt = new System.Data.DataTable("Items"))
          {
            dt.Columns.Add("Caption", typeof(string));
            dt.Columns.Add("Value", typeof(string));

            foreach (GalleryItem _Line in Items)
            {
              dt.Rows.Add(new Object[]{ _Line.Caption, _Line.Value});
            }

            Object _Entry = SeltaTro.Template.Forms.frmDialog.Instance.ShowGallery(dt, Caption, "Caption", "Value");

            // A null selection counts as cancel and resets the station. Otherwise the selected
            // value is sent as text for the step entry.
            if (_Entry == null) Reset();
            else
            {
              CompleteStep(_Entry.ToString());
            }
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
    }
    public void OnMessageDialog(string Caption, string Text, MenuItem[] Buttons)
    {
      try
      {
        if (frmDialog.Instance.InvokeRequired) frmDialog.Instance.Invoke(new MethodInvoker(() => OnMessageDialog(Caption, Text, Buttons)));
        else
        {
          System.Collections.Generic.List<string> _Buttons = new System.Collections.Generic.List<string>();
          // Only captions are shown; the chosen caption is mapped back to its item below.
          foreach (MenuItem _Button in Buttons) { _Buttons.Add(_Button.Caption); }

          string _Value = SeltaTro.Template.Forms.frmDialog.Instance.ShowMessage(Caption, Text, _Buttons.ToArray());

          if (String.IsNullOrEmpty(_Value)) Reset();
          else
          {
            // The first button whose caption equals the result supplies the value, so with
            // duplicate captions the later buttons are never chosen. If no caption matches,
            // nothing is sent.
            foreach (MenuItem _Button in Buttons)
            {
              if (_Button.Caption == _Value)
              {
                CompleteStep(_Button.Value);

                break;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
    }
    public void OnIdle(string Caption)
    {
      try
      {
        if (frmDialog.Instance.InvokeRequired) frmDialog.Instance.Invoke(new MethodInvoker(() => OnIdle(Caption)));
        else
        {
          SeltaTro.Template.Forms.frmDialog.Instance.ShowIdleMessage(Caption);
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
    }
    public void OnConfirm(string Caption, ListItem[] Items)
    {
      try
      {
        if (frmDialog.Instance.InvokeRequired) frmDialog.Instance.Invoke(new MethodInvoker(() => OnConfirm(Caption, Items)));
        else
        {
          // Captions and values are kept in two lists at matching indexes, so item i's caption
          // pairs with value i.
          System.Collections.Generic.List<string> _Captions = new System.Collections.Generic.List<string>();
          System.Collections.Generic.List<string> _Values = new System.Collections.Generic.List<string>();

          foreach (ListItem _Item in Items)
          {
            _Captions.Add(_Item.Caption);
            _Values.Add(_Item.Value);
          }

          // Acceptance sends Confirmed rather than a step entry, and rejection resets the station.
          if (SeltaTro.Template.Forms.frmDialog.Instance.ConfrimEntries(Caption, _Captions.ToArray(), _Values.ToArray())) Confirmed();
          else
          {
            Reset();
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
    }
    public void OnSignature(string Caption)
    {
    }
    /// <summary>
    /// Weight updates are only traced.
    /// </summary>
    public void OnWeightChange(string Weight)
    {
      System.Diagnostics.Trace.WriteLine(Weight);
    }
    /// <summary>
    /// Same flow as OnGallery, shown as a list instead.
    /// </summary>
    public void OnList(string Caption, ListItem[] Items)
    {
      try
      {
        if (frmDialog.Instance.InvokeRequired) frmDialog.Instance.Invoke(new MethodInvoker(() => OnList(Caption, Items)));
        else
        {
          using (System.Data.DataTable dt = new System.Data.DataTable("Items"))
          {
            dt.Columns.Add("Caption", typeof(string));
            dt.Columns.Add("Value", typeof(string));

            foreach (ListItem _Line in Items)
            {
              dt.Rows.Add(new Object[] { _Line.Caption, _Line.Value });
            }

            Object _Entry = SeltaTro.Template.Forms.frmDialog.Instance.ShowList(dt, Caption, "Caption", "Value");

            if (_Entry == null) Reset();
            else
            {
              CompleteStep(_Entry.ToString());
            }
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
    }
    public void OnKeys(string Keys)
    {
      
    }    
    public void OnCreditCard(string Caption)
    {
    }
    public void OnGetInput(string Input)
    {
      
    }
    public void OnPrint(Binary Data, string FileName, DateTime Date)
    {
      
    }
    public void OnSetOutput(string Output, bool State)
    {
      try
      {
        System.Diagnostics.Trace.WriteLine(String.Format("Set output {0} to {1}", Output, State));

        // The name "LIGHT" is matched regardless of case: true sets the traffic light green and
        // false sets it red. Any other name must parse as an integer, so "3" sets output 3. A
        // non-numeric or null name throws and is only traced.
        if (Output.ToUpper() == "LIGHT")
        {
          if (State) ScaleManager.LightState = SeltaTro.Controls.TrafficLight.LightState.Green;
          else ScaleManager.LightState = SeltaTro.Controls.TrafficLight.LightState.Red;
        }
        else ScaleManager.SetOutput(Convert.ToInt32(Output), State);
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
    }
    /// <summary>
    /// Only records the server's API version in the trace.
    /// </summary>
    public void OnVersion(string Version)
    {
      try
      {
        System.Diagnostics.Trace.WriteLine(String.Format("API Version {0} detected", Version));
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.ToString());
      }
    }
    #endregion
  }
}
