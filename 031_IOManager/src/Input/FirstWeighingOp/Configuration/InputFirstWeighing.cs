/*
 * Keeps the single input number that triggers a first weighing in the InputFirstWeighingOperation
 * table, and offers an editor for it. The shared InputFirstWeighingCfgDbManager needs Init before
 * its Repository is usable. Its Configuration property then reads the row keyed SingleInstance,
 * and the first time it inserts that row with an empty input number. InputFirstWeighingEditor.Show
 * binds that row to an editor window that offers a choice list of the available inputs.
 */
using System;

using Renvaren.Controls.AdvancedList;
using Renvaren.Controls.OutlookControls;
using Renvaren.UIElements;
using AdvUIDataManager.Editor;

using DBLib;
using Utility = DBLib.Utility;
using DBLib.DataManager;




using AdvUIDataManager.List;
using AdvUIDataManager;

using ManagedFramework.Device.IO;

using AdvUIControls;

using IO_Manager.Localization;



namespace IO_Manager.Input.FirstWeighingOp.Configuration
{
  #region Configuration
  /// <summary>
  /// One row. The setters throw for strings over their limits and let null through, so reads with
  /// DBNull columns keep nulls.
  /// </summary>
  public class InputFirstWeighingCfg:DesignPatterns.EditableObject,IInstanceObject
	{
	  /// <summary>
	  /// These limits match the NVARCHAR(20) and NVARCHAR(5) columns in CreateTable.
	  /// </summary>
	  public const int Instance_Max_Length = 20;
	  public const int InputNumber_Max_Length = 5;
	  private string _Instance;
	  private string _InputNumber;
	  
	  #region Properties
	  public string Instance
	  {
		  get
		  {
			  return _Instance; 
		  }
		  set
		  {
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
	  #endregion
	}
	
	public class InputFirstWeighingCfgDbManager : ADataManager<InputFirstWeighingCfg>
	{
	 #region Members
	 private InputFirstWeighingCfgRepository pRepository;
	 private static InputFirstWeighingCfgDbManager pInputFirstWeighingCfgDbMgr;
	
	 /// <summary>
	 /// Fixed key of the only row that Configuration reads or creates.
	 /// </summary>
	 public const string SingleInstance = "SingleInstance";
	 public string pTextHeader = Resource.txt_InputFirstWeighing;
	 
	 #endregion	
	
	 #region Properties
	 /// <summary>
	 /// Set at the end of Init, and InputFirstWeighingManager.Execute returns early while it is
	 /// false.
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
		  return "InputFirstWeighingOperation";
		  }
	 }
	 public InputFirstWeighingCfgRepository Repository
	 {
		  get
		  {
		  return pRepository;
		  }
	 }
	 public override IRepository<InputFirstWeighingCfg> IRepository
	 {
		  get 
		  {
		  return pRepository;
		  }
	 }
	
	 #endregion

	 #region Private methods
	 /// <summary>
	 /// Only InputNumber gets a caption, and the editor adds only that field.
	 /// </summary>
	 internal InputFirstWeighingCfgDbManager()
		 {
		  AddCaption("InputNumber", Resource.txt_InputNumber);
		 }
	 
	 #endregion

	 #region Public
	 public static InputFirstWeighingCfgDbManager InputFirstWeighingCfgDbMgr
	 {
		 get
		 {
		  if (pInputFirstWeighingCfgDbMgr == null)
			  pInputFirstWeighingCfgDbMgr = new InputFirstWeighingCfgDbManager();
		  return pInputFirstWeighingCfgDbMgr;
		 }
	 }
	 
	 public override InputFirstWeighingCfg Create ()
	 {
		 return new InputFirstWeighingCfg();
	 }
	 public override void Init (DispatcherConnection connectionManager, System.Data.IDbCommand command)
	 {
		 base.Init (connectionManager, command);
	
		 // The repository is created and its table initialized before Initialized becomes true, so
		 // Repository is null until then.
		 pRepository = new InputFirstWeighingCfgRepository(connectionManager);
		 pRepository.InitTable(command);
		 Initialized = true;
	 }
	 
	 /// <summary>
	 /// Returns the SingleInstance row, creating and inserting it when the select finds nothing.
	 /// Any exception, including the one from a null Repository before Init, is logged and gives
	 /// null.
	 /// </summary>
	 public InputFirstWeighingCfg Configuration
	 {
		  get
		  {
		   try
		   {
			  InputFirstWeighingCfg item = Repository.Select(SingleInstance);
	
			  if(item == null)
			  {
				 item = new InputFirstWeighingCfg();
				 item.Instance = SingleInstance;
				 item.InputNumber = string.Empty;
				 Repository.Create(item);
			  }
			  // ResetState is called on both a loaded item and a newly created one before it is
			  // returned.
			  item.ResetState();
			  return item;
		   }catch(Exception ex)
		   {
			 Log.LogFile.ShowError(ex);
			 return null;
		   }
		  }
	 }
	 
