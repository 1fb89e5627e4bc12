namespace ManagedFramework.Device.Printer.Command {
	/// <summary>
	/// Comando per il taglio dle biglietto
	/// </summary>
	public class Cut : ICommand {
		#region variables
		/// <summary>
		/// Unused constant; Name returns the same value directly.
		/// </summary>
		private const CommandName name = CommandName.Cut;
		private CutType type;
		private string enabled;
		private string marker;

		#endregion

		#region properties

		/// <summary>
		/// Nome del comando
		/// </summary>
		public CommandName Name { get { return CommandName.Cut; } }

		/// <summary>
		/// Tipo di taglo
		/// </summary>
		public CutType Type { get { return type; } set { type = value; } }

		/// <summary>
		/// Marker di ciclo
		/// </summary>
		public string Marker { get { return marker; } set { marker = value; } }

		/// <summary>
		/// Attivo/disattivo il taglio
		/// </summary>
		public string Enabled { get { return enabled; } set { enabled = value; } }

		#endregion

	}
}
