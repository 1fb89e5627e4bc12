/*
 * Parameter is a remotable record of three ANSI strings (Name, Value, DataType) that streams
 * itself field by field through a Serializer. ComplexType is its base: it raises PropertyChanged
 * from each setter and by default streams the whole object in one call, reports the runtime class
 * name and has no attributes. Parameter_Activator, named in Parameter's Remotable attribute,
 * builds a blank Parameter through the TypeActivator contract. Because reading assigns through the
 * setters, deserializing a Parameter raises one PropertyChanged per field.
 */
using System;
using System.Reflection;
using BranoMex.SDK;
using BranoMex.SDK.Types;

namespace SeltaTro	{
  #region Parameter
  [Obfuscation(Exclude=true)]
  [Remotable(ActivatorClass=typeof(Parameter_Activator))]
  public  class Parameter : ComplexType {
    private string __Name;
    [StreamAs(StreamingFormat.AnsiString)]
    public virtual string Name {
      get { return __Name; }
      set { __Name = value; TriggerPropertyChanged("Name"); }
    } 
    private string __Value;
    [StreamAs(StreamingFormat.AnsiString)]
    public virtual string Value {
      get { return __Value; }
      set { __Value = value; TriggerPropertyChanged("Value"); }
    } 
    private string __DataType;
    [StreamAs(StreamingFormat.AnsiString)]
    public virtual string DataType {
      get { return __DataType; }
      set { __DataType = value; TriggerPropertyChanged("DataType"); }
    } 
    /// <summary>
    /// The read order must match WriteComplex for the same RecordStrictOrder value. In strict order
    /// that is Name, Value, DataType; otherwise DataType comes first. Reordering only one side
    /// would load each string into the wrong property.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        Name = aSerializer.ReadAnsiString("Name");
        Value = aSerializer.ReadAnsiString("Value");
        DataType = aSerializer.ReadAnsiString("DataType");
      }
      else {
        DataType = aSerializer.ReadAnsiString("DataType");
        Name = aSerializer.ReadAnsiString("Name");
        Value = aSerializer.ReadAnsiString("Value");
      }
    }
    /// <summary>
    /// Keep this field order in step with ReadComplex, branch by branch.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteAnsiString("Name", Name);
        aSerializer.WriteAnsiString("Value", Value);
        aSerializer.WriteAnsiString("DataType", DataType);
      }
      else {
        aSerializer.WriteAnsiString("DataType", DataType);
        aSerializer.WriteAnsiString("Name", Name);
        aSerializer.WriteAnsiString("Value", Value);
      }
    }
    public Parameter() : base () {
    	
    }
  }
  #endregion
}
namespace BranoMex.SDK.Types	{
  #region ComplexType ( Abstract Class )
  [Serializable()]
  public abstract  class ComplexType : System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Uses the runtime class, so a Parameter instance reports "Parameter", not "ComplexType".
    /// </summary>
    public virtual string TypeName	{
      get {
        return ((System.Reflection.MemberInfo)(this.GetType())).Name;
      }
    }
    /// <summary>
    /// No attributes by default, so GetAttributeName and GetAttributeValue return null for any
    /// index.
    /// </summary>
    public virtual int GetAttributeCount()  {
      return 0;
    }
    
    public virtual string GetAttributeName(int aIndex)  {
      return null;
    }
    
    public virtual string GetAttributeValue(int aIndex)  {
      return null;
    }
    

    /// <summary>
    /// Fallback that hands the whole object to the serializer; Parameter overrides it and writes
    /// each field itself.
    /// </summary>
    public virtual void WriteComplex(Serializer aSerializer)  {
      aSerializer.WriteObject(this);
    }
    
    public virtual void ReadComplex(Serializer aSerializer)  {
      aSerializer.ReadObject(this);
    }
    
    #region INotifyPropertyChanged Interface impl.
    public ComplexType() : base() {
      // nothing
    }
    
    private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
    
    /// <summary>
    /// Synchronized accessors lock on the instance, so subscribing and unsubscribing from several
    /// threads cannot lose a handler.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        propertyChangedHandler += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
        propertyChangedHandler -= value;
      }
    }

    protected void TriggerPropertyChanged(string propertyName) {
      // With no subscribers, no event arguments are created and the call does nothing.
      if (propertyChangedHandler != null) propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    #endregion
  }
  #endregion
}
namespace BranoMex.SDK	{
  #region TypeActivator ( Abstract Class )
  public abstract  class TypeActivator {
    public abstract object CreateInstance();
    
  }
  #endregion
}
namespace SeltaTro	{
  #region Parameter_Activator
  [Obfuscation(Exclude=true, ApplyToMembers=false)]
  [Activator()]
  public  class Parameter_Activator : TypeActivator {
    /// <summary>
    /// Returns a Parameter with all three strings unset, ready for ReadComplex to fill.
    /// </summary>
    public override object CreateInstance() {
      return new Parameter();
    }
  }
  #endregion
}
