/*
 * Exposes scale readings, tare and zero commands, digital I/O, VNC control and a reboot through a
 * remote service whose invoker and activator classes are named in the attribute. Scale calls go to
 * the static CbScale.ScaleDevice by scale name and return one field of the reading it hands back.
 * Each method handles its own errors. Scale reads and commands write the message to Trace and
 * rethrow. GetUnits, GetScaleNames, ReadInput and the VNC methods turn a failure into a fallback
 * value or text instead. No state is shared between calls except the thread that Reboot starts.
 */
using System;
using System.ComponentModel;
using BranoMex.SDK.Server;
using BranoMex.SDK.Server.ClassFactories;
using System.Windows.Forms;
using CbScale;
using System.IO;

namespace SeltaTro
{
    [StandardClassFactory, Service(Name = "ScaleService",
        InvokerClass = typeof(SeltaTro.ScaleService_Invoker),
        ActivatorClass = typeof(SeltaTro.ScaleService_Activator))]
    public class ScaleService : BranoMex.SDK.Server.Service, SeltaTro.IScaleService, BranoMex.SDK.IROService
    {

        /// <summary>
        /// Holds the most recent thread started by Reboot; each call replaces it.
        /// </summary>
        private System.Threading.Thread booter;

        public ScaleService()
            : base()
        {
            // This call is required by the Win32.NET Server Designer.
            InitializeComponent();
        }

        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region IScaleService Members

        public virtual bool Ping()
        {
            return true;
        }

        /// <summary>
        /// Each call performs its own device read, and GetUnits reads gross again, so a value and
        /// its units fetched in two calls may come from different readings.
        /// </summary>
        public virtual double GetGross(string ScaleName)    
        {
            try
            {
                return CbScale.ScaleDevice.GetGross (ScaleName).fValue;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Units come from the sUdM field of a gross reading. Any exception is traced and turned
        /// into "?" instead of being thrown, so callers never see a failure here.
        /// </summary>
        public virtual string GetUnits(string ScaleName)
        {
            try
            {
                return CbScale.ScaleDevice.GetGross(ScaleName).sUdM;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return "?";
            }
        }

        public virtual double GetTare(string ScaleName) 
        {
            try
            {
                return CbScale.ScaleDevice.GetTare(ScaleName).fValue;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// The double is formatted with the current thread culture before it reaches the device, so
        /// 12.5 may be sent as "12,5" where the decimal separator is a comma.
        /// </summary>
        public virtual void SetTare(string ScaleName, double Value) 
        {
            try
            {
                CbScale.ScaleDevice.SetTare(ScaleName, Value.ToString());
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                throw;
            }

        }

        public virtual void AutoTare(string ScaleName)
        {
            try
            {
                CbScale.ScaleDevice.Autotare(ScaleName);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                throw;
            }

        }

        public virtual void ZeroScale(string ScaleName)
        {
            try
            {
                CbScale.ScaleDevice.Zero(ScaleName);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                throw;
            }

        }

        #endregion
        
        /// <summary>
        /// Starts the program only when the file exists. A missing file or any failure to start is
        /// silently ignored, and the call does not wait for the process.
        /// </summary>
        public static void Launch(string fileName, string commandLine)
        {
            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.Diagnostics.Process.Start(fileName, commandLine);
                }
            }
            catch {}
        }

        /// <summary>
        /// Returns as soon as the thread is started. Only a failure to create or start the thread
        /// is traced, because exceptions thrown inside restart run outside this try.
        /// </summary>
        public void Reboot()
        {
            try
            {
                booter = new System.Threading.Thread(restart);
                booter.Start();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        private void restart()
        {
            SeltaTro.Garvevo.ScaleManager.Reboot();
        }

        #region IScaleService implementation
        /// <summary>
        /// Any exception while reading the input reads as false, so callers cannot tell a failed
        /// read from an inactive input.
        /// </summary>
        public bool ReadInput(string Id)
        {
            try
            {
                return ManagedFramework.Device.IO.IOManager.GetInput(Id);
            }
            catch { return false; }
        }

        /// <summary>
        /// Unlike ReadInput, failures propagate to the caller unchanged.
        /// </summary>
        public void SetOutput(string Id, bool State)
        {
            try
            {
                ManagedFramework.Device.IO.IOManager.SetOutput(Id, State);
            }
            catch
            { throw; }
        }
        #endregion


        /// <summary>
        /// Falls back to a one-entry list holding "A" when the device list cannot be read.
        /// </summary>
        public string[] GetScaleNames()
        {
            try
            {
                return CbScale.ScaleDevice.ScaleList();
            }
            catch 
            {
                return new string[] {"A"};
            }
        }
        #region IScaleService Members

        /// <summary>
        /// Opens a new DiadeXml for this call and disposes it on exit. The result is "OK" or
        /// "FAIL", or the full exception text if opening or starting throws, so callers must
        /// compare the string rather than expect an exception. StopVNC follows the same pattern.
        /// </summary>
        public string StartVNC(string Password)
        {
            try
            {
                using (SeltaTro.Components.DiadeXml diade = new SeltaTro.Components.DiadeXml())
                {
                    diade.Open();
                    if (diade.StartVNC(Password)) return "OK";
                    else return "FAIL";
                }
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        public string StopVNC()
        {
            try
            {
                using (SeltaTro.Components.DiadeXml diade = new SeltaTro.Components.DiadeXml())
                {
                    diade.Open();
                    if (diade.StopVNC()) return "OK";
                    else return "FAIL";
                }
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        #endregion

        #region IScaleService Members


        /// <summary>
        /// Net weight follows the same log-and-rethrow pattern as GetGross and GetTare.
        /// </summary>
        public double GetNet(string ScaleName)
        {
            try
            {
                return CbScale.ScaleDevice.GetNet(ScaleName).fValue;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                throw;
            }
        }

        #endregion
    }
}
