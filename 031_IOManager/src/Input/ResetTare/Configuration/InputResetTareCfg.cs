/*
 * Holds one reset-tare row that links an input number to a scale alias. It uses the same length
 * limits as the auto-tare row: 20 characters for Instance and 5 each for InputNumber and
 * ScaleAlias.
 */
using System;

using DBLib;



namespace IO_Manager.Input.ResetTare.Configuration
{
  #region Configuration
  /// <summary>
  /// Each setter throws ArgumentException when the value is longer than its constant and lets null
  /// through. It then passes the value to CheckPropertyChanged together with the property name.
  /// </summary>
  public class InputResetTareCfg:DesignPatterns.EditableObject,IInstanceObject
	{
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
				  // A six-character value such as "123456" throws here, while five characters
				  // pass.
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
  #endregion
}
