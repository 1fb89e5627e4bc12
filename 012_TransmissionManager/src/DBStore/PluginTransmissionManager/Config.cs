/*
 * Pairs a stored value with its display text: TranslatableObject holds the Value/Translated pair,
 * two subclasses fill that pair through their constructors, and the remaining subclasses only
 * group the string constants a setting may take.
 */
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using AdvUIControls;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;

namespace TransmissionManager.DBStore.PluginTransmissionManager
{
    /// <summary>
    /// Base for every option type; both properties are public and settable, so a pair can still be
    /// filled or changed after construction.
    /// </summary>
    internal class TranslatableObject
    {
        /// <summary>
        /// Protected, so only derived types can construct it; both properties start null until a
        /// subclass constructor assigns them.
        /// </summary>
        protected TranslatableObject()
        {
            Value = null;
            Translated = null;
        }

        public string Value { get; set; }
        public string Translated { get; set; }
    }

    internal class ConfigEvdelixResponse : TranslatableObject
    {
        internal const string STANDARD = "val_standard";
        internal const string STANDARD2015 = "val_Standard_2015";
        internal const string SPEC = "val_Spec";
        internal const string TERMINALNR = "val_NumeroTerminale";
        internal const string SERIALNR = "val_NumeroMatricola";

        /// <summary>
        /// Stores any value string with its translation; the constants above are candidates for
        /// value, but nothing here restricts it to them.
        /// </summary>
        internal ConfigEvdelixResponse(string value, string translation)
        {
            Translated = translation;
            Value = value;
        }
    }

    internal class TransmissionProtocol : TranslatableObject
    {
        internal TransmissionProtocol(Transmissions.Protocol value, string translation)
        {
            Translated = translation;
            Value = value.ToString();
        }
        /// <summary>
        /// Without a translation, the enum member's ToString name serves as both value and display
        /// text, e.g. a member Foo gives Value and Translated both "Foo".
        /// </summary>
        internal TransmissionProtocol(Transmissions.Protocol value)
        {
            Value = Translated = value.ToString();
        }
    }

    internal class TransmissionXI10response : TranslatableObject
    {
        internal const string SUM_SCALE = "val_XI10_SumScale";
        internal const string SCALE_COMPONENTS = "val_XI10_Components";
    }

    internal class TransmissionSeparator : TranslatableObject
    {
        internal const string COMMA = "val_Comma";
        internal const string POINT = "val_Point";
    }

    internal class WeighingRequest : TranslatableObject
    {
        internal const string Serial = "val_Serial";
        internal const string Key = "val_Key";
    }

    internal class DataTransmission : TranslatableObject
    {
        internal const string EndOperation = "val_EndOperation";
        internal const string Serial = "val_Serial";
    }

    internal class ScaleType : TranslatableObject
    {
        internal const string EMPTYSCALE = "";
        internal const string CURRENTSCALE = "X";
    }

    internal class BrightnessType : TranslatableObject
    {
        internal const string Auto = "AUTO";
        internal const string High = "HIGH";
        internal const string Low = "LOW";
    }
}
