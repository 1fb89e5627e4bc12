/*
 * Defines the complex types passed through the remote services (ServerResponse, TFileInfo and
 * PrinterSettings), each paired with an activator whose CreateInstance returns a new, empty
 * instance. Every property setter stores the value and then raises a change notification carrying
 * the property's name. Each type streams itself through ReadComplex and WriteComplex, which pick
 * one of two field orders from the serializer's RecordStrictOrder flag: declaration order when it
 * is set, and alphabetical by field name when it is not. The two methods mirror each other branch
 * by branch, so a field added to one must go in at the same position in the other.
 */
using System;
using BranoMex.SDK;
using BranoMex.SDK.Types;
using System.Reflection;


namespace SeltaTro
{
	#region DatabaseService


	#region class ServerResponse
	/// <summary>
	/// Reply type for most database calls: Error text, a Binary payload and an Int32 result. The
	/// Remotable attribute names ServerResponse_Activator as the class that creates its instances.
	/// </summary>
	[Remotable(ActivatorClass = typeof(ServerResponse_Activator))]
	[ObfuscationAttribute(Exclude=true)]
	public class ServerResponse : ComplexType
	{
	  
	  #region Error : String
	  private string __Error;
	  /// <summary>
	  /// Marked to stream as an ANSI string, matching the ReadAnsiString and WriteAnsiString calls
	  /// used for Error in ReadComplex and WriteComplex.
	  /// </summary>
	  [StreamAs(StreamingFormat.AnsiString)]
	  public virtual string Error
	  {
	    get
	    {
	      return __Error;
	    }
	    set
	    {
	      __Error = value;
	      // The notification fires on every assignment, even when the value is unchanged, and also
	      // while ReadComplex fills the object, because it assigns through these properties.
	      TriggerPropertyChanged("Error");
	    }  
	  }
	  #endregion
	
	#region Data : Binary
	  private Binary __Data;
	  public virtual Binary Data
	  {
	    get
	    {
	      return __Data;
	    }
	    set
	    {
	      __Data = value;
	      TriggerPropertyChanged("Data");
	    }  
	  }
	  #endregion
	
	#region Result : Integer
	  private Int32 __Result;
	  public virtual Int32 Result
	  {
	    get
	    {
	      return __Result;
	    }
	    set
	    {
	      __Result = value;
	      TriggerPropertyChanged("Result");
	    }  
	  }
	  #endregion
	
	#region ReadComplex and WriteComplex
	    /// <summary>
	    /// With RecordStrictOrder set, fields are read in declaration order: Error, Data, Result.
	    /// Otherwise they are read alphabetically: Data, Error, Result.
	    /// </summary>
	    public override void ReadComplex(Serializer aSerializer)
	    {
	
	      if(aSerializer.RecordStrictOrder)
	      {
	        this.Error = (System.String)aSerializer.ReadAnsiString("Error");
	        // Binary is read through the general Read with its type, while the string and Int32
	        // fields use typed readers.
	        this.Data = (Binary)aSerializer.Read("Data",typeof(Binary), StreamingFormat.Default);
	        this.Result = (Int32)aSerializer.ReadInt32("Result");
	      }
	      else
	      {
	        this.Data = (Binary)aSerializer.Read("Data",typeof(Binary), StreamingFormat.Default);
	        this.Error = (System.String)aSerializer.ReadAnsiString("Error");
	        this.Result = (Int32)aSerializer.ReadInt32("Result");
	      }
	    }
	    /// <summary>
	    /// Writes in exactly the two orders ReadComplex reads, so the order in each branch here
	    /// must match the order in the same branch there.
	    /// </summary>
	    public override void WriteComplex(Serializer aSerializer)
	    {
	      if(aSerializer.RecordStrictOrder)
	      {
	        aSerializer.WriteAnsiString("Error", this.Error);
	        aSerializer.Write("Data", this.Data, typeof(Binary), StreamingFormat.Default);
	        aSerializer.WriteInt32("Result", this.Result);
	      }
	      else
	      {
	        aSerializer.Write("Data", this.Data, typeof(Binary), StreamingFormat.Default);
	        aSerializer.WriteAnsiString("Error", this.Error);
	        aSerializer.WriteInt32("Result", this.Result);
	      }
	    }
	    #endregion
	}
	#endregion

	#region class ServerResponse_Activator
	[ObfuscationAttribute(Exclude=true,
	                      ApplyToMembers=false)]
	[Activator()]
	public  class ServerResponse_Activator : TypeActivator
	{
	  /// <summary>
	  /// The new instance has every field at its default: Error and Data null, Result 0.
	  /// </summary>
	  public override object CreateInstance()
	  {
	    return new ServerResponse();
	  }
	}
	#endregion

	#endregion
	
	#region FileService

