namespace ScaleDefinition
{
	/// <summary>
	/// Informazione sulla pesata
	/// </summary>
	public class EVDELIXWeightInfo
	{
		/// <summary>
		/// Every field is a raw string as received, with no parsing or units taken out.
		/// </summary>
		private string pScale;
		private string pBrute;
		private string pNet;
		private string pTare;
		private string pTare1;
		private string pTare2;
		
		/// <summary>
		/// Bilancia
		/// </summary>
		public string Scale 
		{
			get { return pScale; }
		}
		
		/// <summary>
		/// Brutto
		/// </summary>
		public string Brute
		{
			get { return pBrute; }
		}
		
		/// <summary>
		/// Net
		/// </summary>
		public string Net
		{
			get { return pNet; }
		}
		
		/// <summary>
		/// Tara
		/// </summary>
		public string Tare
		{
			get { return pTare; }
		}
		
		/// <summary>
		/// Tara1
		/// </summary>
		public string Tare1
		{
			get { return pTare1; }
		}
		
		/// <summary>
		/// Tara2
		/// </summary>
		public string Tare2
		{
			get { return pTare2; }
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public EVDELIXWeightInfo()
		{
			pScale = string.Empty;
			pBrute = string.Empty;
			pNet = string.Empty;
			pTare = string.Empty;
			pTare1 = string.Empty;
			pTare2 = string.Empty;
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Scale">bilancia</param>
		/// <param name="Brute">brutto</param>
		/// <param name="Net">netto</param>
		/// <param name="Tare">tara</param>
		/// <param name="Tare1">tara1</param>
		/// <param name="Tare2">tara2</param>
		public EVDELIXWeightInfo(string Scale, string Brute, string Net, string Tare, string Tare1, string Tare2)
		{
			// Values are stored as passed, null included. GetString writes a null as an empty
			// field.
			pScale = Scale;
			pBrute = Brute;
			pNet = Net;
			pTare = Tare;
			pTare1 = Tare1;
			pTare2 = Tare2;
		}
		
		/// <summary>
		/// Return complex string info
		/// </summary>
		/// <returns>Complex string</returns>
		public string GetString()
		{
			// Semicolon-separated in constructor order, so a reader must split in the same order:
			// scale, gross, net, tare, tare1, tare2. For example "1;100;80;20;;" has empty tare1
			// and tare2.
			return string.Format("{0};{1};{2};{3};{4};{5}",pScale,pBrute,pNet,pTare,pTare1,pTare2);
		}
		
	}
	
}
