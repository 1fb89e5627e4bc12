/*
 * Holds one row of the Serial table in memory. Each string column passes through Check, which
 * rejects text longer than the column's length constant by throwing an ArgumentException and lets
 * null through. Nullable numeric and boolean columns, and param_PfisterBrightness, are stored
 * without any check. CreateDefaultInstance fills a new row through these same setters, so its
 * defaults are checked as well.
 */
using System;
using TransmissionManager.Transmissions;

namespace TransmissionManager.DBStore.PluginTransmissionManager
{
    /// <remarks>
    /// Object that represents a row in the table Serial: the fields of NetworkObject, with the COM
    /// port name in place of the TCP port and no connection limit.
    /// </remarks>
    public class SerialObject
    {
        #region Constants
        /// <summary>
        /// These limits are passed to Check by the matching setters and must agree with the column
        /// sizes of the Serial table.
        /// </summary>
        public const int Instance_Max_Length = 50;
        public const int param_Scale_Max_Length = 15;
        public const int param_Port_Max_Length = 5;
        public const int param_StringName_Max_Length = 50;
        public const int param_Protocol_Max_Length = 50;
        public const int param_DecimalSeparator_Max_Length = 10;
        public const int param_TimeoutBrametro_Max_Length = 6;
        public const int param_InputTelecontr_Max_Length = 10;
        public const int param_XI10_response_Max_Length = 50;
        #endregion

        /// <summary>
        /// Backing fields only for the length-checked string columns, and each one is written
        /// solely through Check.
        /// </summary>
        private string _Instance, _param_Scale, _param_Port, _param_StringName, _param_Protocol, _param_DecimalSeparator,
            _param_TimeoutBrametro, _param_InputTelecontr, _param_XI10_response;

        /// <summary>
        /// Each string setter rejects text longer than its NVARCHAR column of the Serial table.
        /// </summary>
        private static string Check(string value, int maxLength, string name)
        {
            // Text exactly as long as the limit is accepted. For example, param_Port "COM12" (5
            // characters) is stored, while "COM123" (6 characters) throws.
            if (value != null && value.Length > maxLength)
                throw new ArgumentException("Max length for " + name + " is " + maxLength);
            return value;
        }

        public string Instance { get { return _Instance; } set { _Instance = Check(value, Instance_Max_Length, "Instance"); } }
        public string param_Scale { get { return _param_Scale; } set { _param_Scale = Check(value, param_Scale_Max_Length, "param_Scale"); } }
        public string param_Port { get { return _param_Port; } set { _param_Port = Check(value, param_Port_Max_Length, "param_Port"); } }
        /// <summary>
        /// Nullable columns like this one have no range check, so any Int32 or null is stored as
        /// given.
        /// </summary>
        public Int32? param_Sleep { get; set; }
        public string param_StringName { get { return _param_StringName; } set { _param_StringName = Check(value, param_StringName_Max_Length, "param_StringName"); } }
        public string param_Protocol { get { return _param_Protocol; } set { _param_Protocol = Check(value, param_Protocol_Max_Length, "param_Protocol"); } }
        public Boolean? param_Checksum { get; set; }
        public string param_DecimalSeparator { get { return _param_DecimalSeparator; } set { _param_DecimalSeparator = Check(value, param_DecimalSeparator_Max_Length, "param_DecimalSeparator"); } }
        public Boolean? param_CheckStableWeight { get; set; }
        public string param_TimeoutBrametro { get { return _param_TimeoutBrametro; } set { _param_TimeoutBrametro = Check(value, param_TimeoutBrametro_Max_Length, "param_TimeoutBrametro"); } }
        public string param_InputTelecontr { get { return _param_InputTelecontr; } set { _param_InputTelecontr = Check(value, param_InputTelecontr_Max_Length, "param_InputTelecontr"); } }
        public string param_XI10_response { get { return _param_XI10_response; } set { _param_XI10_response = Check(value, param_XI10_response_Max_Length, "param_XI10_response"); } }
        public Boolean? param_SuspendTxFromInput { get; set; }
        public Int32? param_idModbusSlave { get; set; }
        public Int32? param_WeighVar { get; set; }
        public Boolean? param_modbusLittleEndian { get; set; }
        public Boolean? param_modbusSwitchFloat { get; set; }
        public Int32? param_PfisterTimeout { get; set; }
        /// <summary>
        /// Unlike the other string columns, this one has no length constant and no Check.
        /// </summary>
        public string param_PfisterBrightness { get; set; }

        /// <summary>
        /// Builds the row used for a new instance, with the defaults of NetworkObject and the
        /// first COM port.
        /// </summary>
        public static SerialObject CreateDefaultInstance(string instance)
        {
            // The object initializer runs every setter, so each default must fit its length.
            // param_Port and param_InputTelecontr start as null, param_Scale starts as an empty
            // string, and param_WeighVar is not set, so it stays null.
            return new SerialObject()
            {
                Instance = instance,
                param_Scale = "",
                param_Port = null,
                param_Sleep = 250,
                param_StringName = nameof(ExtendedString),
                param_Protocol = Protocol.Ciclico.ToString(),
                param_Checksum = false,
                param_DecimalSeparator = "val_Comma",
                param_CheckStableWeight = true,
                param_TimeoutBrametro = "10",
                param_InputTelecontr = null,
                param_XI10_response = "val_XI10_SumScale",
                param_SuspendTxFromInput = false,
                param_idModbusSlave = 1,
                param_modbusLittleEndian = false,
                param_modbusSwitchFloat = false,
                param_PfisterBrightness = "AUTO",
                param_PfisterTimeout = 5
            };
        }
    }
}
