namespace ManagedFramework.Device.Reader
{
	/// <summary>
	/// Definizione di Device per il contollo del componente RFID
	/// 
	/// Per il momento il device non implementa i metodi che sono invece implementati in Command perchè completamente trasparenti
	/// </summary>
	public class Device: Command
	{
		#region Contruttori
		/// <summary>
		/// Adds nothing to Command. All behaviour comes from the base class, built with the same
		/// four identifiers.
		/// </summary>
		public Device(string nodeName, string subsystem,string serviceName, string instanceName):base(nodeName, subsystem, serviceName, instanceName)
		{ 

		}
		#endregion
	}
}
