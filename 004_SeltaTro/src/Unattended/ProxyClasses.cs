/*
 * Defines three data types that pass through the SDK's remoting layer. GalleryItem and MenuItem
 * carry a caption, a value and an image, while ListItem carries only a caption and a value. Every
 * property setter raises TriggerPropertyChanged with its own name, and each type reads and writes
 * its fields by name through a Serializer in ReadComplex and WriteComplex. The activator classes
 * named in each Remotable attribute give the SDK a way to create empty instances of these types.
 */
using BranoMex.SDK;

using System;
using System.Reflection;
using System.Resources;
using BranoMex.SDK.Types;
using BranoMex.SDK.Server;
using Unattended;

namespace Unattended
{
	/// <summary>
	/// Caption and Value are declared as ANSI strings in their StreamAs attributes and are also
	/// read and written with explicit ANSI string calls, so the two must be kept in step.
	/// </summary>
	[Obfuscation(Exclude = true)]
    [Remotable(ActivatorClass=typeof(GalleryItem_Activator))]
    public class GalleryItem : ComplexType
    {
        private string __Caption;
        [StreamAs(StreamingFormat.AnsiString)]
        public virtual string Caption
        {
            get { return __Caption; }
            // The string passed to TriggerPropertyChanged must match the property name. Renaming
            // the property without changing it would send notifications under the old name.
            set { __Caption = value; TriggerPropertyChanged("Caption"); }
        }

        private string __Value;
        [StreamAs(StreamingFormat.AnsiString)]
        public virtual string Value
        {
            get { return __Value; }
            set { __Value = value; TriggerPropertyChanged("Value"); }
        }

        private Binary __Image;
        public virtual Binary Image
        {
            get { return __Image; }
            set { __Image = value; TriggerPropertyChanged("Image"); }
        }

        public override void ReadComplex(Serializer aSerializer)
        {
            // When RecordStrictOrder is set, the fields go Caption, Value, Image, and otherwise
            // Caption, Image, Value. Each branch mirrors the matching branch of WriteComplex, so
            // changing the field order on one side means changing it on the other.
            if (aSerializer.RecordStrictOrder) {
				Caption = aSerializer.ReadAnsiString("Caption");
				Value = aSerializer.ReadAnsiString("Value");
				// Image goes through the generic Read with type Binary and a cast, unlike the two
				// strings.
				Image = (Binary)aSerializer.Read("Image", typeof(Binary), BranoMex.SDK.StreamingFormat.Default);
			} else {
				Caption = aSerializer.ReadAnsiString("Caption");
				Image = (Binary)aSerializer.Read("Image", typeof(Binary), BranoMex.SDK.StreamingFormat.Default);
				Value = aSerializer.ReadAnsiString("Value");
			}
		}

        public override void WriteComplex(Serializer aSerializer)
        {
            // The field order here must match ReadComplex for each RecordStrictOrder setting.
            if (aSerializer.RecordStrictOrder) {
				aSerializer.WriteAnsiString("Caption", Caption);
				aSerializer.WriteAnsiString("Value", Value);
				aSerializer.Write("Image", Image, typeof(Binary), BranoMex.SDK.StreamingFormat.Default);
			} else {
				aSerializer.WriteAnsiString("Caption", Caption);
				aSerializer.Write("Image", Image, typeof(Binary), BranoMex.SDK.StreamingFormat.Default);
				aSerializer.WriteAnsiString("Value", Value);
			}
		}
	}
	
	[Activator]
	[Obfuscation(Exclude = true, ApplyToMembers = false)]
	public class GalleryItem_Activator : TypeActivator {
		/// <summary>
		/// Returns an instance with every field null until its setters or ReadComplex assign them.
		/// </summary>
		public override object CreateInstance() {
			return new GalleryItem();
		}
	}
}

namespace Unattended
{
	[Obfuscation(Exclude = true)]
    [Remotable(ActivatorClass=typeof(ListItem_Activator))]
    public class ListItem : ComplexType
    {
        private string __Caption;
        [StreamAs(StreamingFormat.AnsiString)]
        public virtual string Caption
        {
            get { return __Caption; }
            set { __Caption = value; TriggerPropertyChanged("Caption"); }
        }

