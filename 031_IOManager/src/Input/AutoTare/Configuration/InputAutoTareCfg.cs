/*
 * Stores rows that tie a digital input number to a scale alias for automatic taring, and shows
 * them in an editable list. InputAutoTareCfg holds one row. InputAutoTareCfgDbManager is a shared
 * manager created on first access, and its Repository stays null until Init has run.
 * InputAutoTareCfgRepository turns rows into INSERT, UPDATE and CREATE TABLE commands on the
 * InputAutoTare table. InputAutoTareCfgList.Show passes the shared manager, the two panel
 * templates and the input and scale choice lists to a list dialog, and the details template takes
 * its label captions from the manager.
 */
using System;

using Renvaren.Controls.AdvancedList;
using Renvaren.Controls.OutlookControls;
using Renvaren.UIElements;

using CbScale;

using DBLib;
using Utility = DBLib.Utility;
using DBLib.DataManager;

using ManagedFramework.Device.IO;

using AdvUIDataManager.Editor;
using AdvUIDataManager.List;
using AdvUIDataManager;

using AdvUIControls;
using AdvUIControls.Media;

using IO_Manager.Localization;



namespace IO_Manager.Input.AutoTare.Configuration
{
  #region Configuration
  /// <summary>
  /// One configuration row. Each setter throws for a string longer than its matching constant
  /// before handing the value to CheckPropertyChanged, and null skips the check.
  /// </summary>
  public class InputAutoTareCfg:DesignPatterns.EditableObject,IInstanceObject
	{
	  /// <summary>
	  /// These three limits match the NVARCHAR(20), NVARCHAR(5) and NVARCHAR(5) columns in
	  /// CreateTable, so changing one means changing the table definition too.
	  /// </summary>
	  public const int Instance_Max_Length = 20;
	  public const int InputNumber_Max_Length = 5;
	  public const int ScaleAlias_Max_Length = 5;
	  private string _Instance;
	  private string _InputNumber;
	  private string _ScaleAlias;
	  
	  #region Properties
	  public string Instance
	  {
		  get
		  {
			  return _Instance; 
		  }
		  set
		  {
			  // Null skips the length check and is stored as given, so a row read with a DBNull
			  // column keeps a null here.
			  if(value!=null)
			  {
				  if(value.Length>Instance_Max_Length)
				  {
					  throw new System.ArgumentException("Max length for Instance is 20");
				  }
			  }
			  CheckPropertyChanged<string>("Instance",ref _Instance,ref value);
		  }
	  }
	  public string InputNumber
	  {
		  get
		  {
			  return _InputNumber; 
		  }
		  set
		  {
			  if(value!=null)
			  {
				  if(value.Length>InputNumber_Max_Length)
				  {
					  throw new System.ArgumentException("Max length for InputNumber is 5");
				  }
			  }
			  CheckPropertyChanged<string>("InputNumber",ref _InputNumber,ref value);
		  }
	  }
	  public string ScaleAlias
	  {
		  get
		  {
			  return _ScaleAlias; 
		  }
		  set
		  {
			  if(value!=null)
			  {
				  if(value.Length>ScaleAlias_Max_Length)
				  {
					  throw new System.ArgumentException("Max length for ScaleAlias is 5");
				  }
			  }
			  CheckPropertyChanged<string>("ScaleAlias",ref _ScaleAlias,ref value);
		  }
	  }
	  #endregion
	}
	
	public class InputAutoTareCfgDbManager : ADataManager<InputAutoTareCfg>
	{
	 #region Members
	 /// <summary>
	 /// Stays null until Init runs, so Repository and IRepository return null before then.
	 /// </summary>
	 private InputAutoTareCfgRepository pRepository;
	 /// <summary>
	 /// Shared instance, created on the first read of InputAutoTareCfgDbMgr and reused after that.
	 /// </summary>
	 private static InputAutoTareCfgDbManager pInputAutoTareCfgDbMgr;
	
	 public string pTextHeader = Resource.txt_AutoTareCaption;
	 
	 #endregion	
	
