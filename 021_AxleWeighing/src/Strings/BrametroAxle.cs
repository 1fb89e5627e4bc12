/*
 * Builds an outgoing transmission string for one scale: STX, the axle count and ':', then one
 * fixed-width weight field per axle, each followed by ',', and finally "G," with a 7-character
 * gross or status field, ",KG" and a carriage return. Axle data comes from AxleManager and is
 * parsed by AxleWeighing; the gross weight and status come from ScaleDevice. On the call after the
 * first one that finds axle weighing enabled, three AxleManager handlers are subscribed to UMF
 * events, so Create also drives that one-time setup through stateEvent.
 */
using System;
using ManagedFramework.Sys;
using TransmissionManager.ExtensionPoint;
using CbScale;
using ScaleDefinition;

namespace AxleWeighing.Strings
{
    public class BrametroAxle : AStringBuilder
    {
        private const byte STX=2;

        /// <summary>
        /// 0 event axle is not subscribed
        /// 1 should be subscribe to axle event
        /// 2 subscribed to event
        /// </summary>
        private int stateEvent=0; 

        public override string Create(TransmissionManager.Transmissions.ITransmission transmission)
        {
            // State moves to 2 before any subscription is attempted, so a failed or throwing
            // subscription is only logged and is never tried again.
            if (stateEvent == 1)
            {
                stateEvent = 2;

                try
                {
                    Log.LogFile.StoreMessage("TEST BRAMETRO: " + DateTime.Now.ToString() + " StartPlugin GestioneAssi - Aggancio eventi " + "\r\n", Log.DebugLVL.ERROR | Log.DebugLVL.SHOW_PROCEDURE);
                    
                    string id;
                    string msg;

                    // Subscribe returns a reply id that ReplyParser classifies. FATAL logs the UMF
                    // client's error message, NACK logs the reply data, and any other result
                    // counts as success.
                    id = EventExecutive.Instance.Subscribe("localhost", "UMF", "PluginGestioneAssi.OverTrigger", new EventHandler<ObjectEventArgs>(AxleManager.Instance.OnOverTrigger));
                    switch (ManagedFramework.Protocol.ReplyParser.Instance.Error(id))
                    {
                        case ManagedFramework.Protocol.ReplyParser.ErrorType.FATAL:
                            msg = string.Format("PluginGestioneAssi - OverTrigger event registration error\n{0}", ManagedFramework.Sys.ConnectionManager.Instance.GetClient("localhost", "UMF").ErrorMessage);
                            Log.LogFile.StoreMessage(msg, Log.DebugLVL.ERROR | Log.DebugLVL.SHOW_PROCEDURE);
                            break;

                        case ManagedFramework.Protocol.ReplyParser.ErrorType.NACK:
                            msg = string.Format("PluginGestioneAssi - OverTrigger event registration error\n{0}", ManagedFramework.Protocol.ReplyParser.Instance.GetData(id));
                            Log.LogFile.StoreMessage(msg, Log.DebugLVL.ERROR | Log.DebugLVL.SHOW_PROCEDURE);
                            break;

                        default:
                            break;
                    }


                    // Same registration and error handling as above, for the UnderTrigger handler.
                    id = EventExecutive.Instance.Subscribe("localhost", "UMF", "PluginGestioneAssi.UnderTrigger", new EventHandler<ObjectEventArgs>(AxleManager.Instance.OnUnderTrigger));
                    switch (ManagedFramework.Protocol.ReplyParser.Instance.Error(id))
                    {
                        case ManagedFramework.Protocol.ReplyParser.ErrorType.FATAL:
                            msg = string.Format("PluginGestioneAssi - UnderTrigger event registration error\n{0}", ManagedFramework.Sys.ConnectionManager.Instance.GetClient("localhost", "UMF").ErrorMessage);
                            Log.LogFile.StoreMessage(msg, Log.DebugLVL.ERROR | Log.DebugLVL.SHOW_PROCEDURE);
                            break;

                        case ManagedFramework.Protocol.ReplyParser.ErrorType.NACK:
                            msg = string.Format("PluginGestioneAssi - UnderTrigger event registration error\n{0}", ManagedFramework.Protocol.ReplyParser.Instance.GetData(id));
                            Log.LogFile.StoreMessage(msg, Log.DebugLVL.ERROR | Log.DebugLVL.SHOW_PROCEDURE);
                            break;

                        default:
                            break;
                    }

                    
                    // Same again for the Data handler; an exception in any of the three skips the
                    // remaining ones.
                    id = EventExecutive.Instance.Subscribe("localhost", "UMF", "PluginGestioneAssi.Data", new EventHandler<ObjectEventArgs>(AxleManager.Instance.OnData));
                    switch (ManagedFramework.Protocol.ReplyParser.Instance.Error(id))
                    {
                        case ManagedFramework.Protocol.ReplyParser.ErrorType.FATAL:
                            msg = string.Format("PluginGestioneAssi - Data event registration error\n{0}", ManagedFramework.Sys.ConnectionManager.Instance.GetClient("localhost", "UMF").ErrorMessage);
                            Log.LogFile.StoreMessage(msg, Log.DebugLVL.ERROR | Log.DebugLVL.SHOW_PROCEDURE);
                            break;

                        case ManagedFramework.Protocol.ReplyParser.ErrorType.NACK:
                            msg = string.Format("PluginGestioneAssi - Data event registration error\n{0}", ManagedFramework.Protocol.ReplyParser.Instance.GetData(id));
                            Log.LogFile.StoreMessage(msg, Log.DebugLVL.ERROR | Log.DebugLVL.SHOW_PROCEDURE);
                            break;

                        default:
                            break;
                    }
                    
                }
                catch (Exception e1)
                {
                    Log.LogFile.StoreError(e1);
                }
            }

            string currentScale = transmission.Scale;
            // "X" means the transmission has no fixed scale and uses the TransmissionManager's
            // current scale.
            if (currentScale == "X")
            {
                currentScale = TransmissionManager.TransmissionManager.CurrentScale;
            }

            // An unknown scale name returns null, unlike a failed data read below, which returns
            // an empty string.
            if (!ScaleDevice.ValidName(currentScale))
            {
                return null;
            }

            string axleString= string.Empty;

            string Gross;
            IScaleData scaledata;
            try
            {
                // Gross and scaledata must both be read before STX is written; if either throws,
                // nothing is built and an empty string is returned. This also ensures both are
                // assigned when the finally block uses them.
                scaledata = ScaleDevice.GetScaleData(currentScale);
                Gross = ScaleDevice.GetGross(currentScale).sNumericValue;

                axleString += Convert.ToChar(STX);
            }
            catch (Exception exGetData)
            {
                Log.LogFile.StoreError(exGetData);
                return string.Empty;
            }

            try
            {
                // Enabled is checked per scale, so the same builder can send axle fields for one
                // scale and "0:" for another.
                if (AxleManager.Instance.Enabled(currentScale))
                {
                    // Arms the event subscription, which then runs at the top of the next Create
                    // call.
                    if (stateEvent == 0) { stateEvent = 1; }
                    string str = AxleManager.Instance.GetData(currentScale);
                    // The raw AxleManager string for this scale is parsed into an axle count and
                    // per-axle weights.
                    AxleWeighing ax = new AxleWeighing(str);

                    int  n_axle = ax.AxleNumber;
                    // A count of zero or less writes "0:", and the loop below then adds no axle
                    // fields.
                    if (n_axle > 0)
                    {
                        axleString += n_axle;
                        axleString += ":";
                    }
                    else
                    {
                        axleString += "0";
                        axleString += ":";
                    }

                    for (int i = 0; i < n_axle; i++)
                    {
                        // GetWeight formats the numeric weight as text; leading spaces are trimmed
                        // so the fixed width below is measured on the digits alone.
                        string axleWeight = ManagedFramework.Utility.MathStr.GetWeight(ax.AxlesWeight[i].Weight);
                        axleWeight = axleWeight.TrimStart(' ');
                        // Every axle field is exactly 5 characters. A longer value keeps its last
                        // five characters, so "123456" becomes "23456". A shorter value is
                        // left-padded, so "850" becomes "  850".
                        if (axleWeight.Length > 5)
                        {
                            axleWeight = axleWeight.Substring(axleWeight.Length - 5, 5);
                        }
                        else
                        {
                            axleWeight = axleWeight.PadLeft(5, ' ');
                        }
                        axleString += axleWeight;
                        // Every axle field, the last one included, is followed by ','. This means
                        // two axles formatted as "850" and "1200" give "2:  850, 1200," before the
                        // gross part.
                        axleString += ',';
                    }
                }
                else
                {
                    // When axle weighing is off for this scale, only "0:" is sent, and the
                    // subscription is not armed.
                    axleString += "0";
                    axleString += ":";
                }


            }
            catch (Exception exAxle)
            {
                Log.LogFile.StoreError(exAxle);
                // An error partway through the axles keeps any fields already added and appends
                // "0:" after them.
                axleString += "0";
                axleString += ":";
            }
            finally
            {
                // Runs on every path after STX, so the gross part is appended even when the axle
                // part failed.
                axleString += StringEnding(Gross, transmission.DecimalSeparator, scaledata);
            }
            
            return axleString;
        }

