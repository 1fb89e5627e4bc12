/*
 * Remote-callable service that controls the hosted application. It can start and stop it, choose
 * the start application, clone and delete applications, run sequences and transmissions, and read
 * or write named variables. Each method forwards to static members or a new helper object and
 * turns the outcome into a string: "OK" on success, or the exception message on failure. Callers
 * must therefore inspect the returned text instead of catching exceptions. Session handling and
 * activation come from the Service base class.
 */
using System;
using System.ComponentModel;
using BranoMex.SDK;
using BranoMex.SDK.Server;
using BranoMex.SDK.Server.ClassFactories;

namespace SeltaTro
{
    /// <summary>
    /// Registers the service name together with the invoker and activator types used for this
    /// class.
    /// </summary>
    [Service(Name = "ApplicationService", InvokerClass = typeof(ApplicationService_Invoker), ActivatorClass = typeof(ApplicationService_Activator))]
    [StandardClassFactory]
    public class ApplicationService : Service, IApplicationService, IROService
    {
        /// <summary>
        /// Stays null because InitializeComponent adds nothing, so the Dispose check skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ApplicationService()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }

        protected override void Dispose(bool aDisposing)
        {
            if (aDisposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(aDisposing);
        }

        #region IApplicationService Members

        string IApplicationService.StartApplication(string Name)
        {
            try
            {
                // The name is stored before Start is called, so it stays set even if Start throws.
                Template.Admin.AppPicker.StartApplication = Name;
                zendalia.Panels.ucMain.Instance.Start();
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        string IApplicationService.StopApplication()
        {
            try
            {
                zendalia.Panels.ucMain.Instance.Stop();
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        string IApplicationService.SetStartApplication(string Name)
        {
            try
            {
                // The same assignment as StartApplication, but without calling Start.
                Template.Admin.AppPicker.StartApplication = Name;
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        string IApplicationService.CloneApplication(string Source, string Destination)
        {
            try
            {
                Template.Application.ZendaliaApplication.CloneApplication(Source, Destination);
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        string IApplicationService.DeleteApplication(string Application)
        {
            try
            {
                Template.Application.ZendaliaApplication.DeleteApplication(Application);
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }


        }

        string IApplicationService.ExecuteSequence(Guid Oid)
        {
            try
            {
                // A new Sequence object is created for each call, whereas transmissions go through
                // the static Transmitter.Execute.
                Template.Code.Sequence s = new SeltaTro.Template.Code.Sequence();
                s.Execute(Oid);
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        string IApplicationService.ExecuteTransmit(Guid Oid)
        {
            try
            {
                Template.Code.Transmitter.Execute(Oid);
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public string GetVariable(string Name)
        {
            try
            {
                // Missing names, null values and any exception all return string.Empty, so the
                // caller cannot tell an absent variable from an empty one; other values come back
                // through ToString.
                if (Template.Application.ZendaliaApplication.Variables.ContainsKey(Name))
                {
                    object o = Template.Application.ZendaliaApplication.Variables[Name];
                    if (o != null)
                        return o.ToString();
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        public string SetVariable(string Name, string Value)
        {
            try
            {
                // Errors come back as the message text, unlike GetVariable, which swallows them.
                Template.Application.ZendaliaApplication.SetValue(Name, Value);
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public string LoadVariable(string Name)
        {
            try
            {
                return "Not implemented";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public string SaveVariable(string Name)
        {
            try
            {
                return "Not implemented";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion
    }
}
