namespace ManagedFramework.Device.Printer.Field {

	public class AttributesFontField {

		#region variables


		FontColor fontColor;
		FontFormat fontFormat;
		FontName fontName;

		Font font;
		TypeFont typefont;
		/// <summary>
		/// Expansion factors on each axis; they default to 0 when not set.
		/// </summary>
		int expX;
		int expY;
    
		#endregion

		#region properties

		/// <summary>
		/// Colore del font
		/// </summary>
		public FontColor FontColor { get { return fontColor; } set { fontColor = value; } }

		/// <summary>
		/// Grandezza del font
		/// </summary>
		public FontFormat FontFormat { get { return fontFormat; } set { fontFormat = value; } }

		/// <summary>
		/// Nome del font
		/// </summary>
		public FontName FontName { get { return fontName; } set { fontName = value; } }

		/// <summary>
		/// Font
		/// </summary>
		public Font Font { get { return font; } set { font = value; } }

		/// <summary>
		/// Tipo di font (Logico e Fisico)
		/// </summary>
		public TypeFont TypeFont { get { return typefont; } set { typefont = value; } }
    
		/// <summary>
		/// Espansione di X
		/// </summary>
		public int ExpX { get { return expX; } set { expX = value; } }

		/// <summary>
		/// Espansione di Y
		/// </summary>
		public int ExpY { get { return expY; } set { expY = value; } }

		#endregion
	}

	/// <summary>
	/// Rappresenta gli attributi del font per la stampa di un campo
	/// </summary>
	public class Attributes : AttributesFontField {
		#region variables

		Rotation rotaz;
		/// <summary>
		/// When true, the field is printed even if its value is empty.
		/// </summary>
		bool empty;	

		int margin;
		int marginSx;
		int marginDx;

		#endregion

		#region properties

		/// <summary>
		/// Rotazione
		/// </summary>
		public Rotation Rotaz { get { return rotaz; } set { rotaz = value; } }

		/// <summary>
		/// Ritorno se il campo deve essere stampato vuoto
		/// </summary>
		public bool Empty { get { return empty; } set { empty = value; } }

		/// <summary>
		/// Margine a capo
		/// </summary>
		public int Margin { get { return margin; } set { margin = value; } }

		/// <summary>
		/// Margine sx
		/// </summary>
		public int MarginSx { get { return marginSx; } set { marginSx = value; } }

		/// <summary>
		/// Margine dx
		/// </summary>
		public int MarginDx { get { return marginDx; } set { marginDx = value; } }
		#endregion
	}


}
