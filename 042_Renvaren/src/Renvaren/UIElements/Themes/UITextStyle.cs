/*
 * Holds text style entries and decodes them into a UIText on demand: each read of Text decodes
 * only the entries added since m_lastDecodedIndex, so later entries are picked up on the next
 * read. ReadXml fills the UIText directly, and WriteXml writes it only when it is not empty.
 */
using StyleValue = Renvaren.UIElements.Themes.UIBaseStyle.StyleValue;

namespace Renvaren.UIElements.Themes {
	using System;
	using System.Drawing;
	using Renvaren.UIElements;
	using System.Xml.Serialization;

	public class UITextStyle : StyleValues {
		private UIText m_text = new UIText();

		public override void Dispose() {
			m_text = null;
		}

		public UIText Text {
			get {
				if (m_lastDecodedIndex < m_styleValues.Count)
					DecodeTextStyle();
				return m_text;
			}
		}

		/// <summary>
		/// Empty ForeColor and ForeShadow become Transparent, and any entry left not marked as
		/// known flags the style as containing unknown data.
		/// </summary>
		private void DecodeTextStyle() {
			for (int i = m_lastDecodedIndex; i < m_styleValues.Count; i++) {
				StyleValue value = m_styleValues[i];
				switch (value.Name) {
					case "ForeColor": { Color c = (Color)value.Value; if (c.IsEmpty) c = Color.Transparent; m_text.ForeColor = c; value.KnownProperty = true; } break;
					case "ForeShadow": { Color c = (Color)value.Value; if (c.IsEmpty) c = Color.Transparent; m_text.ForeShadow = c; value.KnownProperty = true; } break;
					case "Font": { m_text.Font = value.Value as Font; value.KnownProperty = true; } break;
				}
				if (!value.KnownProperty)
					m_flags |= InternalStyleFlags.ContainsUnknownData;
			}
			m_lastDecodedIndex = m_styleValues.Count;
		}
		public override void WriteXml(UIWriter writer, string name) {
			UIText text = Text;
			if(text != null && ! text.IsEmpty)
				text.WriteXml(writer, name);
		}

		public override void ReadXml(UIReader reader) {
			m_text.ReadXml(reader);
		}
	}
}
