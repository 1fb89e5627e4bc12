/*
 * Base class for layout commands that turn data rows into printer command text. Derived types
 * implement GetCommand, and the base class decides from an optional resource whether the command
 * is enabled. The base class also maps font and string settings to the short codes used in the
 * output.
 */
using System;
using System.Data;
using ManagedFramework.Utility;
using ManagedFramework.Device.Printer.Command;

namespace ManagedFramework.Device.Printer.LayoutV2.Command
{
	internal abstract class ACommand
	{
		/// <summary>
		/// Names the resource that Enabled reads. An empty value means the command has no condition
		/// and is always enabled.
		/// </summary>
		private String pEnableValue = string.Empty;
		public ACommand(String EnableFnc)
		{
			pEnableValue = EnableFnc;
		}

		public Boolean Enabled
		{
			get
			{
				// Short-circuits, so no lookup happens for an empty name. Otherwise the looked-up
				// object is converted to a bool, and a null result converts to false.
				return string.IsNullOrEmpty(pEnableValue) || Convert.ToBoolean(RetrieveResource.Instance.TryRetrieveObject(pEnableValue));
			}
		}

		public abstract string GetCommand(DataRow[] Rows, Boolean test);

		protected string getFontFamilyID(string FontFamilyEnum)
		{
			if (string.IsNullOrEmpty(FontFamilyEnum))
			{
				return "N";
			}

			switch (FontFamilyEnum)
			{
				case "Small":
					return "S";
				case "Normal":
					return "N";
				case "Large":
					return "L";
			}
			//i valori possibili sono L (large), S(Small) e N(Normal)
			return "N";
		}

		protected string getFontTypeID(string FontTypeEnum)
		{
			if (string.IsNullOrEmpty(FontTypeEnum))
			{
				return "1";
			}
			//i valori possibili sono 
			/// Normal = 1,
			/// Compress = 2,
			/// DoubleBeat = 3,
			/// Cursive = 4,
			/// Underline = 5,
			/// DoubleBeat_Cursive = 6,
			/// DoubleBeat_Underline = 7,
			/// Cursive_Underline = 8,
			switch (FontTypeEnum)
			{
				case "Normal":
					return "1";
				case "Compress":
					return "2";
				case "DoubleBeat":
					return "3";
				case "Cursive":
					return "4";
				case "Underline":
					return "5";
				case "DoubleBeat_Cursive":
					return "6";
				case "DoubleBeat_Underline":
					return "7";
				case "Cursive_Underline":
					return "8";
				default:
					return "1";
			}
		}

		/// <summary>
		/// Empty or null input yields Default unchanged. Otherwise the value is padded on the left
		/// with spaces and is never shortened. For example, "7" with MinLength 3 gives "  7", while
		/// "1234" stays "1234".
		/// </summary>
		protected string getValidString(string Value, string Default, int MinLength)
		{
			if (string.IsNullOrEmpty(Value))
				return Default;

			return Value.PadLeft(MinLength);
		}
	}
}
