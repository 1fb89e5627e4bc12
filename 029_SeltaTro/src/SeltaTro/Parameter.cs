/*
 * Defines a remotable record of three ANSI strings, Name, Value and DataType, which raises a
 * change notification whenever one is set. It streams itself through a Serializer in ReadComplex
 * and WriteComplex. Parameter_Activator gives the SDK an empty instance, which ReadComplex then
 * fills.
 */
using System;
using BranoMex.SDK;
using BranoMex.SDK.Types;
using System.Reflection;

namespace SeltaTro
{
	#region class Parameter
	/// <summary>
	/// Names the activator class that builds instances of this type.
	/// </summary>
	[Remotable(ActivatorClass = typeof(Parameter_Activator))]
	[ObfuscationAttribute(Exclude=true)]
	public class Parameter : ComplexType
	{
	  
	  #region Name : String
	  private string __Name;
	  [StreamAs(StreamingFormat.AnsiString)]
	  public virtual string Name
	  {
	    get
	    {
	      return __Name;
	    }
	    set
	    {
	      __Name = value;
	      // The notification carries the property name as a literal string, so renaming the
	      // property means changing this string too.
	      TriggerPropertyChanged("Name");
	    }  
	  }
	  #endregion
	
	#region Value : String
	  private string __Value;
	  [StreamAs(StreamingFormat.AnsiString)]
	  public virtual string Value
	  {
	    get
	    {
	      return __Value;
	    }
	    set
	    {
	      __Value = value;
	      TriggerPropertyChanged("Value");
	    }  
	  }
	  #endregion
	
	#region DataType : String
	  private string __DataType;
	  [StreamAs(StreamingFormat.AnsiString)]
	  public virtual string DataType
	  {
	    get
	    {
	      return __DataType;
	    }
	    set
	    {
	      __DataType = value;
	      TriggerPropertyChanged("DataType");
	    }  
	  }
	  #endregion
	
	#region ReadComplex and WriteComplex
	    public override void ReadComplex(Serializer aSerializer)
	    {
	
	      // Fields are read through the setters, so reading a record raises three change
	      // notifications. With strict order they are read Name, Value, DataType; otherwise
	      // DataType comes first. Each branch must use the same order as the matching branch in
	      // WriteComplex. A reader that goes by position would otherwise put values into the wrong
	      // properties.
	      if(aSerializer.RecordStrictOrder)
	      {
	        this.Name = (System.String)aSerializer.ReadAnsiString("Name");
	        this.Value = (System.String)aSerializer.ReadAnsiString("Value");
	        this.DataType = (System.String)aSerializer.ReadAnsiString("DataType");
	      }
	      else
	      {
	        this.DataType = (System.String)aSerializer.ReadAnsiString("DataType");
	        this.Name = (System.String)aSerializer.ReadAnsiString("Name");
	        this.Value = (System.String)aSerializer.ReadAnsiString("Value");
	      }
	    }
	    /// <summary>
	    /// Mirrors ReadComplex branch for branch. A change to the order in one method must be made
	    /// in the other.
	    /// </summary>
	    public override void WriteComplex(Serializer aSerializer)
	    {
	      if(aSerializer.RecordStrictOrder)
	      {
	        aSerializer.WriteAnsiString("Name", this.Name);
	        aSerializer.WriteAnsiString("Value", this.Value);
	        aSerializer.WriteAnsiString("DataType", this.DataType);
	      }
	      else
	      {
	        aSerializer.WriteAnsiString("DataType", this.DataType);
	        aSerializer.WriteAnsiString("Name", this.Name);
	        aSerializer.WriteAnsiString("Value", this.Value);
	      }
	    }
	    #endregion
	}
	#endregion

	#region class Parameter_Activator
	[ObfuscationAttribute(Exclude=true,
	                      ApplyToMembers=false)]
	[Activator()]
	public  class Parameter_Activator : TypeActivator
	{
	  /// <summary>
	  /// The new Parameter has all three strings null until ReadComplex sets them.
	  /// </summary>
	  public override object CreateInstance()
	  {
	    return new Parameter();
	  }
	}
	#endregion
}