        /// <summary>
        /// Create Status Field
        /// </summary>
        /// <param name="scaledata"></param>
        /// <returns></returns>
        private string statusField(IScaleData scaledata)
        {
            // The checks are ordered by precedence: invalid first, then underweight, then
            // overweight. An invalid weight, a converter failure or a configuration error on a
            // sealed scale all give "I", and any exception while reading the status also gives
            // "I".
            try
            {
                IScaleStatus status = scaledata.GetScaleStatus();
                if (status.InvalidWeight || (status.SealedScale && status.ConfigError) || status.ConverterFailure)
                {
                    return "I";
                }
                else if (status.UnderWeight)
                {
                    return "U";
                }
                else if (scaledata.OverWeight)
                {
                    return "O";
                }
            }
            catch (Exception excep)
            {
                Log.LogFile.StoreError(excep);
                return "I";
            }

            return "OK";
        }

        private string StringEnding(string gross_weight, string decimalSeparator, IScaleData scaledata)
        {
            string str = "";
            // The separator swap covers only the weight value, not the ',' that separates fields.
            if (decimalSeparator == "val_Comma")
                gross_weight = gross_weight.Replace('.', ',');
            else
                gross_weight = gross_weight.Replace(',', '.');
            // For example, gross "1234.5" with "val_Comma" and status "OK" produces "G,
            // 1234,5,KG\r", because the 6-character weight is padded to 7.
            str += "G,";
            switch (statusField(scaledata))
            {
                case "U":
                // Underweight still prints the weight. PadLeft only pads, so a value longer than 7
                // characters is sent whole and widens the field.
                case "OK":
                    str += gross_weight.PadLeft(7,' ');
                    break;
                case "O":
                    // "Over_LD" and the dashes are 7 characters each, matching the padded weight
                    // width.
                    str += "Over_LD";
                    break;
                case "I":
                default:
                    // "I" and any other status value replace the weight with dashes.
                    str += "-------";
                    break;
            }
            str += ",KG";
            str += "\r";
            return str;
        }

    }
}
