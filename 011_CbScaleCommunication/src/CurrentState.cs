/*
 * Holds one snapshot of weight readings and the parsed status word, built from a name-to-value
 * dictionary returned by a scale read. Weight fields stay as text. The flag properties and TareSet
 * read through the StatusWord16 object, and GetScaleStatus hands out that same object as
 * IScaleStatus. If any expected key is missing, every field falls back to the invalid state.
 */
using System;
using ScaleDefinition;
using System.Collections.Generic;

namespace CbScaleCommunication
{

	internal class CurrentState : IScaleData
	{
		private string pGross;
		private string pTare;
		private string pTare1;
		private string pTare2;
		private string pNet;
		private StatusWord16 pStatusWord;

		public string Gross { get { return pGross; } }

		public string Tare { get { return pTare; } }

		public string Tare1 { get { return pTare1; } }

		public string Tare2 { get { return pTare2; } }

		public string Net { get { return pNet; } }

		public bool UnderWeight { get { return pStatusWord.UnderWeight; } }

		/// <summary>
		/// Combines two status bits. With no tare set the result is NONE; otherwise the tare type
		/// bit gives DYNAMIC when true and STATIC when false.
		/// </summary>
		public TareTypeEnum TareSet
		{
			get
			{
				if (pStatusWord.TareSet)
				{
					if (pStatusWord.TareType)
					{
						return TareTypeEnum.DYNAMIC;
					}
					return TareTypeEnum.STATIC;
				}
				else
				{
					return TareTypeEnum.NONE;
				}
			}
		}

		public bool StableWeight { get { return pStatusWord.StableWeight; } }

		public bool OverWeight { get { return pStatusWord.OverWeight; } }

		public bool MinWeight { get { return pStatusWord.MinWeight; } }

		public bool CenterZero { get { return pStatusWord.CenterZero; } }

		public String StatusWord { get { return pStatusWord.StatusWord; } }

		public CurrentState()
		{
			setInvalidStatus();
		}

		/// <summary>
		/// Keys are checked in the order gross, net, tare, tare 1, tare 2, status word. The first
		/// missing key resets all fields and stops, so a dictionary without the net key leaves
		/// gross empty even when gross was present. A value equal to Not valid in any letter case
		/// becomes an empty string, or a null status word.
		/// </summary>
		public CurrentState(Dictionary<string, string> Parameters)
		{
			string key;
			string value;
			key = ScaleProperties.ConvertEnum(ScaleProperties.ScalesPropertiesType.GROSS);
			if (Parameters.ContainsKey(key))
			{
				value = Parameters[key];
				pGross = !value.Equals("Not valid", StringComparison.OrdinalIgnoreCase) ? value : string.Empty;
			}
			else
			{
				setInvalidStatus();
				return;
			}

			key = ScaleProperties.ConvertEnum(ScaleProperties.ScalesPropertiesType.NET);
			if (Parameters.ContainsKey(key))
			{
				value = Parameters[key];
				pNet = !value.Equals("Not valid", StringComparison.OrdinalIgnoreCase) ? value : string.Empty;
			}
			else
			{
				setInvalidStatus();
				return;
			}

			key = ScaleProperties.ConvertEnum(ScaleProperties.ScalesPropertiesType.TARE);
			if (Parameters.ContainsKey(key))
			{
				value = Parameters[key];
				pTare = !value.Equals("Not valid", StringComparison.OrdinalIgnoreCase) ? value : string.Empty;
			}
			else
			{
				setInvalidStatus();
				return;
			}

			key = ScaleProperties.ConvertEnum(ScaleProperties.ScalesPropertiesType.TARE_P1);
			if (Parameters.ContainsKey(key))
			{
				value = Parameters[key];
				pTare1 = !value.Equals("Not valid", StringComparison.OrdinalIgnoreCase) ? value : string.Empty;
			}
			else
			{
				setInvalidStatus();
				return;
			}

			key = ScaleProperties.ConvertEnum(ScaleProperties.ScalesPropertiesType.TARE_P2);
			if (Parameters.ContainsKey(key))
			{
				value = Parameters[key];
				pTare2 = !value.Equals("Not valid", StringComparison.OrdinalIgnoreCase) ? value : string.Empty;
			}
			else
			{
				setInvalidStatus();
				return;
			}

			key = ScaleProperties.ConvertEnum(ScaleProperties.ScalesPropertiesType.STATUS_WORD);
			if (Parameters.ContainsKey(key))
			{
				value = Parameters[key];
				pStatusWord = !value.Equals("Not valid", StringComparison.OrdinalIgnoreCase) ? new StatusWord16(value) : null;
			}
			else
			{
				setInvalidStatus();
			}
		}

		public IScaleStatus GetScaleStatus()
		{
			return pStatusWord;
		}

		/// <summary>
		/// Empty strings and a null status word make up the invalid state, so GetScaleStatus
		/// returns null after this runs.
		/// </summary>
		private void setInvalidStatus()
		{
			pNet = string.Empty;
			pGross = string.Empty;
			pTare = string.Empty;
			pTare1 = string.Empty;
			pTare2 = string.Empty;
			pStatusWord = null;
			return;
		}
	}
}
