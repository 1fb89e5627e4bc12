/*
 * Defines the two records the mail relay exchanges: a reply with an error code and a description,
 * and a file attachment with a name, content and media type parts. Each keeps its values in
 * private fields behind virtual properties whose setters raise a property-changed notification.
 * Each streams itself through a Serializer in one of two field orders, chosen by
 * RecordStrictOrder. A paired activator, named in the Remotable attribute, creates the empty
 * instance that ReadComplex then fills.
 */
using System;
using BranoMex.SDK;
using MailRelay;

namespace MailRelay {
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
  [Remotable(ActivatorClass = typeof(RelayResponse_Activator))]
  public class RelayResponse : BranoMex.SDK.Types.ComplexType {
    private long __ErrorCode;
    private string __Description;
    public virtual long ErrorCode {
      get{
      	return __ErrorCode;
      }
      // Each setter raises TriggerPropertyChanged with the property name, so reading a record in
      // ReadComplex raises one notification per field.
      set {
        __ErrorCode = value;
        TriggerPropertyChanged("ErrorCode");
      }
    }
    /// <summary>
    /// This string is streamed as an ANSI string, which matches the ReadAnsiString and
    /// WriteAnsiString calls used for it.
    /// </summary>
    [StreamAs(StreamingFormat.AnsiString)]
    public virtual string Description {
      get{
      	return __Description;
      }
      set {
        __Description = value;
        TriggerPropertyChanged("Description");
      }
    }
    
    public override void ReadComplex(Serializer aSerializer) {
          // In strict order the fields are read in declaration order; otherwise they are read in
          // alphabetical order of their names, so Description comes before ErrorCode. Either way
          // the order must match the WriteComplex branch for the same flag, or values land in the
          // wrong fields.
          if (@aSerializer.RecordStrictOrder) {
            ErrorCode = @aSerializer.ReadInt64("ErrorCode");
            Description = @aSerializer.ReadAnsiString("Description");
        }
        else {
      			Description = @aSerializer.ReadAnsiString("Description");
        	ErrorCode = @aSerializer.ReadInt64("ErrorCode");
        }
    }
    
    public override void WriteComplex(Serializer aSerializer) {
        if (@aSerializer.RecordStrictOrder) {
            @aSerializer.WriteInt64("ErrorCode", ErrorCode);
            @aSerializer.WriteAnsiString("Description", Description);
        }
        else {
        	@aSerializer.WriteAnsiString("Description", Description);
	        @aSerializer.WriteInt64("ErrorCode", ErrorCode);
        }
    }
  }
  
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  [Activator()]
  public class RelayResponse_Activator : BranoMex.SDK.TypeActivator {
    /// <summary>
    /// Returns a new RelayResponse with ErrorCode 0 and Description null until ReadComplex assigns
    /// them.
    /// </summary>
    public override object CreateInstance() {
      return new RelayResponse();
    }
  }
}

namespace MailRelay {
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
  [Remotable(ActivatorClass = typeof(Attachment_Activator))]
  public class Attachment : BranoMex.SDK.Types.ComplexType {
    private string __Name;
    /// <summary>
    /// Holds the attachment content as the SDK's Binary type, which is streamed with the default
    /// format rather than as a string.
    /// </summary>
    private BranoMex.SDK.Types.Binary __File;
    private string __MediaType;
    private string __MediaSubType;
    [StreamAs(StreamingFormat.AnsiString)]
    public virtual string Name {
      get{
      	return __Name;
      }
      set {
        __Name = value;
        TriggerPropertyChanged("Name");
      }
    }
    public virtual BranoMex.SDK.Types.Binary File {
      get{
      	return __File;
      }
      set {
        __File = value;
        TriggerPropertyChanged("File");
      }
    }
    [StreamAs(StreamingFormat.AnsiString)]
    public virtual string MediaType {
      get{
      	return __MediaType;
      }
      set {
        __MediaType = value;
        TriggerPropertyChanged("MediaType");
      }
    }
    [StreamAs(StreamingFormat.AnsiString)]
    public virtual string MediaSubType {
      get{
      	return __MediaSubType;
      }
      set {
        __MediaSubType = value;
        TriggerPropertyChanged("MediaSubType");
      }
    }
    
    public override void ReadComplex(Serializer aSerializer) {
          // The non-strict branch reads in the alphabetical order File, MediaSubType, MediaType,
          // Name, the same sequence WriteComplex writes when the flag is off.
          if (@aSerializer.RecordStrictOrder) {
            Name = @aSerializer.ReadAnsiString("Name");
            // File is read through the generic Read with its type and then cast back to Binary.
            File = (BranoMex.SDK.Types.Binary)@aSerializer.Read("File", typeof(BranoMex.SDK.Types.Binary), StreamingFormat.Default);
            MediaType = @aSerializer.ReadAnsiString("MediaType");
            MediaSubType = @aSerializer.ReadAnsiString("MediaSubType");
        }
        else {
      			File = (BranoMex.SDK.Types.Binary)@aSerializer.Read("File", typeof(BranoMex.SDK.Types.Binary), StreamingFormat.Default);
        	MediaSubType = @aSerializer.ReadAnsiString("MediaSubType");
        	MediaType = @aSerializer.ReadAnsiString("MediaType");
        	Name = @aSerializer.ReadAnsiString("Name");
        }
    }
    
    public override void WriteComplex(Serializer aSerializer) {
        if (@aSerializer.RecordStrictOrder) {
            @aSerializer.WriteAnsiString("Name", Name);
            @aSerializer.Write("File", File, typeof(BranoMex.SDK.Types.Binary), StreamingFormat.Default);
            @aSerializer.WriteAnsiString("MediaType", MediaType);
            @aSerializer.WriteAnsiString("MediaSubType", MediaSubType);
        }
        else {
        		@aSerializer.Write("File", File, typeof(BranoMex.SDK.Types.Binary), StreamingFormat.Default);
        	@aSerializer.WriteAnsiString("MediaSubType", MediaSubType);
	        @aSerializer.WriteAnsiString("MediaType", MediaType);
	        @aSerializer.WriteAnsiString("Name", Name);
        }
    }
  }
  
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  [Activator()]
  public class Attachment_Activator : BranoMex.SDK.TypeActivator {
    public override object CreateInstance() {
      // Returns an Attachment whose fields stay null until ReadComplex sets them.
      return new Attachment();
    }
  }
}

