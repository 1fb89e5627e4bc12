/*
 * Turns characters arriving on a UniPort into values. Each received character is appended to the
 * buffer of every InterpreterString, and a buffer becomes a message once it ends with the item's
 * end marker. A message that began with the start marker goes to ProcessString. ProcessString
 * raises the static OnInputReceived event with the stripped text. It then matches the text against
 * the item's Format, stores each {name} field through ZendaliaApplication.SetValue and, when the
 * format matches, runs the item's macro Sequence.
 */
using System;
using System.Collections.Generic;
using SeltaTro;
using SeltaTro.Template.Code;
using SeltaTro.Template.Application;
namespace SeltaTro.Serial
{
    public class InputInterpreter
    {
        public List<InterpreterString> Strings
        {
            get { return _Strings; }
        }

        /// <summary>
        /// Handlers are static, so one subscription receives input from every interpreter instance;
        /// the synchronized accessors lock on the type while combining.
        /// </summary>
        static InputReceived _InputReceivedHandlers;

        public delegate void InputReceived(InputInterpreter Sender, string InputData);
        public static event InputReceived OnInputReceived
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _InputReceivedHandlers = (InputReceived)Delegate.Combine(_InputReceivedHandlers, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _InputReceivedHandlers = (InputReceived)Delegate.Remove(_InputReceivedHandlers, value); }
        }
        
        UniPort _Port;
        public UniPort Port
        {
            get { return _Port; }
            set
            {
                _Port = value;
                // Assigning a non-null port subscribes OnCharacterReceived to it; each assignment
                // adds a subscription and the setter removes none.
                if (_Port != null)
                    _Port.OnCharacterReceived += new UniPort.CharacterReceivedHandler(OnCharacterReceived);
            }
        }

        void OnCharacterReceived(char c)
        {
            // An exception from one item is traced, so the remaining items still see the
            // character.
            foreach (InterpreterString Item in Strings)
                try { ReceiveData(Item, c); }
                catch (Exception ex) { System.Diagnostics.Trace.WriteLine(ex.ToString()); }
        }

        void ReceiveData(InterpreterString Item, char c)
        {
            // Items without an end marker never collect input.
            if (string.IsNullOrEmpty(Item.EndsWith)) return;
            Item.Buffer += c;
            if (!string.IsNullOrEmpty(Item.StartsWith))
            {
                // Drops characters before the first start marker: buffer "xx#1" with start "#"
                // becomes "#1". If no marker is found, the buffer keeps growing and Started stays
                // false.
                int I = Item.Buffer.IndexOf(Item.StartsWith);
                if (I > 0) Item.Buffer = Item.Buffer.Remove(0, I);
                Item.Started = Item.Buffer.StartsWith(Item.StartsWith);
            }
            else
            {
                // Without a start marker, every character counts as part of a message.
                if (!Item.Started) System.Diagnostics.Trace.WriteLine("Starting interpreter " + Item.Format);
                Item.Started = true;
            }
            if (Item.Buffer.EndsWith(Item.EndsWith))
            {
                try
                {
                    if (Item.Started) 
                    {
                        ProcessString(Item);
                    }
                }
                catch (Exception ex) { System.Diagnostics.Trace.WriteLine(ex.ToString()); }
                // The buffer is cleared at each end marker, whether or not the message had started
                // or was processed cleanly.
                Item.Started = false;
                Item.Buffer = string.Empty;
            }
        }

        void DoInputReceived(string InputData)
        {
            try
            {
                // Handler exceptions are traced and swallowed. The event fires before format
                // matching, so listeners see the text even when Format does not match.
                if (_InputReceivedHandlers != null)
                {
                    _InputReceivedHandlers(this, InputData);
                }
            }
            catch (Exception ex) { System.Diagnostics.Trace.WriteLine(ex.ToString()); }
        }

        void ProcessString(InterpreterString Item)
        {
            // Replace removes every occurrence of the end marker, not only the trailing one.
            if (!string.IsNullOrEmpty(Item.StartsWith)) Item.Buffer = Item.Buffer.Remove(0, Item.StartsWith.Length);
            Item.Buffer = Item.Buffer.Replace(Item.EndsWith, "");
            DoInputReceived(Item.Buffer);

            // Process wildcards 
            try
            {
                if (string.IsNullOrEmpty(Item.Buffer)) return;
                int DataIndex = 0, idx2;
                // Walks Format while DataIndex tracks the position in Buffer. Example: Format
                // "T={temp};" and Buffer "T=21;": T and = match, {temp} reads up to the ';' at
                // index 4, giving "21" for temp, and then ';' matches.
                for (int i = 0; i < Item.Format.Length; ++i)
                {
                    char c = Item.Format[i];
                    if (c == '{') // Might have a special identifier - check it out
                    {
                        // "{{" in Format matches one literal '{' in Buffer.
                        if (Item.Format.Length > i + 1 && Item.Format[i + 1] == '{') // legit { request
                        {
                            if (Item.Buffer[DataIndex] != '{')
                                return; // Not match
                            ++DataIndex;
                            ++i;
                        }
                        else
                        {
                            idx2 = Item.Format.IndexOf('}', i);
                            if (idx2 < 0) return; // Error - no match
                            string Identifier = Item.Format.Substring(i + 1, idx2 - i - 1);
                            string NewVal = string.Empty;
                            i = idx2; // Iterator would advance past this point
                            // A field at the end of Format takes the rest of Buffer; otherwise it
                            // ends at the next occurrence of the character that follows '}' in
                            // Format.
                            if (Item.Format.Length == idx2 + 1) // At the end
                            {
                                NewVal = Item.Buffer.Substring(DataIndex, Item.Buffer.Length - DataIndex);
                            }
                            else
                            {
                                char cNext = Item.Format[i + 1];
                                idx2 = Item.Buffer.IndexOf(cNext, DataIndex);
                                if (idx2 < 0) return;
                                System.Diagnostics.Trace.WriteLine(idx2);
                                NewVal = Item.Buffer.Substring(DataIndex, idx2 - DataIndex);
                                DataIndex = idx2;
                            }

                            // A {*} field consumes text without storing it.
                            if (Identifier != "*")
                            {
                                SeltaTro.Template.Application.ZendaliaApplication.SetValue(Identifier, NewVal);
                            }
                        }
                    }
                    else
                    {
                        // If Buffer is shorter than Format, Buffer[DataIndex] throws, and the
                        // catch below traces the exception.
                        if (Item.Buffer[DataIndex] == c)
                        {
                            ++DataIndex;
                            if (DataIndex > Item.Buffer.Length)
                            {
                                System.Diagnostics.Trace.WriteLine(string.Format("interpreter '{0}' not a match", Item.Format));
                                return;
                            }
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("interpreter '{0}' not a match", Item.Format));
                            return;
                        }
                    }
                }
                // Reaching the end of Format counts as a match even if Buffer has characters left.
                System.Diagnostics.Trace.WriteLine(string.Format("Input {0}", Item.Buffer));
                // Guid.Empty means the item has no macro to run.
                if (Item.Macro !=  Guid.Empty)
                {
                    SeltaTro.Template.Code.Sequence S = new SeltaTro.Template.Code.Sequence();
                    S.Execute(Item.Macro);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        List<InterpreterString> _Strings = new List<InterpreterString>();
    }
}
