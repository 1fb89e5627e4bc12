namespace SeltaTro.Data {

  partial class DataRepository {

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.session = new Session(this.components);
      this.server = new DataServer(this.components);
      this.exporter = new Exporter(this.components);
      // 
      // session
      // 
      this.session.Catalog = null;
      this.session.DataSource = null;
      this.session.Dictionary = null;
      this.session.KeepOpen = true;
      this.session.Password = null;
      this.session.Port = 0;
      this.session.Provider = Session.Providers.SQLCe;
      this.session.UserID = null;
      // 
      // server
      // 
      this.server.Port = 8095;
    }
    #endregion

    public Session session;
    protected DataServer server;
    private Exporter exporter;
  }
}
