/*
 * Fixed integer codes for template actions, plus GetCaption, which turns a code into its display
 * name. EAbort is a separate exception type that has only the standard constructors.
 */
using System;
using System.Collections.Generic;

namespace SeltaTro.Template.Code
{
	/// <summary>
	/// Adds nothing beyond the three standard Exception constructors, so it differs from Exception
	/// only by its type, which catch blocks can match on.
	/// </summary>
	public class EAbort : System.Exception
	{
		public EAbort() : base() { }
		public EAbort(string message) : base(message) { }
		public EAbort(string message, Exception innerException) : base(message, innerException) { }
	}

	static public class Actions
	{
		/// <summary>
		/// The codes run from 0 through 72 with no gaps, and each one has a case in GetCaption.
		/// Values must stay unique, because a switch cannot hold two cases with the same constant.
		/// const values are compiled into the code that uses them, so renumbering requires
		/// rebuilding those callers.
		/// </summary>
		public const int AlphaKb = 0;
		public const int NumberKb = 1;
		public const int Gallery = 2;
		public const int List = 3;
		public const int Dynamic = 4;
		public const int ClearVar = 5;
		public const int SetVar = 6;
		public const int IsSet = 7;
		public const int LoadVar = 8;
		public const int SaveVar = 9;
		public const int ReadString = 10;
		public const int WriteString = 11;
		public const int Confirmation = 12;
		public const int SetOutput = 13;
		public const int IsActive = 14;
		public const int Gross = 15;
		public const int Tare = 16;
		public const int Net = 17;
		public const int HiresNet = 18;
		public const int AutoTare = 19;
		public const int ManualTare = 20;
		public const int Zero = 21;
		public const int Lookup = 22;
		public const int LookupRow = 23;
		public const int Abort = 24;
		public const int Goto = 25;
		public const int Gosub = 26;
		public const int ReadInt = 27;
		public const int WriteInt = 28;
		public const int ReadDouble = 29;
		public const int WriteDouble = 30;
		public const int ReadBoolean = 31;
		public const int WriteBoolean = 32;
		public const int Iif = 33;
		public const int MessageBox = 34;
		public const int MathAbs = 35;
		public const int MathAdd = 36;
		public const int MathDivide = 37;
		public const int MathMultiply = 38;
		public const int MathSubtract = 39;
		public const int MathCompare = 40;
		public const int SelectScale = 41;
		public const int GetId = 42;
		public const int SetId = 43;
		public const int SendTx = 44;
		public const int RedLight = 45;
		public const int GreenLight = 46;
		public const int Print = 47;
		public const int Return = 48;
		public const int Substring = 49;
		public const int StrLength = 50;
		public const int EnableItem = 51;
		public const int DisableItem = 52;
		public const int MathMin = 53;
		public const int MathMax = 54;
		public const int ShowMsg = 55;
		public const int HideMsg = 56;
		public const int Menu = 57;
		public const int MathRound = 58;
		public const int StrFormat = 59;
		public const int GotoLine = 60;
		public const int IsStable = 61;
		public const int SendMail = 62;
		public const int ActivateSetpoint = 63;
		public const int DeactivateSetpoint = 64;
		public const int ElapsedTime = 65;
		public const int UpdateActive = 66;
		public const int UpdateInactive = 67;
		public const int EnableTx = 68;
		public const int DisableTx = 69;
		public const int HideWeight = 70;
		public const int ShowWeight = 71;
		public const int AuxPrint = 72;