	#region class TFileInfo
	/// <summary>
	/// Describes one file entry by name, type name and size; FileService_Proxy.GetDirectory returns
	/// arrays of these.
	/// </summary>
	[Remotable(ActivatorClass = typeof(TFileInfo_Activator))]
	[ObfuscationAttribute(Exclude=true)]
	public class TFileInfo : ComplexType
	{
	  
	  #region Filename : String
	  private string __Filename;
	  [StreamAs(StreamingFormat.AnsiString)]
	  public virtual string Filename
	  {
	    get
	    {
	      return __Filename;
	    }
	    set
	    {
	      __Filename = value;
	      TriggerPropertyChanged("Filename");
	    }  
	  }
	  #endregion
	
	#region FileTypeName : String
	  private string __FileTypeName;
	  [StreamAs(StreamingFormat.AnsiString)]
	  public virtual string FileTypeName
	  {
	    get
	    {
	      return __FileTypeName;
	    }
	    set
	    {
	      __FileTypeName = value;
	      TriggerPropertyChanged("FileTypeName");
	    }  
	  }
	  #endregion
	
	#region FileSize : Int64
	  /// <summary>
	  /// The size is an Int64 streamed with WriteInt64 and ReadInt64, so a value such as
	  /// 5,000,000,000, beyond the Int32 maximum of 2,147,483,647, keeps its full value.
	  /// </summary>
	  private Int64 __FileSize;
	  public virtual Int64 FileSize
	  {
	    get
	    {
	      return __FileSize;
	    }
	    set
	    {
	      __FileSize = value;
	      TriggerPropertyChanged("FileSize");
	    }  
	  }
	  #endregion
	
	#region ReadComplex and WriteComplex
	    public override void ReadComplex(Serializer aSerializer)
	    {
	
	      // Strict order is Filename, FileTypeName, FileSize. The other branch sorts by name, so
	      // FileSize comes before FileTypeName, because "S" sorts before "T".
	      if(aSerializer.RecordStrictOrder)
	      {
	        this.Filename = (System.String)aSerializer.ReadAnsiString("Filename");
	        this.FileTypeName = (System.String)aSerializer.ReadAnsiString("FileTypeName");
	        this.FileSize = (Int64)aSerializer.ReadInt64("FileSize");
	      }
	      else
	      {
	        this.Filename = (System.String)aSerializer.ReadAnsiString("Filename");
	        this.FileSize = (Int64)aSerializer.ReadInt64("FileSize");
	        this.FileTypeName = (System.String)aSerializer.ReadAnsiString("FileTypeName");
	      }
	    }
	    /// <summary>
	    /// Mirrors ReadComplex: the same two orders, chosen by the same flag.
	    /// </summary>
	    public override void WriteComplex(Serializer aSerializer)
	    {
	      if(aSerializer.RecordStrictOrder)
	      {
	        aSerializer.WriteAnsiString("Filename", this.Filename);
	        aSerializer.WriteAnsiString("FileTypeName", this.FileTypeName);
	        aSerializer.WriteInt64("FileSize", this.FileSize);
	      }
	      else
	      {
	        aSerializer.WriteAnsiString("Filename", this.Filename);
	        aSerializer.WriteInt64("FileSize", this.FileSize);
	        aSerializer.WriteAnsiString("FileTypeName", this.FileTypeName);
	      }
	    }
	    #endregion
	}
	#endregion

	#region class TFileInfo_Activator
	[ObfuscationAttribute(Exclude=true,
	                      ApplyToMembers=false)]
	[Activator()]
	public  class TFileInfo_Activator : TypeActivator
	{
	  public override object CreateInstance()
	  {
	    // The new entry has Filename and FileTypeName null and FileSize 0.
	    return new TFileInfo();
	  }
	}
	#endregion

	#endregion

	#region Printer
	#region class PrinterSettings
	/// <summary>
	/// Connection settings: two enum-typed fields, three Int32 values and a host string.
	/// </summary>
	[Remotable(ActivatorClass = typeof(PrinterSettings_Activator))]
	[ObfuscationAttribute(Exclude=true)]
	public class PrinterSettings : ComplexType
	{
	  
	  #region Mode : PortMode
	  /// <summary>
	  /// Like Parity, it is streamed through the general Read and Write with its type instead of a
	  /// typed integer call.
	  /// </summary>
	  private PortMode __Mode;
	  public virtual PortMode Mode
	  {
	    get
	    {
	      return __Mode;
	    }
	    set
	    {
	      __Mode = value;
	      TriggerPropertyChanged("Mode");
	    }  
	  }
	  #endregion
	
	#region Parity : DataParity
	  private DataParity __Parity;
	  public virtual DataParity Parity
	  {
	    get
	    {
	      return __Parity;
	    }
	    set
	    {
	      __Parity = value;
	      TriggerPropertyChanged("Parity");
	    }  
	  }
	  #endregion
	
