/*
 * Turns a stream of characters from a UniPort into framed messages and named values. Each
 * InterpreterString in Strings keeps its own Buffer and Started state, and every received
 * character is fed to each one. When a started buffer reaches its EndsWith terminator,
 * ProcessString strips the markers, raises the static OnInputReceived, matches the Format pattern
 * to store each {name} field through ZendaliaApplication.SetValue, and finally runs the item's
 * Macro as a Sequence. Because the event is static, subscribers hear from every instance.
 */
using System;
using System.Collections.Generic;
using SeltaTro.Utility;
using System.Diagnostics;
using System.IO.Ports;
using System.Xml.Serialization;
using SeltaTro.Template.Code;
using SeltaTro.Template.Application;

namespace SeltaTro.Serial
{
    public class InputInterpreter
    {
        public delegate void InputReceived(InputInterpreter Sender,string InputData);
        public static event InputReceived OnInputReceived;
        private List<InterpreterString> _Strings = new List<InterpreterString>();
        public List<InterpreterString> Strings
        {
            get { return _Strings; }
        }

        private UniPort _Port; public UniPort Port 
        { 
            get { return _Port; } 
            set 
            { 
                _Port = value; 
                // Subscribes this interpreter to each non-null port assigned; setting null
                // subscribes nothing.
                if(_Port != null) 
                    _Port.OnCharacterReceived += new UniPort.CharacterReceivedHandler(OnCharacterReceived); 
            } 
        }

        private void OnCharacterReceived(char c)
        {
            foreach (InterpreterString Item in Strings)
            {
                // Caught per item, so a failure in one interpreter string does not stop the
                // character reaching the others.
                try
                {
                    ReceiveData(Item,c);
                }
                catch (Exception ex )
                {
                    Trace.WriteLine(ex.ToString());
                }
            }
        }

        private void ReceiveData(InterpreterString Item, char c)
        {
            // Without a terminator a frame can never end, so the character is discarded for this
            // item.
            if (string.IsNullOrEmpty(Item.EndsWith))
            {
                Trace.WriteLine("EndWith is empty");
                return;
            }

            Trace.WriteLine("Received: " + c);
            Item.Buffer += c;

            if (!string.IsNullOrEmpty(Item.StartsWith))
            {
                // Drops anything before the start marker, e.g. marker "$" and buffer "xy$1" give
                // index 2 and buffer "$1"; until the marker arrives the index is -1 and the buffer
                // grows with Started false.
                int index = Item.Buffer.IndexOf(Item.StartsWith);
                if (index > 0) Item.Buffer = Item.Buffer.Remove(0, index);
                Item.Started = Item.Buffer.StartsWith(Item.StartsWith);
            }
            else
            {
                if (!Item.Started) Trace.WriteLine("Starting interpreter " + Item.Format);
                Item.Started = true;
            }
            // A terminator ends the frame either way: it is processed only if started, then Buffer
            // and Started are reset.
            if (Item.Buffer.EndsWith(Item.EndsWith))
            {
                try
                {
                    if (Item.Started)
                    {
                        ProcessString(Item);
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
                Item.Started = false;
                Item.Buffer = string.Empty;
            }
        }

        private void DoInputReceived(string InputData)
        {
            try
            {
                if (OnInputReceived != null)
                {
                    OnInputReceived(this, InputData);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        private void ProcessString(InterpreterString Item)
        {
            if (!string.IsNullOrEmpty(Item.StartsWith)) Item.Buffer = Item.Buffer.Remove(0, Item.StartsWith.Length);
            // Replace removes every occurrence of the terminator, not only the trailing one.
            Item.Buffer = Item.Buffer.Replace(Item.EndsWith, "");
            // Subscribers get the payload before the format is checked, so they see it even when
            // it does not match.
            DoInputReceived(Item.Buffer);
            try
            {
                if (string.IsNullOrEmpty(Item.Buffer)) return;
                int ib = 0;
                int ie = 0;
                // ib walks the payload while i walks Format: "{{" matches a literal '{', {name}
                // captures up to the next Format character or to the payload's end if the field is
                // last, and any other character must equal the payload character at ib.
                for (int i = 0; i < Item.Format.Length; i++)
                {
                    char c = Item.Format[i];
                    if (c == '{')
                    {
                        if (Item.Format.Length > i + 1 && Item.Format[i + 1] == '{')
                        {
                            if (Item.Buffer[ib] != '{') return;
                            ib++;
                            i++;
                        }
                        else
                        {
                            ie = Item.Format.IndexOf('}', i);
                            if (ie < 0) return;
                            string VariableName = Item.Format.Substring(i + 1, ie - i - 1);
                            string VariableValue = string.Empty;
                            i = ie;
                            if (Item.Format.Length == (ie + 1))
                            {
                                VariableValue = Item.Buffer.Substring(ib, Item.Buffer.Length - ib);
                            }
                            else
                            {
                                char WaitingForChar = Item.Format[i + 1];
                                int ie1 = Item.Buffer.IndexOf(WaitingForChar, ib);
                                if (ie1 < 0) return;
                                Trace.WriteLine(ie1);
                                VariableValue = Item.Buffer.Substring(ib, ie1 - ib);
                                // ib stops on the delimiter, which the next loop step then matches
                                // as a literal.
                                ib = ie1;
                            }
                            // E.g. Format "W{kg}g" with payload "W12g": 'W' matches, {kg} captures
                            // "12" up to 'g', then 'g' matches, so "kg" is set to "12"; the name
                            // "*" captures but stores nothing.
                            if (VariableName != "*")
                            {
                                ZendaliaApplication.SetValue(VariableName, VariableValue);
                            }
                        }
                    }
                    else
                    {
                        if (Item.Buffer[ib] == c)
                        {
                            ib++;
                            if (ib > Item.Buffer.Length)
                            {
                                Trace.WriteLine(string.Format("interpreter '{0}' not a match", Item.Format));
                                return;
                            }
                        }
                        else
                        {
                            Trace.WriteLine(string.Format("interpreter '{0}' not a match", Item.Format));
                            // Returning on a mismatch leaves values already set by earlier fields
                            // in place and skips the macro.
                            return;
                        }
                    }

                }
                Trace.WriteLine(string.Format("Input {0}", Item.Buffer));
                if (Item.Macro != Guid.Empty)
                {
                    Sequence s = new Sequence();
                    s.Execute(Item.Macro);
                }
            }
            catch (Exception ex)
            {
                // A payload shorter than the format makes indexing throw; it is traced here and
                // the macro does not run.
                Trace.WriteLine(ex.ToString());
            }
        }
    }
}