	 #region Properties
	 /// <summary>
	 /// Set only at the end of Init, and InputAutoTareManager.Execute checks it before touching
	 /// Repository.
	 /// </summary>
	 public bool Initialized 
	 { 
		  get; 
		  private set;
	 }
	 public override string TextHeader 
	 { 
		  get
		  {
		  return pTextHeader;
		  }
		  set
		  {
		  pTextHeader = value;
		  } 
	 }
	 /// <summary>
	 /// Instance is the primary key in the table CreateTable makes, and Update uses it in its WHERE
	 /// clause.
	 /// </summary>
	 public override string TableKey 
	 { 
		  get 
		  {
		  return "Instance";
		  }
	 }
	 public override string TableName 
	 { 
		  get
		  {
		  return "InputAutoTare";
		  }
	 }
	 public InputAutoTareCfgRepository Repository
	 {
		  get
		  {
		  return pRepository;
		  }
	 }
	 public override IRepository<InputAutoTareCfg> IRepository
	 {
		  get 
		  {
		  return pRepository;
		  }
	 }
	
	 #endregion

	 #region Private methods
	 /// <summary>
	 /// Registers column captions that AutoTareDetailsTemplate later reads through GetCaption.
	 /// Instance is shown as the fixed text "ID" rather than a localized resource.
	 /// </summary>
	 internal InputAutoTareCfgDbManager()
		 {
		  AddCaption("Instance", "ID");
		  AddCaption("InputNumber",Resource.txt_InputNumber);
		  AddCaption("ScaleAlias",Resource.txt_ScaleAlias);
		 }
	 
	 #endregion

	 #region Public
	 public static InputAutoTareCfgDbManager InputAutoTareCfgDbMgr
	 {
		 get
		 {
		  if (pInputAutoTareCfgDbMgr == null)
			  pInputAutoTareCfgDbMgr = new InputAutoTareCfgDbManager();
		  return pInputAutoTareCfgDbMgr;
		 }
	 }
	 
	 public override InputAutoTareCfg Create ()
	 {
		 return new InputAutoTareCfg();
	 }
	 public override void Init (DispatcherConnection connectionManager, System.Data.IDbCommand command)
	 {
		 base.Init (connectionManager, command);
	
		 // The repository is built and its table initialized before Initialized is set, so a
		 // caller that sees Initialized as true finds a non-null Repository.
		 pRepository = new InputAutoTareCfgRepository(connectionManager);
		 pRepository.InitTable(command);
		 Initialized = true;
	 }
	 
	 #endregion
    }
  #endregion
  
  #region List
  public class InputAutoTareCfgList
  {
	  public static void Show()
	  {
		EditableObjectListManager<InputAutoTareCfg> objectManager = new EditableObjectListManager<InputAutoTareCfg>();
		objectManager.Caption = InputAutoTareCfgDbManager.InputAutoTareCfgDbMgr.TextHeader;
		objectManager.DataManager = InputAutoTareCfgDbManager.InputAutoTareCfgDbMgr;
		objectManager.DataTemplate = new AutoTareTemplate();
		objectManager.DetailsDataTemplate = new AutoTareDetailsTemplate();
		// Instance is the key field of the list and is typed as free text.
		objectManager.AddItem(new TextBoxItem{BindingDataMember="Instance", Key=true});
		  
		var inputs = IOManager.InputList();
		// If IOManager.InputList returns null, the input list item gets null choices instead of
		// failing on ToArray.
		string[] inputArr = null;
		if(inputs!=null)
		{
		  inputArr = inputs.ToArray();
		}
		  
		objectManager.AddItem(new ListItem{BindingDataMember="InputNumber",StringData=inputArr,Obligatory=true});
		// The scale choices come from ScaleDevice.ScaleList, and like the input number this field
		// is marked Obligatory.
		objectManager.AddItem(new ListItem{BindingDataMember="ScaleAlias",StringData=ScaleDevice.ScaleList(),Obligatory=true});
		objectManager.ShowListDialog();
	  }
  }
  #endregion

  #region Repository
  public class InputAutoTareCfgRepository : InstanceRepository<InputAutoTareCfg>
	 {
	  #region Properties
	  public override string TableName
	  {
		 get
		 {
		  return "InputAutoTare";
		 }
	  }
	  #endregion
	  
	  #region Private methods
	  internal InputAutoTareCfgRepository(DispatcherConnection manager) : base(manager)
	  {
	  }
	  #endregion
	  