	 #endregion
    }
  #endregion
  
  #region Repository
  public class InputFirstWeighingCfgRepository : InstanceRepository<InputFirstWeighingCfg>
	 {
	  #region Properties
	  public override string TableName
	  {
		 get
		 {
		  return "InputFirstWeighingOperation";
		 }
	  }
	  #endregion
	  
	  #region Private methods
	  internal InputFirstWeighingCfgRepository(DispatcherConnection manager) : base(manager)
	  {
	  }
	  #endregion
	  
	  #region IRepository Members
	  /// <summary>
	  /// Returns 0 for a null item. Otherwise it rechecks InputNumber and returns the affected row
	  /// count from ExecuteNonQuery.
	  /// </summary>
	  public override int Create(InputFirstWeighingCfg item, System.Data.IDbCommand command)
	  {
	   if(item==null)
	   {
		return 0;
	   }

	   //Length validation
	   if(item.InputNumber!=null)
	   {
		if(item.InputNumber.Length>InputFirstWeighingCfg.InputNumber_Max_Length)
		{
		  throw new System.ArgumentException("Max length for InputNumber is 5");
		}
	   }
	   	command.CommandText=String.Format("INSERT INTO [InputFirstWeighingOperation] (Instance, InputNumber)  VALUES ('{0}', '{1}')", Utility.GetValue(item.Instance), Utility.GetValue(item.InputNumber));
	  return command.ExecuteNonQuery();
	  }
	  /// <summary>
	  /// A DBNull column leaves its property null, and non-null values pass back through the setter
	  /// limits.
	  /// </summary>
	  protected override InputFirstWeighingCfg GetItem(System.Data.IDataReader reader)
	  {
	   InputFirstWeighingCfg item = new InputFirstWeighingCfg();
		
		if(reader["Instance"]!=System.DBNull.Value)
		{
		  item.Instance=(string)reader["Instance"];
		}
		if(reader["InputNumber"]!=System.DBNull.Value)
		{
		  item.InputNumber=(string)reader["InputNumber"];
		}
		return item;
	  }
	 
	  public override int Update(InputFirstWeighingCfg item, System.Data.IDbCommand command)
	  {
	   if(item==null)
	   {
		return 0;
	   }
		//Length validation
		if(item.InputNumber!=null)
		{
		 if(item.InputNumber.Length>InputFirstWeighingCfg.InputNumber_Max_Length)
		 {
		  throw new System.ArgumentException("Max length for InputNumber is 5");
		 }
		}
		// Only InputNumber is written. Instance, as {0}, selects the row, so the key never changes
		// here.
		command.CommandText=String.Format("UPDATE [InputFirstWeighingOperation] SET InputNumber = '{1}' WHERE Instance = '{0}'", Utility.GetValue(item.Instance), Utility.GetValue(item.InputNumber));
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
	   command.CommandText = @"CREATE TABLE [InputFirstWeighingOperation](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, InputNumber NVARCHAR(5))";
	   return  command.ExecuteNonQuery();
	  }
	 
	  #endregion
	 }
  
  #endregion

  #region Editor
  public class InputFirstWeighingEditor
  {
	  public static void Show()
	  {
		EditorManager<InputFirstWeighingCfg> objectManager = new EditorManager<InputFirstWeighingCfg>();
		// The data source comes from Configuration, which is null if loading or creating the row
		// failed.
		objectManager.DataSource = InputFirstWeighingCfgDbManager.InputFirstWeighingCfgDbMgr.Configuration;
		objectManager.EditorCaption = InputFirstWeighingCfgDbManager.InputFirstWeighingCfgDbMgr.TextHeader;
		objectManager.DataManager = InputFirstWeighingCfgDbManager.InputFirstWeighingCfgDbMgr;
		// Sets the editor's RowsNumber to 4, although only one field is added below.
		objectManager.RowsNumber = 4;
		var inputs = IOManager.InputList();
		string[] inputArr = null;
		// A null input list leaves the choice list with null data instead of failing on ToArray.
		if(inputs!=null)
		{
		  inputArr = inputs.ToArray();
		}
		// Unlike the auto-tare list, this choice is not marked Obligatory.
		objectManager.AddItem(new ListItem{BindingDataMember="InputNumber",StringData=inputArr});
		objectManager.ShowWindow();
	  }
  }
  #endregion
}
