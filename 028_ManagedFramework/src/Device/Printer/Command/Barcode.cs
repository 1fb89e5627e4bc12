using System.Collections.Generic;

using ManagedFramework.Device.Printer.Field;


namespace ManagedFramework.Device.Printer.Command {
	/// <summary>
	/// Comando per la stampa di barceode
	/// </summary>
	public class Barcode : ICommand {
		#region variables
		/// <summary>
		/// Unused constant; Name returns the same value directly.
		/// </summary>
		private const CommandName name = CommandName.Barcode;
		private BarcodeType type;
		private string enabled;
		private string marker;
		private string positionX;
		private string positionY;
		private Rotation rotaz;
		private string height;
		private string modulewidth;
		private string barratio;
		private List<AField> fieldsList = new List<AField>();
		/// <summary>
		/// The human-readable text is printed below the barcode unless HRI is set otherwise.
		/// </summary>
		private HRIType hri = HRIType.down;
		#endregion

		#region properties

		/// <summary>
		/// Nome del comando
		/// </summary>
		public virtual CommandName Name { get { return CommandName.Barcode; } }

		/// <summary>
		/// Tipo di barcode
		/// </summary>
		public BarcodeType Type { get { return type; } set { type = value; } }

		/// <summary>
		/// Marker di ciclo
		/// </summary>
		public string Marker { get { return marker; } set { marker = value; } }

		/// <summary>
		/// Attivo/disattivo la stampa del barcode
		/// </summary>
		public string Enabled { get { return enabled; } set { enabled = value; } }

		/// <summary>
		/// Lista dei campi da stampare
		/// </summary>
		public List<AField> FieldsList { get { return fieldsList; } }

		/// <summary>
		/// Posizione X
		/// </summary>
		public string PositionX { get { return positionX; } set { positionX = value; } }

		/// <summary>
		/// Posizione Y
		/// </summary>
		public string PositionY { get { return positionY; } set { positionY = value; } }

		/// <summary>
		/// Rotazione
		/// </summary>
		public Rotation Rotaz { get { return rotaz; } set { rotaz = value; } }

		/// <summary>
		/// Altezza Barcode
		/// </summary>
		public string Height { get { return height; } set { height = value; } }

		/// <summary>
		/// Larghezza del barre del codice
		/// </summary>
		public string ModuleWidth { get { return modulewidth; } set { modulewidth = value; } }

		/// <summary>
		/// Rapporto delle larghezza
		/// </summary>
		public string BarRatio { get { return barratio; } set { barratio = value; } }

		/// <summary>
		/// Posizione della stringa di HRI
		/// </summary>
		public HRIType HRI { get { return hri; } set { hri = value; } }
		#endregion

	}
}