        private string __Value;
        [StreamAs(StreamingFormat.AnsiString)]
        public virtual string Value
        {
            get { return __Value; }
            set { __Value = value; TriggerPropertyChanged("Value"); }
        }

        public override void ReadComplex(Serializer aSerializer)
        {
            // Both branches use the same Caption then Value order, since ListItem has no Image
            // field to move between orders.
            if (aSerializer.RecordStrictOrder) {
				Caption = aSerializer.ReadAnsiString("Caption");
				Value = aSerializer.ReadAnsiString("Value");
			} else {
				Caption = aSerializer.ReadAnsiString("Caption");
				Value = aSerializer.ReadAnsiString("Value");
			}
		}

        public override void WriteComplex(Serializer aSerializer)
        {
            if (aSerializer.RecordStrictOrder) {
				aSerializer.WriteAnsiString("Caption", Caption);
				aSerializer.WriteAnsiString("Value", Value);
			} else {
				aSerializer.WriteAnsiString("Caption", Caption);
				aSerializer.WriteAnsiString("Value", Value);
			}
		}
	}
	
	[Activator]
	[Obfuscation(Exclude = true, ApplyToMembers = false)]
	public class ListItem_Activator : TypeActivator {
		/// <summary>
		/// Returns an empty ListItem whose Caption and Value are null.
		/// </summary>
		public override object CreateInstance() {
			return new ListItem();
		}
	}
}

namespace Unattended
{
	/// <summary>
	/// Has the same fields, attributes and serialization orders as GalleryItem, and differs only in
	/// type name and activator.
	/// </summary>
	[Obfuscation(Exclude = true)]
    [Remotable(ActivatorClass=typeof(MenuItem_Activator))]
    public class MenuItem : ComplexType
    {
        private string __Caption;
        [StreamAs(StreamingFormat.AnsiString)]
        public virtual string Caption
        {
            get { return __Caption; }
            set { __Caption = value; TriggerPropertyChanged("Caption"); }
        }

        private string __Value;
        [StreamAs(StreamingFormat.AnsiString)]
        public virtual string Value
        {
            get { return __Value; }
            set { __Value = value; TriggerPropertyChanged("Value"); }
        }

        private Binary __Image;
        public virtual Binary Image
        {
            get { return __Image; }
            set { __Image = value; TriggerPropertyChanged("Image"); }
        }

        public override void ReadComplex(Serializer aSerializer)
        {
            // As in GalleryItem, strict order puts Image last, and the other order places it
            // between Caption and Value.
            if (aSerializer.RecordStrictOrder) {
				Caption = aSerializer.ReadAnsiString("Caption");
				Value = aSerializer.ReadAnsiString("Value");
				Image = (Binary)aSerializer.Read("Image", typeof(Binary), BranoMex.SDK.StreamingFormat.Default);
			} else {
				Caption = aSerializer.ReadAnsiString("Caption");
				Image = (Binary)aSerializer.Read("Image", typeof(Binary), BranoMex.SDK.StreamingFormat.Default);
				Value = aSerializer.ReadAnsiString("Value");
			}
		}

        public override void WriteComplex(Serializer aSerializer)
        {
            // Writes in the same per-mode order that ReadComplex reads.
            if (aSerializer.RecordStrictOrder) {
				aSerializer.WriteAnsiString("Caption", Caption);
				aSerializer.WriteAnsiString("Value", Value);
				aSerializer.Write("Image", Image, typeof(Binary), BranoMex.SDK.StreamingFormat.Default);
			} else {
				aSerializer.WriteAnsiString("Caption", Caption);
				aSerializer.Write("Image", Image, typeof(Binary), BranoMex.SDK.StreamingFormat.Default);
				aSerializer.WriteAnsiString("Value", Value);
			}
		}
	}
	
	[Activator]
	[Obfuscation(Exclude = true, ApplyToMembers = false)]
	public class MenuItem_Activator : TypeActivator {
		/// <summary>
		/// Returns an empty MenuItem whose three fields are null.
		/// </summary>
		public override object CreateInstance() {
			return new MenuItem();
		}
	}
}
