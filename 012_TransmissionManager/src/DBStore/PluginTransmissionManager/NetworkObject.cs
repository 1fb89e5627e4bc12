/*
 * Holds one row of the Network table in memory, with one nullable property per column so an unset
 * column stays null. Text properties that mirror a sized NVARCHAR column throw ArgumentException
 * when given longer text, while numbers and flags are stored without checks. CreateDefaultInstance
 * returns a populated row whose defaults all fit their caps, so it throws only for an over-long
 * instance name. DatabaseFile.CheckTables builds column names from these property names through
 * nameof, for the Serial table as well.
 */
using System;
using TransmissionManager.Transmissions;

    namespace TransmissionManager.DBStore.PluginTransmissionManager
    {
        /// <remarks>
        /// Object that represents a row in the table Network
        /// </remarks>
        public class NetworkObject
        {
            #region Constants
            /// <summary>
            /// Lower bound for param_Sleep, visible only inside this assembly; the default sleep of
            /// 250 lies above it.
            /// </summary>
            internal const int param_Sleep_MinValue             = 100;
            /// <summary>
            /// Primary key cap, equal to the NVARCHAR(50) of the Instance column.
            /// </summary>
            public const int Instance_Max_Length                = 50;
            /// <summary>
            /// These limits mirror the NVARCHAR sizes of the Network table; the setters check against them.
            /// </summary>
            public const int param_Scale_Max_Length             = 15;
            public const int param_StringName_Max_Length        = 50;
            public const int param_Protocol_Max_Length          = 50;
            public const int param_DecimalSeparator_Max_Length  = 10;
            /// <summary>
            /// Six characters: the default "10" fits, while a seven-character value such as
            /// "1000000" throws.
            /// </summary>
            public const int param_TimeoutBrametro_Max_Length      = 6;
            public const int param_InputTelecontr_Max_Length    = 10;
            public const int param_XI10_response_Max_Length     = 50;
            #endregion

            #region Instance
            /// <summary>
            /// Identifies the row; CreateDefaultInstance sets it from its argument.
            /// </summary>
            private string _Instance;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public string Instance
            {
                get
                {
                    return _Instance;
                }
                set
                {
                    // Null skips the length check; 50 characters pass and 51 throw
                    // ArgumentException.
                    _Instance = value;
                    if (_Instance != null)
                    {
                        if (Instance.Length > Instance_Max_Length)
                        {
                            throw new ArgumentException("Max length for Instance is 50");
                        }
                    }
                }
            }

            #endregion
            #region param_Scale
            /// <summary>
            /// Defaults to the empty string, which passes the 15-character cap.
            /// </summary>
            private string _param_Scale;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public string param_Scale
            {
                get
                {
                    return _param_Scale;
                }
                set
                {
                    _param_Scale = value;
                    if (_param_Scale != null)
                    {
                        // Example: a 16-character value throws, and 15 characters is the most this
                        // setter accepts.
                        if (param_Scale.Length > param_Scale_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_Scale is 15");
                        }
                    }
                }
            }

            #endregion
            #region param_Port
            /// <summary>
            /// Network keeps the port as a number, matching its INT column, with a default of 6001.
            /// </summary>
            private Int32? _param_Port;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public Int32? param_Port
            {
                get
                {
                    return _param_Port;
                }
                set
                {
                    _param_Port = value;

                }
            }

            #endregion
            #region param_Sleep
            /// <summary>
            /// Defaults to 250 in CreateDefaultInstance; the setter stores any value, null
            /// included.
            /// </summary>
            private Int32? _param_Sleep;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public Int32? param_Sleep
            {
                get
                {
                    return _param_Sleep;
                }
                set
                {
                    _param_Sleep = value;

                }
            }

            #endregion
            #region param_MaxConnections
            /// <summary>
            /// Defaults to 1 in CreateDefaultInstance; like the other numbers it is stored as
            /// given.
            /// </summary>
            private Int32? _param_MaxConnections;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public Int32? param_MaxConnections
            {
                get
                {
                    return _param_MaxConnections;
                }
                set
                {
                    _param_MaxConnections = value;

                }
            }

            #endregion
            #region param_StringName
            /// <summary>
            /// Defaults to "ExtendedString", produced by nameof, which yields the type's simple
            /// name without its namespace, so renaming that type changes the stored default.
            /// </summary>
            private string _param_StringName;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public string param_StringName
            {
                get
                {
                    return _param_StringName;
                }
                set
                {
                    _param_StringName = value;
                    if (_param_StringName != null)
                    {
                        // A 51-character name throws; the default "ExtendedString" has 14
                        // characters.
                        if (param_StringName.Length > param_StringName_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_StringName is 50");
                        }
                    }
                }
            }

            #endregion
            #region param_Protocol
            /// <summary>
            /// Holds a protocol as text; the default is the enum member name returned by
            /// Protocol.Ciclico.ToString(), so renaming that member changes the stored text.
            /// </summary>
            private string _param_Protocol;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public string param_Protocol
            {
                get
                {
                    return _param_Protocol;
                }
                set
                {
                    _param_Protocol = value;
                    if (_param_Protocol != null)
                    {
                        if (param_Protocol.Length > param_Protocol_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_Protocol is 50");
                        }
                    }
                }
            }

            #endregion
            #region param_Checksum
            /// <summary>
            /// Nullable flags here map to BIT columns in the Network table; null, false and true
            /// are all stored as given.
            /// </summary>
            private Boolean? _param_Checksum;
            public Boolean? param_Checksum
            {
                get
                {
                    return _param_Checksum;
                }
                set
                {
                    _param_Checksum = value;

                }
            }

            #endregion
            #region param_DecimalSeparator
            /// <summary>
            /// The default "val_Comma" has 9 characters, within the 10-character cap.
            /// </summary>
            private string _param_DecimalSeparator;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public string param_DecimalSeparator
            {
                get
                {
                    return _param_DecimalSeparator;
                }
                set
                {
                    _param_DecimalSeparator = value;
                    if (_param_DecimalSeparator != null)
                    {
                        if (param_DecimalSeparator.Length > param_DecimalSeparator_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_DecimalSeparator is 10");
                        }
                    }
                }
            }

            #endregion
            #region param_CheckStableWeight
            /// <summary>
            /// Defaults to true in CreateDefaultInstance, the only flag there that starts as true.
            /// </summary>
            private Boolean? _param_CheckStableWeight;
            public Boolean? param_CheckStableWeight
            {
                get
                {
                    return _param_CheckStableWeight;
                }
                set
                {
                    _param_CheckStableWeight = value;

                }
            }

            #endregion
            #region param_TimeoutBrametro
            /// <summary>
            /// Kept as text of at most 6 characters rather than as a number; the default is "10".
            /// </summary>
            private string _param_TimeoutBrametro;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public string param_TimeoutBrametro
            {
                get
                {
                    return _param_TimeoutBrametro;
                }
                set
                {
                    _param_TimeoutBrametro = value;
                    if (_param_TimeoutBrametro != null)
                    {
                        if (param_TimeoutBrametro.Length > param_TimeoutBrametro_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_TimeoutBrametro is 6");
                        }
                    }
                }
            }

            #endregion
            #region param_InputTelecontr
            /// <summary>
            /// Defaults to null, which skips the 10-character check.
            /// </summary>
            private string _param_InputTelecontr;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public string param_InputTelecontr
            {
                get
                {
                    return _param_InputTelecontr;
                }
                set
                {
                    _param_InputTelecontr = value;
                    if (_param_InputTelecontr != null)
                    {
                        if (param_InputTelecontr.Length > param_InputTelecontr_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_InputTelecontr is 10");
                        }
                    }
                }
            }

            #endregion
            #region param_XI10_response
            /// <summary>
            /// The default "val_XI10_SumScale" has 17 characters, under the 50-character cap.
            /// </summary>
            private string _param_XI10_response;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public string param_XI10_response
            {
                get
                {
                    return _param_XI10_response;
                }
                set
                {
                    _param_XI10_response = value;
                    if (_param_XI10_response != null)
                    {
                        if (param_XI10_response.Length > param_XI10_response_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_XI10_response is 50");
                        }
                    }
                }
            }

            #endregion
            #region param_SuspendTxFromInput
            /// <summary>
            /// Defaults to false in CreateDefaultInstance; like the other flags it is stored
            /// without checks.
            /// </summary>
            private Boolean? _param_SuspendTxFromInput;
            public Boolean? param_SuspendTxFromInput
            {
                get
                {
                    return _param_SuspendTxFromInput;
                }
                set
                {
                    _param_SuspendTxFromInput = value;

                }
            }

            #endregion
            #region param_idModbusSlave
            /// <summary>
            /// Defaults to 1; the value is stored as given, with no range applied.
            /// </summary>
            private Int32? _param_idModbusSlave;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public Int32? param_idModbusSlave
            {
                get
                {
                    return _param_idModbusSlave;
                }
                set
                {
                    _param_idModbusSlave = value;
                }
            }
            #endregion
            #region param_WeighVar
            /// <summary>
            /// CreateDefaultInstance does not set this property, so a default instance leaves it
            /// null; CheckTables asks for this column on both tables.
            /// </summary>
            private Int32? _param_WeighVar;
            /// <summary>
            /// No description available
            /// </summary>
            public Int32? param_WeighVar
            {
                get
                {
                    return _param_WeighVar;
                }
                set
                {
                    _param_WeighVar = value;
                }

            }
            #endregion
            #region param_modbusLittleEndian
            /// <summary>
            /// Both Modbus flags default to false in CreateDefaultInstance.
            /// </summary>
            private Boolean? _param_modbusLittleEndian;
            public Boolean? param_modbusLittleEndian
            {
                get
                {
                    return _param_modbusLittleEndian;
                }
                set
                {
                    _param_modbusLittleEndian = value;
                }
            }
            #endregion
            #region param_modbusSwitchFloat
            private Boolean? _param_modbusSwitchFloat;
            public Boolean? param_modbusSwitchFloat
            {
                get
                {
                    return _param_modbusSwitchFloat;
                }
                set
                {
                    _param_modbusSwitchFloat = value;
                }
            }
            #endregion
            #region param_PfisterTimeout
            /// <summary>
            /// Defaults to 5; CheckTables asks for it as INT on both tables.
            /// </summary>
            private Int32? _param_PfisterTimeout;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public Int32? param_PfisterTimeout
            {
                get
                {
                    return _param_PfisterTimeout;
                }
                set
                {
                    _param_PfisterTimeout = value;
                }
            }
            #endregion
        #region param_PfisterBrightness
            /// <summary>
            /// The setter stores any text as given; the default "AUTO" has 4 characters, within the
            /// NVARCHAR(10) that CheckTables requests.
            /// </summary>
            private string _param_PfisterBrightness;
            /// <summary>
            /// No description avaliable
            /// </summary>
            public string param_PfisterBrightness
            {
                get
                {
                    return _param_PfisterBrightness;
                }
                set
                {
                    _param_PfisterBrightness = value;
                }
            }
            #endregion

            /// <summary>
            /// Builds a new row with every column except param_WeighVar filled. The object
            /// initializer runs each setter in the listed order after the parameterless
            /// constructor, so a name longer than 50 characters throws from the Instance setter
            /// before any other value is set, and no object is returned. This method saves nothing;
            /// it only returns the object.
            /// </summary>
            public static NetworkObject CreateDefaultInstance(string instance)
            {
                return new NetworkObject()
                {
                    Instance = instance,
                    param_Scale = "",
                    param_Port = 6001,
                    param_Sleep = 250,
                    param_MaxConnections = 1,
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
