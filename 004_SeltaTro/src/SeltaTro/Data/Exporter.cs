using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace SeltaTro.Data
{
  /// <summary>
  /// Component that exposes a list of exportable types and a session for export work.
  /// </summary>
  public class Exporter : System.ComponentModel.Component
  {
    public List<Type> ExportableTypes
    {
      get
      {
        return _ExportableTypes;
      }
    }
    /// <summary>
    /// The list is created once and returned by reference, so callers add types to it directly
    /// rather than replacing it.
    /// </summary>
    private List<Type> _ExportableTypes = new List<Type>();

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public Exporter()
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();
    }

    /// <summary>
    /// Registers with the designer container so the container disposes it. Passing a null container
    /// throws before InitializeComponent runs.
    /// </summary>
    public Exporter(System.ComponentModel.IContainer container) : base()
    {
      //
      // Required for Windows.Forms Class Composition Designer support
      //
      container.Add(this);
      InitializeComponent();
    }

    /// <summary>
    /// Execute an export
    /// </summary>
    /// <param name="ExportName">Name of the export.</param>
    public void Execute(string ExportName)
    {
    }

   
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The child container is disposed only on explicit disposal, not from the finalizer.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    private Session _session;
    public Session session
    {
      get => _session;
      set => _session = value;
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
