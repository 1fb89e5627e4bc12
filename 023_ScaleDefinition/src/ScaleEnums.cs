namespace ScaleDefinition
{
	/// <summary>
	/// Campi di peso di una bilancia
	/// </summary>
	public enum ScaleField
	{
		NET,
		GROSS,
		TARE,
		TAREP1,
		TAREP2
	}

	/// <summary>
	/// Tipologia di ingresso bilancia
	/// </summary>
	public enum ScaleInputTypology
	{
		SINGLE,
		MULTI,
		SCALES,
		UNKNOW
	}

	/// <summary>
	/// Genere di bilancia
	/// </summary>
	public enum ScaleKind
	{
		INTERNAL,
		REPEATER,
		REMOTE,
		SUM
	}

	/// <summary>
	/// Tipo di bilancia
	/// </summary>
	public enum ScaleType
	{
		INTERNAL,
		REPEATER,
		REMOTE,
		SUM_STD,
		SUM_CFG,
		UNKNOWN
	}

	/// <summary>
	/// Tipologia di bilancia
	/// </summary>
	public enum ScaleTypology
	{
		DIGITAL,
		ANALOG,
		SUM,
		UNKNOW
	}

	/// <summary>
	/// Unità di misura della bilancia
	/// </summary>
	public enum ScaleUnit
	{
		CURRENT,
		MAIN,
		SECONDARY
	}

	/// <summary>
	/// Tipo di tara
	/// </summary>
	public enum TareType
	{
		MAIN,
		P1,
		P2
	}

	/// <summary>
	/// Tipo di tara visualizzata
	/// </summary>
	public enum TareTypeEnum
	{
		T,
		PT,
		P,
		NONE
	}

	/// <summary>
	/// Unità di misura del volume
	/// </summary>
	public enum VolumeUoM
	{
		L,
		ML
	}

	/// <summary>
	/// Campo di pesatura
	/// </summary>
	public enum WRangeEnum
	{
		W1,
		W2,
		W3,
		NONE
	}

	/// <summary>
	/// Tipo di peso
	/// </summary>
	public enum WeightTypeEnum
	{
		B,
		NET
	}

	/// <summary>
	/// Unità di misura del peso
	/// </summary>
	public enum WeightUoM
	{
		G,
		KG,
		LB,
		TN,
		OZ,
		T
	}
}