	#region DataBits : Int32
	  private Int32 __DataBits;
	  public virtual Int32 DataBits
	  {
	    get
	    {
	      return __DataBits;
	    }
	    set
	    {
	      __DataBits = value;
	      TriggerPropertyChanged("DataBits");
	    }  
	  }
	  #endregion
	
	#region Port : Int32
	  private Int32 __Port;
	  public virtual Int32 Port
	  {
	    get
	    {
	      return __Port;
	    }
	    set
	    {
	      __Port = value;
	      TriggerPropertyChanged("Port");
	    }  
	  }
	  #endregion
	
	#region Host : String
	  private string __Host;
	  [StreamAs(StreamingFormat.AnsiString)]
	  public virtual string Host
	  {
	    get
	    {
	      return __Host;
	    }
	    set
	    {
	      __Host = value;
	      TriggerPropertyChanged("Host");
	    }  
	  }
	  #endregion
	
	#region BaudRate : Int32
	  private Int32 __BaudRate;
	  public virtual Int32 BaudRate
	  {
	    get
	    {
	      return __BaudRate;
	    }
	    set
	    {
	      __BaudRate = value;
	      TriggerPropertyChanged("BaudRate");
	    }  
	  }
	  #endregion
	
	#region ReadComplex and WriteComplex
	    public override void ReadComplex(Serializer aSerializer)
	    {
	
	      // The strict branch reads Mode, Parity, DataBits, Port, Host, BaudRate in declaration
	      // order. The other branch reads all six alphabetically: BaudRate, DataBits, Host, Mode,
	      // Parity, Port.
	      if(aSerializer.RecordStrictOrder)
	      {
	        this.Mode = (PortMode)aSerializer.Read("Mode",typeof(PortMode), StreamingFormat.Default);
	        this.Parity = (DataParity)aSerializer.Read("Parity",typeof(DataParity), StreamingFormat.Default);
	        this.DataBits = (Int32)aSerializer.ReadInt32("DataBits");
	        this.Port = (Int32)aSerializer.ReadInt32("Port");
	        this.Host = (System.String)aSerializer.ReadAnsiString("Host");
	        this.BaudRate = (Int32)aSerializer.ReadInt32("BaudRate");
	      }
	      else
	      {
	        this.BaudRate = (Int32)aSerializer.ReadInt32("BaudRate");
	        this.DataBits = (Int32)aSerializer.ReadInt32("DataBits");
	        this.Host = (System.String)aSerializer.ReadAnsiString("Host");
	        this.Mode = (PortMode)aSerializer.Read("Mode",typeof(PortMode), StreamingFormat.Default);
	        this.Parity = (DataParity)aSerializer.Read("Parity",typeof(DataParity), StreamingFormat.Default);
	        this.Port = (Int32)aSerializer.ReadInt32("Port");
	      }
	    }
	    /// <summary>
	    /// Writes in the same two orders ReadComplex reads, so adding a field means adding it to
	    /// all four sequences at matching positions.
	    /// </summary>
	    public override void WriteComplex(Serializer aSerializer)
	    {
	      if(aSerializer.RecordStrictOrder)
	      {
	        aSerializer.Write("Mode", this.Mode, typeof(PortMode), StreamingFormat.Default);
	        aSerializer.Write("Parity", this.Parity, typeof(DataParity), StreamingFormat.Default);
	        aSerializer.WriteInt32("DataBits", this.DataBits);
	        aSerializer.WriteInt32("Port", this.Port);
	        aSerializer.WriteAnsiString("Host", this.Host);
	        aSerializer.WriteInt32("BaudRate", this.BaudRate);
	      }
	      else
	      {
	        aSerializer.WriteInt32("BaudRate", this.BaudRate);
	        aSerializer.WriteInt32("DataBits", this.DataBits);
	        aSerializer.WriteAnsiString("Host", this.Host);
	        aSerializer.Write("Mode", this.Mode, typeof(PortMode), StreamingFormat.Default);
	        aSerializer.Write("Parity", this.Parity, typeof(DataParity), StreamingFormat.Default);
	        aSerializer.WriteInt32("Port", this.Port);
	      }
	    }
	    #endregion
	}
	#endregion

	#region class PrinterSettings_Activator
	[ObfuscationAttribute(Exclude=true,
	                      ApplyToMembers=false)]
	[Activator()]
	public  class PrinterSettings_Activator : TypeActivator
	{
	  public override object CreateInstance()
	  {
	    // The new settings have Host null, the three Int32 fields 0, and Mode and Parity at their
	    // default values.
	    return new PrinterSettings();
	  }
	}
	#endregion

	#endregion

}
