/*
 * Base class for screen widgets that exchange named variables with the static ZendaliaApplication
 * and print ticket templates. On Windows CE only, the constructor hooks the application's
 * variable-changed and variable-needed events, creates a Printer whose variable requests go
 * through the same handler, and calls RegisterAdminItems. Derived classes react by overriding
 * VariableChanged, VariableNeeded and RegisterAdminItems. PrintTemplate reads a template record,
 * loads serial or TCP settings for the main or auxiliary printer from LocalSettings, and prints
 * header, template and footer as one text. ExecSequence runs a Sequence by id or macro name and
 * exposes it through CurrentSequence while it runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SeltaTro.Components;
using SeltaTro.Serial;
using SeltaTro.Template.Application;
using SeltaTro.Template.Code;
using SeltaTro.Utility;

namespace SeltaTro.Controls.Widget
{
    public class WidgetControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Assigned only by the constructor on Windows CE. The printer settings methods and
        /// PrintTemplate dereference it, so they depend on that platform.
        /// </summary>
        protected SeltaTro.Serial.Printer printer;

        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handlers are removed whatever the platform; where the constructor skipped
                // subscribing, these removals have nothing to detach.
                ZendaliaApplication.OnVariableChanged -= new ZendaliaApplication.VariableDelegate(ZendaliaApplication_OnVariableChanged);
                ZendaliaApplication.OnVariableNeeded -= new ZendaliaApplication.VarRequestHandler(ZendaliaApplication_OnVariableNeeded);
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WidgetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "WidgetControl";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the sequence only while ExecSequence is running it; it is reset to null
        /// afterwards, including when the run throws.
        /// </summary>
        protected Sequence CurrentSequence = null;

        public WidgetControl()
            : base()
        {
            InitializeComponent();
            try
            {
                // Everything in this block depends on running under Windows CE. On other platforms
                // the control is created with no event handlers, no printer and no admin items.
                if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    ZendaliaApplication.OnVariableChanged += new ZendaliaApplication.VariableDelegate(ZendaliaApplication_OnVariableChanged);
                    ZendaliaApplication.OnVariableNeeded += new ZendaliaApplication.VarRequestHandler(ZendaliaApplication_OnVariableNeeded);
                    printer = new Printer();
                    // Variable requests raised by the printer are routed to the same handler as
                    // application requests, so one VariableNeeded override serves both.
                    printer.OnVarNeeded += new SeltaTro.Components.StringFormatter.VarCmdHandler(ZendaliaApplication_OnVariableNeeded);
                    RegisterAdminItems();
                }
            }
            catch (Exception ex)
            {
                // A failure here is reported in a message box and the control is still
                // constructed. Any step after the failing one, such as creating the printer or
                // RegisterAdminItems, may not have run.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void ZendaliaApplication_OnVariableNeeded(VarRequestArguments args)
        {
            this.VariableNeeded(args);
        }

        private void ZendaliaApplication_OnVariableChanged(string Name, object Value)
        {
            this.VariableChanged(Name, Value);
        }

        protected virtual void VariableNeeded(VarRequestArguments args)
        { }

        /// <summary>
        /// Called from the base constructor, so an override runs before the derived class's own
        /// constructor body and cannot rely on anything that body sets up.
        /// </summary>
        protected virtual void RegisterAdminItems()
        { }

        protected virtual void VariableChanged(string Name, object Value)
        { }

        /// <summary>
        /// Thin wrappers that let derived widgets reach the shared ZendaliaApplication variable
        /// store through the base class.
        /// </summary>
        protected void ClearVariable(string VariableName)
        {
            ZendaliaApplication.ClearVariable(VariableName);
        }
        protected void ClearVariables()
        {
            ZendaliaApplication.ClearVariables();
        }
        protected object GetVariableValue(string VariableName)
        {
            return ZendaliaApplication.GetValue(VariableName);
        }
        protected object LoadVariable(string VariableName)
        {
            return ZendaliaApplication.LoadValue(VariableName);
        }
        protected void SaveVariable(string VariableName)
        {
            ZendaliaApplication.SaveValue(VariableName);
        }
        protected void SetVariableValue(string VariableName, object Value)
        {
            ZendaliaApplication.SetValue(VariableName, Value);
        }

        /// <summary>
        /// Runs a sequence by id. An EAbort from Execute ends the run quietly. Any other exception
        /// propagates to the caller once the finally block has cleared CurrentSequence and forced a
        /// garbage collection.
        /// </summary>
        protected virtual void ExecSequence(Guid Oid)
        {
            try
            {
                CurrentSequence = new Sequence();
                CurrentSequence.Execute(Oid);
            }
            catch (EAbort)
            { }
            finally
            {
                CurrentSequence = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Same as the Guid overload, except that the sequence is chosen by macro name.
        /// </summary>
        protected virtual void ExecSequence(string MacroName)
        {
            try
            {
                CurrentSequence = new Sequence();
                CurrentSequence.Execute(MacroName);
            }
            catch (EAbort)
            { }
            finally
            {
                CurrentSequence = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Copies the AuxPrinter section of LocalSettings onto the shared printer object, replacing
        /// anything LoadPrinterSettings set, since both configure the same instance. Mode 0 selects
        /// COM and any other value selects TCP.
        /// </summary>
        protected virtual void LoadAuxiliaryPrinterSettings()
        {
            if (LocalSettings.ReadInt("AuxPrinter", "Mode", 0) == 0)
            {
                this.printer.Mode = UniPort.PortMode.COM;
            }
            else
            {
                this.printer.Mode = UniPort.PortMode.TCP;
            }
            this.printer.Host = LocalSettings.ReadString("AuxPrinter", "Host", string.Empty);
            this.printer.Port = LocalSettings.ReadInt("AuxPrinter", "Port", 2);

            // Baud is stored as an index: 0 to 8 map to 300 through 57600, and any other value,
            // including a negative one, gives 115200. The default index 8 means 57600.
            switch (LocalSettings.ReadInt("AuxPrinter", "Baud", 8))
            {
                case 0: this.printer.Baud = UniPort.BaudRate.br300;
                    break;
                case 1: this.printer.Baud = UniPort.BaudRate.br600;
                    break;
                case 2: this.printer.Baud = UniPort.BaudRate.br1200;
                    break;
                case 3: this.printer.Baud = UniPort.BaudRate.br2400;
                    break;
                case 4: this.printer.Baud = UniPort.BaudRate.br4800;
                    break;
                case 5: this.printer.Baud = UniPort.BaudRate.br9600;
                    break;
                case 6: this.printer.Baud = UniPort.BaudRate.br19200;
                    break;
                case 7: this.printer.Baud = UniPort.BaudRate.br38400;
                    break;
                case 8: this.printer.Baud = UniPort.BaudRate.br57600;
                    break;
                default: this.printer.Baud = UniPort.BaudRate.br115200;
                    break;
            }

            // Bits 0 selects 8 data bits and any other value 7; below, parity 1 is odd, 2 is even
            // and anything else is none.
            switch (LocalSettings.ReadInt("AuxPrinter", "Bits", 0))
            {
                case 0: this.printer.DataBits = UniPort.DataWidth.db8;
                    break;
                default: this.printer.DataBits = UniPort.DataWidth.db7;
                    break;
            }

            switch (LocalSettings.ReadInt("AuxPrinter", "Parity", 0))
            {
                case 1: this.printer.Parity = SeltaTro.Serial.Parity.odd;
                    break;
                case 2: this.printer.Parity = SeltaTro.Serial.Parity.even;
                    break;
                default: this.printer.Parity = SeltaTro.Serial.Parity.none;
                    break;
            }

            this.printer.SelectPrinter(LocalSettings.ReadString("AuxPrinter", "Model", "VKP80II"));
        }

        /// <summary>
        /// Same mapping as LoadAuxiliaryPrinterSettings, but read from the Printer section.
        /// </summary>
        protected virtual void LoadPrinterSettings()
        {
            if (LocalSettings.ReadInt("Printer", "Mode", 0) == 0)
            {
                this.printer.Mode = UniPort.PortMode.COM;
            }
            else
            {
                this.printer.Mode = UniPort.PortMode.TCP;
            }
            this.printer.Host = LocalSettings.ReadString("Printer", "Host", string.Empty);
            this.printer.Port = LocalSettings.ReadInt("Printer", "Port", 2);

            switch (LocalSettings.ReadInt("Printer", "Baud", 8))
            {
                case 0:
                    this.printer.Baud = UniPort.BaudRate.br300;
                    break;
                case 1:
                    this.printer.Baud = UniPort.BaudRate.br600;
                    break;
                case 2:
                    this.printer.Baud = UniPort.BaudRate.br1200;
                    break;
                case 3:
                    this.printer.Baud = UniPort.BaudRate.br2400;
                    break;
                case 4:
                    this.printer.Baud = UniPort.BaudRate.br4800;
                    break;
                case 5:
                    this.printer.Baud = UniPort.BaudRate.br9600;
                    break;
                case 6:
                    this.printer.Baud = UniPort.BaudRate.br19200;
                    break;
                case 7:
                    this.printer.Baud = UniPort.BaudRate.br38400;
                    break;
                case 8:
                    this.printer.Baud = UniPort.BaudRate.br57600;
                    break;
                default:
                    this.printer.Baud = UniPort.BaudRate.br115200;
                    break;
            }

            switch (LocalSettings.ReadInt("Printer", "Bits", 0))
            {
                case 0:
                    this.printer.DataBits = UniPort.DataWidth.db8;
                    break;
                default:
                    this.printer.DataBits = UniPort.DataWidth.db7;
                    break;
            }

            switch (LocalSettings.ReadInt("Printer", "Parity", 0))
            {
                case 1:
                    this.printer.Parity = Parity.odd;
                    break;
                case 2:
                    this.printer.Parity = Parity.even;
                    break;
                default:
                    this.printer.Parity = Parity.none;
                    break;
            }

            this.printer.SelectPrinter(LocalSettings.ReadString("Printer", "Model", "VKP80II"));
        }

        /// <summary>
        /// Prints the named template on the main or auxiliary printer. A null or empty name, or a
        /// template record that is missing or has a null Template column, throws before any printer
        /// settings are loaded.
        /// </summary>
        protected virtual void PrintTemplate(string TemplateName, AvailablePrinters TicketPrinter)
        {
            if (string.IsNullOrEmpty(TemplateName))
            {
                throw new System.Exception("You must specify a template name");
            }

            System.Data.DataRow _template = null;
            _template = ZendaliaApplication.Session.FindRecord("Templates", "Name", TemplateName);
            if (_template == null || _template.IsNull("Template"))
            {
                throw new System.Exception(string.Format("Template '{0}' not found", TemplateName));
            }

            // The copy count comes from the Ticket section, with a default of 1, but a non-null
            // TicketCopies variable overrides it; Convert.ToInt32 throws if that value cannot be
            // converted.
            int _Copies = LocalSettings.ReadInt("Ticket", "Copies", 1);

            object _retVal = ZendaliaApplication.GetValue("TicketCopies");
            if (_retVal != null)
            {
                _Copies = System.Convert.ToInt32(_retVal);
            }

            string _Template = _template["Template"].ToString();

            if (TicketPrinter == AvailablePrinters.Main)
            {
                LoadPrinterSettings();
            }
            else
            {
                LoadAuxiliaryPrinterSettings();
            }
            try
            {
                // A port number below 1 skips printing without raising an error. The finally block
                // still runs on this return, so Close is called even though Open was not.
                if (printer.Port < 1) return;
                printer.Open();

                // The ticket is built from the optional Header template, a line holding one space,
                // the requested template, another single-space line and the optional Footer
                // template. Header and footer are skipped when their record is missing, null or
                // empty.
                StringBuilder _sb = new StringBuilder();
                _template = ZendaliaApplication.Session.FindRecord("Templates", "Name", "Header");
                if (_template != null && !_template.IsNull("Template"))
                {
                    string _ticketHeader = _template["Template"].ToString();


                    if (!String.IsNullOrEmpty(_ticketHeader))
                    {
                        _sb.AppendLine(_ticketHeader);
                        _sb.AppendLine(" ");
                    }
                }


                _sb.AppendLine(_Template);

                _template = ZendaliaApplication.Session.FindRecord("Templates", "Name", "Footer");
                if (_template != null && !_template.IsNull("Template"))
                {
                    string _ticketFooter = _template["Template"].ToString();
                    if (!String.IsNullOrEmpty(_ticketFooter))
                    {
                        _sb.AppendLine(" ");
                        _sb.AppendLine(_ticketFooter);
                    }

                }




                // The copy count, the assembled text and the application's variable collection are
                // handed to the printer in one call.
                printer.Print(_Copies, _sb.ToString(), ZendaliaApplication.Variables);
            }
            finally
            {
                // Close runs on every exit from the try, including exceptions thrown by Open or
                // Print.
                printer.Close();
            }
        }

        /// <summary>
        /// Chooses the LocalSettings section that PrintTemplate loads: Main uses Printer, and any
        /// other value uses AuxPrinter.
        /// </summary>
        public enum AvailablePrinters
        {
            Main = 0,
            Auxiliary = 1
        }

    }

}
