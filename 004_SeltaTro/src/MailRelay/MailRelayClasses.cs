/*
 * Defines two data records that the BranoMex SDK can carry between client and server:
 * RelayResponse, holding an error code and a description, and Attachment, holding a name, binary
 * file content and a media type and subtype. Each record is paired with an activator, named by its
 * Remotable attribute, whose CreateInstance returns an empty instance. The SDK can then fill that
 * instance through ReadComplex. Every property setter stores the value and raises a change
 * notification. ReadComplex and WriteComplex each pick their field order from the serializer's
 * RecordStrictOrder flag, and the two must stay in step.
 */
using System;
using System.Reflection;
using BranoMex.SDK;
using BranoMex.SDK.Types;
using MailRelay;

namespace MailRelay
{
	/// <summary>
	/// Returns a new, empty RelayResponse with default field values; RelayResponse's Remotable
	/// attribute names this class as its activator.
	/// </summary>
	[BranoMex.SDK.Activator]
	[Obfuscation(ApplyToMembers=false, Exclude=true)]
	public class RelayResponse_Activator : BranoMex.SDK.TypeActivator
	{
		public RelayResponse_Activator()
		{
		}
		
		public override object CreateInstance()
		{
			return new RelayResponse();
		}
	}
	
	/// <summary>
	/// Carries a 64-bit ErrorCode and a Description string; both are written and read by the two
	/// methods at its end.
	/// </summary>
	[Remotable(ActivatorClass=typeof(RelayResponse_Activator))]
	[Obfuscation(Exclude=true)]
	public class RelayResponse : BranoMex.SDK.Types.ComplexType
	{
		private long __ErrorCode;
		
		private string __Description;
		
		public virtual long ErrorCode
		{
			get
			{
				return __ErrorCode;
			}
			set
			{
				__ErrorCode = value;
				// The notification fires on every assignment, including a reader's assignments in
				// ReadComplex and assignments of an unchanged value.
				TriggerPropertyChanged("ErrorCode");
			}
		}
		
		/// <summary>
		/// Description travels as an ANSI string, the same format ReadComplex and WriteComplex use
		/// for it.
		/// </summary>
		[StreamAs(BranoMex.SDK.StreamingFormat.AnsiString)]
		public virtual string Description
		{
			get
			{
				return __Description;
			}
			set
			{
				__Description = value;
				TriggerPropertyChanged("Description");
			}
		}
		
		/// <summary>
		/// Each branch reads the fields in the same order that the matching branch of WriteComplex
		/// writes them. A field added here must be added there, in the same position in both
		/// branches.
		/// </summary>
		public override void ReadComplex(Serializer aSerializer)
		{
			// Strict order follows declaration order (ErrorCode, Description); otherwise fields go
			// alphabetically by name (Description, ErrorCode).
			if (aSerializer.RecordStrictOrder)
			{
				ErrorCode = aSerializer.ReadInt64("ErrorCode");
				Description = aSerializer.ReadAnsiString("Description");
			}
			else
			{
				Description = aSerializer.ReadAnsiString("Description");
				ErrorCode = aSerializer.ReadInt64("ErrorCode");
			}
		}
		
		public override void WriteComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteInt64("ErrorCode", ErrorCode);
				aSerializer.WriteAnsiString("Description", Description);
			}
			else
			{
				aSerializer.WriteAnsiString("Description", Description);
				aSerializer.WriteInt64("ErrorCode", ErrorCode);
			}
		}
	}
	
}
namespace MailRelay
{
	[BranoMex.SDK.Activator]
	[Obfuscation(ApplyToMembers=false, Exclude=true)]
	public class Attachment_Activator : BranoMex.SDK.TypeActivator
	{
		public Attachment_Activator()
		{
		}
		
		public override object CreateInstance()
		{
			return new Attachment();
		}
	}
	
	[Remotable(ActivatorClass=typeof(Attachment_Activator))]
	[Obfuscation(Exclude=true)]
	public class Attachment : BranoMex.SDK.Types.ComplexType
	{
		/// <summary>
		/// Name, MediaType and MediaSubType are ANSI strings, while File holds Binary content that
		/// goes through the serializer's general Read and Write with the Default format.
		/// </summary>
		private string __Name;
		
		private BranoMex.SDK.Types.Binary __File;
		
		private string __MediaType;
		
		private string __MediaSubType;
		
		[StreamAs(BranoMex.SDK.StreamingFormat.AnsiString)]
		public virtual string Name
		{
			get
			{
				return __Name;
			}
			set
			{
				__Name = value;
				TriggerPropertyChanged("Name");
			}
		}
		
		public virtual BranoMex.SDK.Types.Binary File
		{
			get
			{
				return __File;
			}
			set
			{
				__File = value;
				TriggerPropertyChanged("File");
			}
		}
		
		[StreamAs(BranoMex.SDK.StreamingFormat.AnsiString)]
		public virtual string MediaType
		{
			get
			{
				return __MediaType;
			}
			set
			{
				__MediaType = value;
				TriggerPropertyChanged("MediaType");
			}
		}
		
		[StreamAs(BranoMex.SDK.StreamingFormat.AnsiString)]
		public virtual string MediaSubType
		{
			get
			{
				return __MediaSubType;
			}
			set
			{
				__MediaSubType = value;
				TriggerPropertyChanged("MediaSubType");
			}
		}
		
		public override void ReadComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				Name = aSerializer.ReadAnsiString("Name");
				// The general Read returns object, so the result is cast back to Binary.
				File = ((BranoMex.SDK.Types.Binary)(aSerializer.Read("File", typeof(BranoMex.SDK.Types.Binary), BranoMex.SDK.StreamingFormat.Default)));
				MediaType = aSerializer.ReadAnsiString("MediaType");
				MediaSubType = aSerializer.ReadAnsiString("MediaSubType");
			}
			else
			{
				// Alphabetical by name, as in the non-strict branch of WriteComplex: File,
				// MediaSubType, MediaType, Name.
				File = ((BranoMex.SDK.Types.Binary)(aSerializer.Read("File", typeof(BranoMex.SDK.Types.Binary), BranoMex.SDK.StreamingFormat.Default)));
				MediaSubType = aSerializer.ReadAnsiString("MediaSubType");
				MediaType = aSerializer.ReadAnsiString("MediaType");
				Name = aSerializer.ReadAnsiString("Name");
			}
		}
		
		/// <summary>
		/// Strict order writes Name, File, MediaType, MediaSubType, matching declaration order and
		/// the first branch of ReadComplex.
		/// </summary>
		public override void WriteComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteAnsiString("Name", Name);
				aSerializer.Write("File", File, typeof(BranoMex.SDK.Types.Binary), BranoMex.SDK.StreamingFormat.Default);
				aSerializer.WriteAnsiString("MediaType", MediaType);
				aSerializer.WriteAnsiString("MediaSubType", MediaSubType);
			}
			else
			{
				aSerializer.Write("File", File, typeof(BranoMex.SDK.Types.Binary), BranoMex.SDK.StreamingFormat.Default);
				aSerializer.WriteAnsiString("MediaSubType", MediaSubType);
				aSerializer.WriteAnsiString("MediaType", MediaType);
				aSerializer.WriteAnsiString("Name", Name);
			}
		}
	}
	
}
