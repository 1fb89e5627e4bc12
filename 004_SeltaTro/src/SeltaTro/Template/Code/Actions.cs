/*
 * Gives each script action type a fixed integer code and turns a code into the caption shown for
 * it. The codes are consecutive integers from 0 to 72, and GetCaption maps each one through a
 * single switch. Any value it does not know falls back to "??". For example, GetCaption(21)
 * returns "Zero Scale" and GetCaption(99) returns "??".
 */
namespace SeltaTro.Template.Code
{
    /// <summary>
    /// Because these are const, each value is copied into the calling code at compile time, so
    /// changing a number means rebuilding every assembly that uses it.
    /// </summary>
    public static class Actions
    {

        /// <summary>
        /// Codes 0 to 4 are captioned Alpha Keyboard, Number Keyboard, Gallery, Pick List and
        /// Dynamic Gallery.
        /// </summary>
        public const int AlphaKb = 0;
        public const int NumberKb = 1;
        public const int Gallery = 2;
        public const int List = 3;
        /// <summary>
        /// Codes 5 to 9 deal with variables: clear, set, test whether set, load and save, going by
        /// their captions.
        /// </summary>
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
        /// <summary>
        /// Codes 15 to 21 form the scale group, captioned Get Gross, Get Tare, Get Net, Get Hires
        /// Net, Auto Tare, Manual Tare and Zero Scale.
        /// </summary>
        public const int Gross = 15;
        public const int Tare = 16;
        public const int Net = 17;
        public const int HiresNet = 18;
        public const int AutoTare = 19;
        public const int ManualTare = 20;
        public const int Zero = 21;
        public const int Lookup = 22;
        public const int LookupRow = 23;
        /// <summary>
        /// Flow actions are spread out, not kept in one range: Abort, Goto and Gosub are 24 to 26,
        /// Iif is 33, Return is 48 and GotoLine is 60.
        /// </summary>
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
        /// <summary>
        /// The math actions are 35 to 40 plus MathMin 53, MathMax 54 and MathRound 58, so a range
        /// check alone cannot tell whether a code is arithmetic.
        /// </summary>
        public const int MathAbs = 35;
        public const int MathAdd = 36;
        public const int MathDivide = 37;
        public const int MathMultiply = 38;
        public const int MathSubtract = 39;
        public const int MathCompare = 40;
        public const int SelectScale = 41;
        /// <summary>
        /// GetId and SetId are captioned "Get Next Id" and "Set Next Id".
        /// </summary>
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
        /// <summary>
        /// Captioned "Calculate Time Elapsed".
        /// </summary>
        public const int ElapsedTime = 65;
        public const int UpdateActive = 66;
        public const int UpdateInactive = 67;
        public const int EnableTx = 68;
        public const int DisableTx = 69;
        public const int HideWeight = 70;
        public const int ShowWeight = 71;
        /// <summary>
        /// Highest code in use; the numbering has no gaps from 0 up to here.
        /// </summary>
        public const int AuxPrint = 72;

        /// <summary>
        /// Case order has no effect on the result because every label is a distinct constant. If
        /// two constants ever shared a value, the switch would fail to compile with a duplicate
        /// case label.
        /// </summary>
        public static string GetCaption(int Action)
        {
            switch (Action)
            {
                case Abort: return "Abort";
                case ActivateSetpoint: return "Activate Setpoint";
                case AlphaKb: return "Alpha Keyboard";
                case AutoTare: return "Auto Tare";
                case AuxPrint: return "Aux Print";
                case ClearVar: return "Clear Variable";
                case Confirmation: return "Confirmation";
                case DeactivateSetpoint: return "Deactivate Setpoint";
                case DisableItem: return "Disable Item";
                case DisableTx: return "Disable Tx";
                case Dynamic: return "Dynamic Gallery";
                case ElapsedTime: return "Calculate Time Elapsed";
                case EnableItem: return "Enable Item";
                case EnableTx: return "Enable Tx";
                case Gallery: return "Gallery";
                case GetId: return "Get Next Id";
                case Gosub: return "Gosub";
                case Goto: return "Goto";
                case GotoLine: return "Goto Line";
                case GreenLight: return "Green Light";
                case Gross: return "Get Gross";
                case HideMsg: return "Hide Idle Message";
                case HiresNet: return "Get Hires Net";
                case Iif: return "If/then/else";
                case IsActive: return "Is Input Active";
                case IsSet: return "Is Variable Set";
                case IsStable: return "Is Stable";
                case List: return "Pick List";
                case LoadVar: return "Load Variable";
                case Lookup: return "Lookup Value";
                case LookupRow: return "Lookup Row";
                case ManualTare: return "Manual Tare";
                case MathAbs: return "Abs";
                case MathAdd: return "Add";
                case MathCompare: return "Compare";
                case MathDivide: return "Divide";
                case MathMax: return "Max Value";
                case MathMin: return "Min Value";
                case MathMultiply: return "Multiply";
                case MathRound: return "Round";
                case SendMail: return "Send Mail";
                case MathSubtract: return "Subtract";
                case Menu: return "Menu";
                // Several captions differ from the constant names, for example MessageBox shows as
                // "Dialog", Iif as "If/then/else" and MathAbs as "Abs", so the names are not the
                // text users see.
                case MessageBox: return "Dialog";
                case Net: return "Get Net";
                case NumberKb: return "Number Keyboard";
                case Print: return "Print";
                case ReadBoolean: return "Read Boolean";
                case ReadDouble: return "Read Double";
                case ReadInt: return "Read Integer";
                case ReadString: return "Read String";
                case RedLight: return "Red Light";
                case Return: return "Return";
                case SendTx: return "Send Transmit";
                case SaveVar: return "Save Variable";
                case SelectScale: return "Select Scale";
                case SetId: return "Set Next Id";
                case SetOutput: return "Set Output";
                case SetVar: return "Set Variable";
                case ShowMsg: return "Show Idle Message";
                case StrFormat: return "Format String";
                case StrLength: return "String Length";
                case Substring: return "Substring";
                case Tare: return "Get Tare";
                case UpdateActive: return "Update Active Target(s)";
                case UpdateInactive: return "Update Inactive Target(s)";
                case WriteBoolean: return "Write Boolean";
                case WriteDouble: return "Write Double";
                case WriteInt: return "Write Integer";
                case WriteString: return "Write String";
                case Zero: return "Zero Scale";
                case HideWeight: return "Hide Weight";
                case ShowWeight: return "Show Weight";
                // Every code from 0 to 72 has its own case above, so only values outside that
                // range reach this line.
                default: return "??";
            }
        }

    }
}
