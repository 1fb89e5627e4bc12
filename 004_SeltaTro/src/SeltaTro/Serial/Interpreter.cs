using SeltaTro.Template.Application;
using SeltaTro.Template.Code;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace SeltaTro.Serial
{
    public partial class Interpreter : UniPort
    {


        public Interpreter()
            : base()
        {
            InitializeComponent();
        }


        public Interpreter(System.ComponentModel.IContainer container)
            : base()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// Each entry keeps its own buffer. Every received character is fed to every entry.
        /// </summary>
        private List<InterpreterString> _Strings = new List<InterpreterString>();

        public List<InterpreterString> Strings
        {
            get { return _Strings; }
        }

        protected override void DoCharacterReceived(char c)
        {
            // A failing entry is traced and skipped, so the others and the base class still get
            // the character.
            foreach (InterpreterString Item in Strings) {
                try {
                    ReceiveData(Item, c);
                } catch (Exception ex) {
                    Trace.WriteLine(ex.ToString());
                }
            }

            base.DoCharacterReceived(c);
        }

        private void ReceiveData(InterpreterString Item, char c)
        {
            // Entries without an end marker never buffer anything.
            if (string.IsNullOrEmpty(Item.EndsWith)) return;

            Item.Buffer += c;
            if (!string.IsNullOrEmpty(Item.StartsWith)) {
                int pos = Item.Buffer.IndexOf(Item.StartsWith);
                // Drops any noise received before the start marker, so the buffer always begins
                // with the marker once it has arrived.
                if (pos > 0) Item.Buffer = Item.Buffer.Remove(0, pos);        // To remove any extra data that may have been added before the full string was received Pos is expected to be - 1 for normal strings.
                Item.Started = Item.Buffer.StartsWith(Item.StartsWith);
            } else Item.Started = true;
            // The buffer is cleared on every end marker, processed or not, so a frame without its
            // start marker is dropped.
            if (Item.Buffer.EndsWith(Item.EndsWith)) {
                try {
                    if (Item.Started) {
                        ProcessString(Item);
                    }
                } catch (Exception ex) {
                    Trace.WriteLine(ex.ToString());
                }
                Item.Buffer = string.Empty;
            }
        }

        private void ProcessString(InterpreterString Item)
        {
            // Strips the markers. Replace removes every occurrence of EndsWith, not only the
            // trailing one.
            if (!string.IsNullOrEmpty(Item.StartsWith)) Item.Buffer = Item.Buffer.Remove(0, Item.StartsWith.Length);
            Item.Buffer = Item.Buffer.Replace(Item.EndsWith, "");
            StringBuilder sb = new StringBuilder();
            try {
                sb.AppendLine(Item.Buffer);
                sb.AppendLine("");
                // An empty payload sets no variables and runs no macro.
                if (string.IsNullOrEmpty(Item.Buffer)) return;
                int BufferPos = 0;
                int TemplatePos = 0;
                // Walks Format against the buffer. Each literal advances the buffer by one; a
                // "{name}" field takes text up to the next Format character, or the rest of the
                // buffer when it is last. With Format "{id},{weight}" and data "7,123", id = 7 and
                // weight = 123.
                for (int i = 0; i < Item.Format.Length; i++) {
                    char c = Item.Format[i];
                    if (c == '{') {
                        if ((Item.Format.Length > (i + 1)) && (Item.Format[i + 1] == '{')) {
                            if (Item.Buffer[BufferPos] != '{') return;
                            BufferPos += 1;
                        } else {
                            TemplatePos = Item.Format.IndexOf('}', i);
                            if (TemplatePos < 0) return; // End of the Format string reached and nothing else to do.

                            int Length = TemplatePos - i - 1;
                            string VarName = Item.Format.Substring(i + 1, Length);

                            string VarValue = string.Empty;
                            i = TemplatePos;                                    // There should still be one more character.
                            if (Item.Format.Length == TemplatePos + 1) {
                                VarValue = Item.Buffer.Substring(BufferPos, Item.Buffer.Length - BufferPos);
                            } else {
                                char ec = Item.Format[i + 1];                   // Get the character the variable should end with.
                                int pos = Item.Buffer.IndexOf(ec, BufferPos);   // Find the position where this string should end in the buffer.
                                if (pos < 0) return;                            // String is not on the buffer.
                                Trace.WriteLine(pos);

                                VarValue = Item.Buffer.Substring(BufferPos, pos - BufferPos);
                                BufferPos = pos;                                // Move the buffer position to the end of the variable but stop right there.                                 
                            }

                            // A field named "*" is consumed but not stored.
                            if (VarName != "*") {
                                sb.AppendLine(string.Format("Variable '{0}' = {1}", VarName, VarValue));
                                ZendaliaApplication.SetValue(VarName, VarValue);
                            }
                        }
                    } else {
                        BufferPos += 1;                                         // For every character on line advance the buffer Pos.
                        // Running out of buffer on a literal that is not the last Format character
                        // ends parsing, and the macro is then not run.
                        if (BufferPos >= Item.Buffer.Length && i + 1 < Item.Format.Length) return;            // End of the string has been reached and there's nothing really to do because if a tag hadn't ended before this then "}" was never found: no tag end.
                    }
                    TemplatePos++;                                              // Track the line pos period.
                }

                // The macro runs only after the whole Format has been walked.
                if (Item.Macro != Guid.Empty) {
                    Sequence seq = new Sequence();
                    seq.Execute(Item.Macro);
                }
            } finally {
                // The parse log is traced even when parsing returns early.
                Trace.WriteLine(sb.ToString());
            }
        }
    }
}