	  #region IRepository Members
	  /// <summary>
	  /// Returns 0 for a null item without touching the database. Otherwise it rechecks the two
	  /// short columns and returns the affected row count from ExecuteNonQuery.
	  /// </summary>
	  public override int Create(InputAutoTareCfg item, System.Data.IDbCommand command)
	  {
	   if(item==null)
	   {
		return 0;
	   }

	   //Length validation
	   if(item.InputNumber!=null)
	   {
		if(item.InputNumber.Length>InputAutoTareCfg.InputNumber_Max_Length)
		{
		  throw new System.ArgumentException("Max length for InputNumber is 5");
		}
	   }
	   if(item.ScaleAlias!=null)
	   {
		 if(item.ScaleAlias.Length>InputAutoTareCfg.ScaleAlias_Max_Length)
		 {
		  throw new System.ArgumentException("Max length for ScaleAlias is 5");
		 }
	   }
	   	command.CommandText=String.Format("INSERT INTO [InputAutoTare] (Instance, InputNumber, ScaleAlias)  VALUES ('{0}', '{1}', '{2}')", Utility.GetValue(item.Instance), Utility.GetValue(item.InputNumber), Utility.GetValue(item.ScaleAlias));
	  return command.ExecuteNonQuery();
	  }
	  /// <summary>
	  /// Builds a row from the current reader record. A DBNull column leaves its property null, and
	  /// non-null values pass through the setters, so the length limits apply again.
	  /// </summary>
	  protected override InputAutoTareCfg GetItem(System.Data.IDataReader reader)
	  {
	   InputAutoTareCfg item = new InputAutoTareCfg();
		
		if(reader["Instance"]!=System.DBNull.Value)
		{
		  item.Instance=(string)reader["Instance"];
		}
		if(reader["InputNumber"]!=System.DBNull.Value)
		{
		  item.InputNumber=(string)reader["InputNumber"];
		}
		if(reader["ScaleAlias"]!=System.DBNull.Value)
		{
		  item.ScaleAlias=(string)reader["ScaleAlias"];
		}
		return item;
	  }
	 
	  public override int Update(InputAutoTareCfg item, System.Data.IDbCommand command)
	  {
	   if(item==null)
	   {
		return 0;
	   }
		//Length validation
		if(item.InputNumber!=null)
		{
		 if(item.InputNumber.Length>InputAutoTareCfg.InputNumber_Max_Length)
		 {
		  throw new System.ArgumentException("Max length for InputNumber is 5");
		 }
		}
		if(item.ScaleAlias!=null)
		{
		 if(item.ScaleAlias.Length>InputAutoTareCfg.ScaleAlias_Max_Length)
		 {
		  throw new System.ArgumentException("Max length for ScaleAlias is 5");
		 }
		}
		// The format arguments are indexed so that Instance, as {0}, only selects the row. Update
		// therefore never changes a row's key.
		command.CommandText=String.Format("UPDATE [InputAutoTare] SET InputNumber = '{1}', ScaleAlias = '{2}' WHERE Instance = '{0}'", Utility.GetValue(item.Instance), Utility.GetValue(item.InputNumber), Utility.GetValue(item.ScaleAlias));
	   return command.ExecuteNonQuery();
	  }

	  /// <summary>
	  /// Returns 0 without running any command.
	  /// </summary>
	  protected override int CheckTable(System.Data.IDbCommand command)
	  {
	   return 0;
	  }
	  protected override int CreateTable(System.Data.IDbCommand command)
	  {
	   command.CommandText = @"CREATE TABLE [InputAutoTare](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, InputNumber NVARCHAR(5), ScaleAlias NVARCHAR(5))";
	   return  command.ExecuteNonQuery();
	  }
	 
	  #endregion
	 }
  
  #endregion
  
  #region Templates
  public partial class AutoTareDetailsTemplate : UIUserPanel
  {
    public AutoTareDetailsTemplate()
    {
      this.InitializeComponent();
      this.uiLabelInstanceTxt.Text = InputAutoTareCfgDbManager.InputAutoTareCfgDbMgr.GetCaption("Instance");
      this.uiLabelScaleTxt.Text = InputAutoTareCfgDbManager.InputAutoTareCfgDbMgr.GetCaption("ScaleAlias");
      this.uiLabelInputTxt.Text = InputAutoTareCfgDbManager.InputAutoTareCfgDbMgr.GetCaption("InputNumber");
    }
    
    /// <summary>
    /// Plays the beeper before the base handler runs, so each press on a details panel is audible.
    /// </summary>
    protected override void OnMouseDown(UIMouseEventArgs e)
    {
      Beeper.Instance.Play();
      base.OnMouseDown(e);
    }
  }

  public partial class AutoTareTemplate : UIUserPanel
  {
    public AutoTareTemplate()
    {
      this.InitializeComponent();
    }
    
    /// <summary>
    /// Gives the same beep-then-base behaviour as the details panel.
    /// </summary>
    protected override void OnMouseDown(UIMouseEventArgs e)
    {
      Beeper.Instance.Play();
      base.OnMouseDown(e);
    }
  }
  #endregion
}
