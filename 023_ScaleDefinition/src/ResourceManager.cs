namespace ScaleDefinition
{
	public static class ResourceManager
	{
		/// <summary>
		/// Restituisce la stringa associata alla risorsa passata
		/// dal modulo Misure Di Peso
		/// </summary>
		/// <param name="idError">Id della risorsa di cui vogliamo conoscere la stringa</param>
		/// <returns>Stringa corrispondente all'idError passato in input</returns>
		public static string GetEVDELIXResource(string idError)
		{
			// Looks up the key in the current UI culture. Keys match EVDELIXWeightStatus names, so
			// status.ToString() can be passed. An unknown key gives null.
			return ScaleDefinition.Resource.ResourceManager.GetString(idError);
		}
	}
}
