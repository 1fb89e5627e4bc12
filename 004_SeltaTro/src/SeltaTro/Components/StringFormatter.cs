/*
 * Expands templates that mix literal text, backslash escapes and brace-delimited commands into
 * output strings. FormatText splits the template on carriage returns and passes each piece to
 * ProcessLine. ProcessLine copies plain text, translates escapes and hands each command body to
 * ParseCommand. ParseCommand separates the command name from its argument list, offers the command
 * to the static extension list shared by all instances, and otherwise falls back to the built-in
 * NOW, VAR and EMIT commands. A VAR value comes first from the OnVarNeeded event, then from the
 * caller's dictionary, a dotted property path or ZendaliaApplication.GetValue.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Reflection;
using SeltaTro.Serial;
using SeltaTro.Template.Application;

namespace SeltaTro.Components
{
    public partial class StringFormatter : System.ComponentModel.Component
    {
        /// <summary>
        /// Every StringFormatter instance shares this list, and the order of registration decides
        /// which extension claims a command name first in ParseCommand.
        /// </summary>
        protected static List<IPrintExtension> extensions = new List<IPrintExtension>();

        /// <summary>
        /// Adds an extension at most once: a reference that is already in the list is ignored, so
        /// repeated registration creates no duplicate entries.
        /// </summary>
        public static void RegisterExtension(IPrintExtension extension)
        {
            foreach (IPrintExtension e in extensions) {
                if (e == extension)
                    return;
            }
            extensions.Add(extension);
        }

        /// <summary>
        /// Removes the extension if it is present; unregistering one that was never added does
        /// nothing.
        /// </summary>
        public static void UnregisterExtension(IPrintExtension extension)
        {
            foreach (IPrintExtension e in extensions) {
                if (e == extension) {
                    extensions.Remove(extension);
                    return;
                }
            }
        }

        public delegate void VarCmdHandler(VarRequestArguments args);

        /// <summary>
        /// The three-argument GetValue raises this before any dictionary lookup. A handler that
        /// sets args.Value to a non-null object supplies the value. A null value or a thrown
        /// exception falls back to the dictionary.
        /// </summary>
        public event VarCmdHandler OnVarNeeded;


        public StringFormatter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding this component to the container lets the container dispose it along with its
        /// other components.
        /// </summary>
        public StringFormatter(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        private object GetDataRowValue(DataRow row, string var_name)
        {
            // Returns null for a missing row, an empty name or an unknown column, and GetValue
            // turns that null into a 'name?' result instead of an exception.
            if (row == null || string.IsNullOrEmpty(var_name) || row.Table.Columns.IndexOf(var_name) < 0) return null;
            else return row[var_name];
        }

        /// <summary>
        /// Splits an argument list at commas. A quoted item runs to the next quote, has its quotes
        /// removed and cannot contain a quote. An unquoted item runs to the next comma, with
        /// leading blanks trimmed but trailing ones kept. Example: "Weight", 0.00 ,8 yields Weight,
        /// '0.00 ' and 8.
        /// </summary>
        private string[] GetParameters(string param_list)
        {
            string p = param_list.Trim();
            List<string> items = new List<string>();

            while (p.Length > 0) {
                if (p[0] == '"') {
                    // String.
                    p = p.Remove(0, 1);
                    int end_pos = p.IndexOf('"');
                    if (end_pos < 0) {
                        // A quote with no closing quote aborts the whole command.
                        throw new Exception(string.Format("Unterminated string literal: {0}", param_list));
                    }
                    if (end_pos > 0) items.Add(p.Substring(0, end_pos));
                    else items.Add(string.Empty);
                    // Drops the item and its closing quote, then everything up to and including
                    // the next comma, so any text between that quote and the comma is discarded.
                    p = p.Remove(0, end_pos + 1);
                    int comma_pos = p.IndexOf(',');
                    if (comma_pos >= 0) p = p.Remove(0, comma_pos + 1);
                } else {
                    // Reference.
                    int comma_pos = p.IndexOf(',');
                    if (comma_pos < 1) comma_pos = p.Length;
                    if (comma_pos > 0) {
                        int comma_pos2 = p.IndexOf(',');
                        if (comma_pos2 > 0) {
                            items.Add(p.Substring(0, comma_pos2));
                            p = p.Remove(0, comma_pos2 + 1);
                        } else {
                            items.Add(p);
                            p = string.Empty;
                        }
                    } else throw new Exception("Unterminated command");
                }
                p = p.Trim();
            }

            return items.ToArray();
        }

        /// <summary>
        /// Uses reflection to look up a public property by its exact, case-sensitive name. An
        /// unknown name and a property whose value is null both return null.
        /// </summary>
        private object GetPropertyValue(object value, string name_part)
        {
            Type t = value.GetType();
            PropertyInfo pi = t.GetProperty(name_part);
            if (pi == null) {
                return null;
            } else return pi.GetValue(value, null);
        }

        /// <summary>
        /// Resolves a name either directly or as a dotted path. A name with no dot, or one that
        /// starts with a dot, is looked up in the dictionary and then in ZendaliaApplication. For a
        /// path such as order.Customer.Name, order comes from the dictionary, then the Customer
        /// property is read, then Name. When the last object is a DataRow, the last part is read as
        /// a column name instead. A missing member returns that part followed by '?'.
        /// </summary>
        public virtual object GetValue(string var_name, Dictionary<string, object> variables)
        {
            // An empty name formats as empty text instead of failing.
            if (string.IsNullOrEmpty(var_name)) return string.Empty;

            // Process "." separated variables.
            string v = var_name;

            if (variables == null) {
                throw new Exception("Missing dictionary.");
            }

            object o = null;
            int dot_pos = v.IndexOf('.');

            // Normal variable:
            if (dot_pos < 1) {
                if (variables.ContainsKey(v)) {
                    o = variables[v];
                } else {
                    o = ZendaliaApplication.GetValue(v);                 
                }

            } else {
                // Complex variable.
                while (dot_pos > 0) {
                    string part = v.Substring(0, dot_pos);
                    v = v.Remove(0, dot_pos + 1);

                    // Only the first part of the path comes from the dictionary, and an unknown
                    // first key makes the dictionary indexer throw KeyNotFoundException.
                    if (o == null) o = variables[part];
                    else {
                        o = GetPropertyValue(o, part);
                        if (o == null) return string.Format("{0}?", part);
                    }

                    dot_pos = v.IndexOf('.');
                    // Once no dot remains, v holds the final member name, and resolving it here
                    // ends the loop because dot_pos is now -1.
                    if (dot_pos == -1 && o != null) {
                        if (o is DataRow) o = GetDataRowValue((DataRow)o, v);
                        else o = GetPropertyValue(o, v);
                        if (o == null) return string.Format("{0}?", v);
                    }
                }
            }
            if (o == null) {
                System.Diagnostics.Trace.WriteLine(string.Format("VAR '{0}' not found", var_name));
                throw new Exception(string.Format("VAR '{0}' not found", var_name));
            }

            return o;
        }

        /// <summary>
        /// Produces the text that VAR inserts by asking the OnVarNeeded handler first and then the
        /// dictionary-based GetValue. A non-empty var_format is placed inside a composite format
        /// item, so the format 0.00 turns 3.14159 into 3.14.
        /// </summary>
        public virtual string GetValue(string var_name, string var_format, Dictionary<string, object> variables)
        {
            object result = null;
            if (OnVarNeeded != null) {
                try {
                    VarRequestArguments args = new VarRequestArguments();
                    args.Name = var_name;
                    args.Value = null;
                    OnVarNeeded(args);
                    result = args.Value;
                } catch (Exception ex) {
                    // A failing handler is only traced, and resolution continues with the
                    // dictionary.
                    System.Diagnostics.Trace.WriteLine(string.Format("VAR '{0}': {1}", var_name, ex));
                }
            }

            if (result == null) result = GetValue(var_name, variables);
            if (result == null) throw new Exception(string.Format("VAR '{0}' not found", var_name));

            if (string.IsNullOrEmpty(var_format)) return result.ToString();
            else return string.Format("{0:" + var_format + "}", result);
        }

        /// <summary>
        /// Splits cmd into an upper-cased name and the arguments between the first '(' and the
        /// first ')'. For NOW(HH:mm), '(' is at 3 and ')' at 9, so end_pos is 8 and the substring
        /// starts at 4 with length 5, giving HH:mm. The arguments keep their original case.
        /// </summary>
        protected virtual string ParseCommand(string cmd, Dictionary<string, object> variables)
        {
            string cmd_name = cmd.ToUpper();
            string[] parameters=null;

            int param_start = cmd.IndexOf('(');
            if (param_start > 0) {
                cmd_name = cmd_name.Remove(param_start, cmd.Length - param_start);
                int end_pos = cmd.IndexOf(")") - 1;
                string param_list = cmd.Substring(param_start + 1, end_pos - param_start);
                parameters = GetParameters(param_list);
            }

            // Extensions are consulted before the built-in commands, so an extension that claims
            // NOW, VAR or EMIT overrides it, and the first match in registration order wins. The
            // extension's method takes variables before parameters.
            foreach (IPrintExtension extension in extensions) {
                if (extension.ImplementsCommand(cmd_name)) {
                    return extension.ProcessCommand(cmd_name, variables, parameters);
                }
            }

            return ProcessCommand(cmd_name, parameters, variables);
        }

        /// <summary>
        /// NOW prints the current time with an optional custom format. VAR inserts a variable with
        /// an optional format and alignment. EMIT unescapes its text. An unknown name is traced and
        /// leaves no text in the output.
        /// </summary>
        protected virtual string ProcessCommand(string cmd_name, string[] parameters, Dictionary<string, object> variables)
        {
            switch (cmd_name) {
                case "NOW":
                    if (parameters == null || parameters.Length == 0) return string.Format("{0:MM/dd/yyyy hh:mm tt}", DateTime.Now);
                    else return string.Format("{0:" + parameters[0] + "}", DateTime.Now);

                case "VAR":
                    if (parameters == null || parameters.Length == 0) return "VAR(???)";
                    else {
                        // Trims any double quotes left at either end of the variable name.
                        string var_name = parameters[0].Trim(new char[] { '\"' });
                        string var_format;
                        if (parameters.Length > 1) var_format = parameters[1];
                        else var_format = string.Empty;

                        string result = GetValue(var_name, var_format, variables);

                        // A third argument sets an alignment width: 8 right-aligns the value in 8
                        // characters and -8 left-aligns it. An invalid width is traced and leaves
                        // the value unpadded.
                        if (parameters.Length > 2) {
                            try {
                                string fs = "{0," + parameters[2] + "}";
                                result = string.Format(fs, result);
                            } catch (Exception ex) {
                                System.Diagnostics.Trace.WriteLine(ex.ToString());
                            }
                        }
                        return result;
                    }

                case "EMIT":
                    if (parameters == null || parameters.Length == 0) return string.Empty;
                    else return System.Text.RegularExpressions.Regex.Unescape(parameters[0]);
            }

            System.Diagnostics.Trace.WriteLine(string.Format("Unrecognized command {0}", cmd_name));
            return string.Empty;
        }

        public string FormatText(string Template, Dictionary<string, object> variables)
        {
            // Split removes every carriage return from the template, and the pieces are joined
            // with no separator. Line breaks therefore survive only as line-feed characters or as
            // the \r and \n escapes, and a command cannot span a carriage return.
            string[] Strings = Template.Split('\r');
            StringBuilder SB = new StringBuilder();

            foreach (string pattern in Strings) {
                SB.Append(ProcessLine(pattern, variables));
            }

            return SB.ToString();
        }

        /// <summary>
        /// Scans the line once, appending to Output. A backslash followed by r, n, t or s becomes a
        /// carriage return, a line feed, a tab or the character U+0002. Any other backslash is
        /// copied as it is, and the next character is handled normally. A '{' that ends the line is
        /// copied literally.
        /// </summary>
        public virtual string ProcessLine(string data, Dictionary<string, object> variables)
        {
            if (string.IsNullOrEmpty(data)) return string.Empty;
            string Output = string.Empty;

            for (int SPos = 0; SPos < data.Length; SPos++) {
                char ch = data[SPos];
                if (ch == '\\' && SPos < (data.Length - 1)) {
                    switch (data[SPos + 1]) {
                        case 'r':
                            Output += '\r';
                            SPos++;
                            break;
                        case 'n':
                            Output += '\n';
                            SPos++;
                            break;
                        case 's':
                            Output += '\u0002';
                            SPos++;
                            break;
                        case 't':
                            Output += '\t';
                            SPos++;
                            break;
                        default:
                            Output += ch;
                            break;
                    }
                } else if (ch == '{' && SPos < (data.Length - 1)) {
                    // A doubled '{' emits a single literal '{'.
                    if (data[SPos + 1] == '{') {
                        Output += '{';
                        SPos++;
                    } else {
                        int begPos = SPos + 1;
                        // The command runs to the first '}' after the opening brace. Braces cannot
                        // nest, so a '}' inside the command text ends it early. Example: in
                        // A{NOW}B the command text is NOW.
                        int endPos = data.IndexOf('}', SPos);
                        if (endPos == -1) throw new Exception(String.Format("Unterminated command: {0}", data));
                        int Length = endPos - begPos;
                        string cmd = data.Substring(begPos, Length);
                        Output += ParseCommand(cmd, variables);
                        // Setting SPos to the '}' lets the loop's increment step past it.
                        SPos = endPos;
                    }
                } else {
                    // A lone '}' and all other characters are copied unchanged.
                    Output += ch;
                }
            }

            return Output;
        }
    }
}