		/// <summary>
		/// Maps a code to its caption; for example, 33 returns "If/then/else" and 34 returns
		/// "Dialog", so captions do not always echo the constant names. Any value outside 0 through
		/// 72, including negative values, returns "??".
		/// </summary>
		public static string GetCaption(int Action)
		{
			// In places the case order differs from numeric order, such as Zero listed before
			// AutoTare and LookupRow placed among the math codes; a switch matches by value, so
			// the order has no effect.
			switch (Action)
			{
				case Actions.AlphaKb: return "Alpha Keyboard";
				case Actions.NumberKb: return "Number Keyboard";
				case Actions.Gallery: return "Gallery";
				case Actions.List: return "Pick List";
				case Actions.Dynamic: return "Dynamic Gallery";
				case Actions.ClearVar: return "Clear Variable";
				case Actions.SetVar: return "Set Variable";
				case Actions.IsSet: return "Is Variable Set";
				case Actions.LoadVar: return "Load Variable";
				case Actions.SaveVar: return "Save Variable";
				case Actions.ReadString: return "Read String";
				case Actions.WriteString: return "Write String";
				case Actions.Confirmation: return "Confirmation";
				case Actions.SetOutput: return "Set Output";
				case Actions.IsActive: return "Is Input Active";
				case Actions.Gross: return "Get Gross";
				case Actions.Tare: return "Get Tare";
				case Actions.Net: return "Get Net";
				case Actions.HiresNet: return "Get Hires Net";
				case Actions.Zero: return "Zero Scale";
				case Actions.AutoTare: return "Auto Tare";
				case Actions.ManualTare: return "Manual Tare";
				case Actions.Lookup: return "Lookup Value";
				case Actions.Abort: return "Abort";
				case Actions.Goto: return "Goto";
				case Actions.Gosub: return "Gosub";
				case Actions.ReadInt: return "Read Integer";
				case Actions.WriteInt: return "Write Integer";
				case Actions.ReadDouble: return "Read Double";
				case Actions.WriteDouble: return "Write Double";
				case Actions.ReadBoolean: return "Read Boolean";
				case Actions.WriteBoolean: return "Write Boolean";
				case Actions.Iif: return "If/then/else";
				case Actions.MessageBox: return "Dialog";
				case Actions.MathAbs: return "Abs";
				case Actions.MathAdd: return "Add";
				case Actions.MathDivide: return "Divide";
				case Actions.MathMultiply: return "Multiply";
				case Actions.MathSubtract: return "Subtract";
				case Actions.LookupRow: return "Lookup Row";
				case Actions.MathCompare: return "Compare";
				case Actions.SelectScale: return "SelectScale";
				case Actions.GetId: return "Get Next Id";
				case Actions.SetId: return "Set Next Id";
				case Actions.SendTx: return "Send Transmit";
				case Actions.RedLight: return "Red Light";
				case Actions.GreenLight: return "Green Light";
				case Actions.Print: return "Print";
				case Actions.Return: return "Return";
				case Actions.Substring: return "Substring";
				case Actions.StrLength: return "String Length";
				case Actions.EnableItem: return "Enable Item";
				case Actions.DisableItem: return "Disable Item";
				case Actions.MathMax: return "Max Value";
				case Actions.MathMin: return "Min Value";
				case Actions.ShowMsg: return "Show Idle Message";
				case Actions.HideMsg: return "Hide Idle Message";
				case Actions.Menu: return "Menu";
				case Actions.MathRound: return "Round";
				case Actions.StrFormat: return "Format String";
				case Actions.GotoLine: return "Goto Line";
				case Actions.IsStable: return "Is Stable";
				case Actions.SendMail: return "Send Mail";
				case Actions.ActivateSetpoint: return "Activate Setpoint";
				case Actions.DeactivateSetpoint: return "Deactivate Setpoint";
				case Actions.ElapsedTime: return "Calculate Time Elapsed";
				case Actions.UpdateActive: return "Update Active Target(s)";
				case Actions.UpdateInactive: return "Update Inactive Target(s)";
				case Actions.EnableTx: return "Enable Tx";
				case Actions.DisableTx: return "Disable Tx";
				case Actions.HideWeight: return "Hide Weight";
				case Actions.ShowWeight: return "Show Weight";
				// A new action needs both a constant and a case here; without the case, its
				// caption shows as "??".
				case Actions.AuxPrint: return "Aux Print";
				default: return "??";
			}
		}
	}
}
