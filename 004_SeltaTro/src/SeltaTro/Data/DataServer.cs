namespace SeltaTro.Data {
  using BranoMex.SDK;
  using BranoMex.SDK.Server;
  using System.ComponentModel;
  using System.Windows.Forms;

  public class DataServer : Component {

    IpHttpServerChannel fServerChannel;
    BranoMex.SDK.Message binServerMessage;
    BranoMex.SDK.Message soapServerMessage;
    JsonMessage jsonServerMessage;
    int _Port = 8095;
    private System.ComponentModel.IContainer components = null;
    public DataServer() {
      InitializeComponent();
    }

    public DataServer(IContainer container) {
      //Required for Windows.Forms Class Composition Designer support
      container.Add(this);

      InitializeComponent();
    }

    public int Port {
      get {
        return _Port;
      }
      set {
        _Port = value;
      }
    }

    public void StartServer() {
      if (fServerChannel == null) {

        // Used for 'classic' Delphi message
        TypeManager.TypeAssemblies.Add(typeof(DatabaseService).Assembly);
        binServerMessage = new BinMessage();

        // Used for legacy SOAP messages
        soapServerMessage = new SoapMessage();

        // Used for Ajax (Json-RPC) Message
        jsonServerMessage = new JsonMessage();
        // The channel and its dispatchers are built once; later calls only activate the existing
        // channel again.
        fServerChannel = new IpHttpServerChannel();
        fServerChannel.Port = Port;
        // Sends the cross-origin header so browser pages from other origins can call the JSON
        // endpoint.
        fServerChannel.SendCrossOriginHeader = true;
        // Clients choose the format by the path: bin, soap or json.
        fServerChannel.Dispatchers.Add("bin", binServerMessage);
        fServerChannel.Dispatchers.Add("soap", soapServerMessage);
        fServerChannel.Dispatchers.Add("json", jsonServerMessage);
        jsonServerMessage.WrapResult = true;
        // With SessionIdAsId the JSON-RPC request id is used as the session id, and WrapResult
        // wraps each reply in a result object.
        jsonServerMessage.SessionIdAsId = true;
        jsonServerMessage.SendExtendedException = true;
      }
      fServerChannel.Activate();
    }

    /// <summary>
    /// Must follow StartServer; calling it twice fails because the channel is set to null.
    /// </summary>
    public void StopServer() {
      fServerChannel.Deactivate();
      fServerChannel.Dispose();
      fServerChannel = null;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      if (disposing && (fServerChannel != null)) {
        StopServer();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
