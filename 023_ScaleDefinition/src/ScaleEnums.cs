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
		TAREP2,
		// Names used by other parts
		Net = NET, Gross = GROSS, Tare = TARE, TareP1 = TAREP1, TareP2 = TAREP2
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
		UNKNOWN,
		Virtual,
		Indicator,
		TrafficLight,
		IND431,
		MettlerToledoSICS,
		A8155,
		CB551,
		CB552,
		// Names used by other parts
		Internal = INTERNAL, Serial = REPEATER, Network = REMOTE, Remote = REMOTE,
		Sum = SUM_STD, SumAB = SUM_STD, INTERNALSUMSCALE = SUM_STD, TotalScale = SUM_STD, KG_D = SUM_STD,
		SumEx = SUM_CFG, SumCFG = SUM_CFG, CONFIGSUMSCALE = SUM_CFG, Summing = SUM_CFG, KG_SD = SUM_CFG,
		TerminaleMulti = CB551, Terminale9213 = CB552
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
		SECONDARY,
		Unknown,
		Grams,
		// Names used by other parts
		MainUnit = MAIN, SecondaryUnit = SECONDARY
	}

	/// <summary>
	/// Tipo di tara
	/// </summary>
	public enum TareType
	{
		MAIN,
		P1,
		P2,
		// Names used by other parts
		Tare = MAIN, Zero = MAIN, Manual = MAIN, Weight = MAIN, PresetTare = MAIN,
		Preset1 = P1, PresetTare1 = P1, Tare1 = P1, Variable = P1,
		Preset2 = P2, PresetTare2 = P2, Tare2 = P2, Preset = P2
	}

	/// <summary>
	/// Tipo di tara visualizzata
	/// </summary>
	public enum TareTypeEnum
	{
		T,
		PT,
		P,
		NONE,
		// Names used by other parts
		Tare = T, TareTare = T, Preset = T, AutoTare = T, DYNAMIC = T,
		PresetTare = PT, TareTareP = PT, PresetPT = PT, STATIC = PT,
		Set = P, PredTare = P, Predicted = P,
		NoTare = NONE, NotExist = NONE, Absent = NONE, NetSet = NONE
	}

	/// <summary>
	/// Unità di misura del volume
	/// </summary>
	public enum VolumeUoM
	{
		L,
		ML,
		mL = ML
	}

	/// <summary>
	/// Campo di pesatura
	/// </summary>
	public enum WRangeEnum
	{
		W1,
		W2,
		W3,
		NONE,
		// Names used by other parts
		R1 = W1, Range1 = W1, R2 = W2, Range2 = W2, R3 = W3, Range3 = W3, NoRange = NONE, NotExist = NONE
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
		T,
		// Names used by other parts
		g = G, Gram = G, Kg = KG, Kilogram = KG, Lb = LB, Pound = LB, Ton = TN, Oz = OZ, Ounce = OZ, Tonne = T
	}
}
