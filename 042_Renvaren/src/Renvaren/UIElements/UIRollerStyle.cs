/*
 * Holds the colours, sizes, frame counts and fonts used to paint a roller, and saves or loads them
 * as attributes of one XML element. Instances are built from two gray levels or copied from
 * another style. The two fonts are static and created by the first constructor call, so every
 * style built that way shares the same Font objects. ReadXml can replace them on one instance
 * only. HasGlass is neither written nor read.
 */
using System;
using System.Drawing;
using Renvaren.UIElements;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
	class UIRollerStyle : IUISerializable
	{
		public UIRollerStyle( byte start, byte end )
		{
			StartGradientGray = start;
			EndGradientGray = end;
			// The fonts are created once, from the default control font's family at 7 and 17
			// points, and reused by later instances.
			if( _RollerTitle == null ) _RollerTitle = new Font( Fonts.Default.Control.Name, 7, FontStyle.Regular);
			if( _RollerText == null ) _RollerText = new Font( Fonts.Default.Control.Name, 17, FontStyle.Regular);
			m_Title = _RollerTitle;
			m_Text = _RollerText;
		}
		public UIRollerStyle( UIRollerStyle src )
		{
			// Only these members are copied. DefaultHeight, the paddings and both title colours
			// keep their initial values rather than the source's. Fonts are shared by reference,
			// not cloned.
			StartGradientGray = src.StartGradientGray;
			EndGradientGray = src.EndGradientGray;
			VFrames = src.VFrames;
			HFrames = src.HFrames;
			HFrameSize = src.HFrameSize;
			HasGlass = src.HasGlass;
			m_Title = src.m_Title;
			m_Text = src.m_Text;
		}


		// G & S
		protected Font m_Text;
		protected Font m_Title;
		public Font Text { get { return m_Text; } }
		public Font Title { get { return m_Title; } }

		// Public properties
		public bool HasGlass = true;
		public byte StartGradientGray;
		public byte EndGradientGray;
		public byte VFrames;
		public int DefaultHeight = 140;
		// Items on the roller
		public byte HFrames = 82;
		public byte HFrameSize = 1;
		public byte HPadding = 4;
		public byte VPadding = 10;
		// Title
		public Color TitleColor = Color.FromArgb(220, 220, 220);
		public Color TitleBackColor = Color.Black;

		/// <summary>
		/// The static fonts have no initializer, so they are still null when this instance is
		/// built, and this call creates them.
		/// </summary>
		public static UIRollerStyle Empty = new UIRollerStyle( 0, 239 );

		private static Font _RollerTitle;
		private static Font _RollerText;

		#region Serialization
		public void WriteXml( UIWriter writer, string name )
		{
			writer.WriteStartElement( name );
			// The attribute names here must match the case labels in ReadXml for a round trip.
			writer.WriteAttributeString("StartGray", StartGradientGray.ToString());
			writer.WriteAttributeString("EndGray", EndGradientGray.ToString());

			writer.WriteAttributeString( "DefaultHeight", DefaultHeight.ToString() );
			writer.WriteAttributeString( "VFrames", VFrames.ToString() );
			writer.WriteAttributeString( "HFrames", HFrames.ToString() );
			writer.WriteAttributeString( "HFrameSize", HFrameSize.ToString() );
			writer.WriteAttributeString( "HPadding", HPadding.ToString() );
			writer.WriteAttributeString( "VPadding", VPadding.ToString() );
			writer.WriteAttributeString( "TitleColor", TypeConverterEx.ColorToString(TitleColor) );
			writer.WriteAttributeString( "TitleBackColor", TypeConverterEx.ColorToString(TitleBackColor) );

			writer.WriteAttributeString( "Text", TypeConverterEx.FontToString( Text ) );
			writer.WriteAttributeString( "Title", TypeConverterEx.FontToString( Title ) );

			writer.WriteEndElement();
		}

		public void ReadXml( UIReader reader )
		{
			while( reader.MoveToNextAttribute() )
			{
				switch( reader.Name )
				{
					// Unknown attribute names are skipped. Non-numeric text makes Convert.ToInt32
					// throw. In the default unchecked context the byte cast keeps the low 8 bits,
					// so "300" becomes 44.
					case "StartGray": this.StartGradientGray = (byte)Convert.ToInt32( reader.Value ); break;
					case "EndGray": this.EndGradientGray = (byte)Convert.ToInt32( reader.Value ); break;
					case "DefaultHeight": DefaultHeight = Convert.ToInt32( reader.Value ); break;
					case "VFrames": VFrames = (byte)Convert.ToInt32( reader.Value ); break;
					case "HFrames": HFrames = (byte)Convert.ToInt32( reader.Value ); break;
					case "HFrameSize": HFrameSize = (byte)Convert.ToInt32( reader.Value ); break;
					case "HPadding": HPadding = (byte)Convert.ToInt32( reader.Value ); break;
					case "VPadding": VPadding = (byte)Convert.ToInt32( reader.Value ); break;
					case "TitleColor": TitleColor = reader.ToColor( reader.Value ); break;
					case "TitleBackColor": TitleBackColor = reader.ToColor( reader.Value ); break;

					case "Text": m_Text = TypeConverterEx.ToFont( reader.Value ); break;
					case "Title": m_Title = TypeConverterEx.ToFont( reader.Value ); break;

				}
			}
		}
		#endregion
	}
}
