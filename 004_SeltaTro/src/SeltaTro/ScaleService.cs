/*
 * Exposes scale weighing, digital I/O, reboot and remote-desktop control as a remote service, with
 * each scale call forwarding a scale name to the static ScaleDevice helper. Weight, tare and zero
 * operations log the exception message through Trace and rethrow, so the caller still sees the
 * failure. Units, input reads, scale names and the VNC calls instead turn failures into fallback
 * values. Reboot hands its work to a separate thread so the call can return first.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Net.Sockets;

using BranoMex.SDK;
using BranoMex.SDK.Server;
using BranoMex.SDK.Server.ClassFactories;

using CbHardwareConfiguration;
using CbScale;
using SeltaTro.Garvevo;
using ScaleDefinition;
using ManagedFramework.Device.IO;

namespace SeltaTro {
    [Service( Name = "ScaleService", InvokerClass = typeof(ScaleService_Invoker), ActivatorClass = typeof(ScaleService_Activator) )]
    [StandardClassFactory]
    public class ScaleService : Service, IScaleService {

        /// <summary>
        /// Holds the thread started by Reboot; each Reboot call replaces the reference with a new
        /// thread.
        /// </summary>
        private System.Threading.Thread booter;

        private System.ComponentModel.Container components = null;

        public ScaleService() {
            InitializeComponent();
        }

        private void InitializeComponent() {
        }

        protected override void Dispose( Boolean aDisposing ) {
            if (aDisposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( aDisposing );
        }

        #region Methods not wrapped in a service interface (no logging)
        /// <summary>
        /// Returns true without touching any device, so a caller can check that the service answers
        /// without reading a scale.
        /// </summary>
        public virtual bool Ping() {
            return true;
        }


        #endregion

        #region IScaleService Members
        public virtual Double GetGross( string ScaleName ) {
            try {
                // fValue is the numeric part of the reading returned for the named scale.
                return ScaleDevice.GetGross( ScaleName ).fValue;
            }
            catch (Exception ex) {
                Trace.WriteLine( ex.Message );
                throw;
            }
        }

        public virtual String GetUnits( string ScaleName ) {
            try {
                // Takes a whole gross reading just for its unit string sUdM; any failure returns
                // "?" instead of throwing, so callers must treat "?" as unknown units.
                return ScaleDevice.GetGross( ScaleName ).sUdM;
            }
            catch (Exception ex) {
                Trace.WriteLine( ex.Message );
                return "?";
            }
        }

        public virtual Double GetTare( String ScaleName ) {
            try {
                return ScaleDevice.GetTare( ScaleName ).fValue;
            }
            catch (Exception ex) {
                Trace.WriteLine( ex.Message );
                throw;
            }
        }

        public virtual void SetTare( string ScaleName, Double Value ) {
            try {
                // The tare is passed as text from Double.ToString(), which follows the current
                // culture, so 1.5 becomes "1,5" under a comma-decimal culture.
                ScaleDevice.SetTare( ScaleName, Value.ToString() );
            }
            catch (Exception ex) {
                Trace.WriteLine( ex.Message );
                throw;
            }
        }

        public virtual void AutoTare( string ScaleName ) {
            try {
                ScaleDevice.Autotare( ScaleName );
            }
            catch (Exception ex) {
                Trace.WriteLine( ex.Message );
                throw;
            }
        }

        public virtual void ZeroScale( string ScaleName ) {
            try {
                ScaleDevice.Zero( ScaleName );
            }
            catch (Exception ex) {
                Trace.WriteLine( ex.Message );
                throw;
            }
        }

        /// <summary>
        /// Starts the file only if it exists; a missing file or any exception from Process.Start is
        /// swallowed, so the caller gets no sign of failure.
        /// </summary>
        public static void Launch( string fileName, string commandLine ) {
            try {
                if (File.Exists( fileName )) {
                    Process.Start( fileName, commandLine );
                }
            }
            catch {
            }
        }

        public void Reboot() {
            try {
                // Running the restart on a new thread lets Reboot return to the remote caller
                // instead of waiting on ScaleManager.Reboot.
                booter = new Thread( new ThreadStart( restart ) );
                booter.Start();
            }
            catch (Exception ex) {
                Trace.WriteLine( ex.Message );
            }
        }

        private void restart() {
            ScaleManager.Reboot();
        }

        public Boolean ReadInput( String Id ) {
            try {
                // Any exception while reading the input is reported as false, which looks the same
                // as an inactive input.
                return IOManager.GetInput( Id );
            }
            catch {
                return false;
            }
        }

        public void SetOutput( String Id, Boolean State ) {
            try {
                IOManager.SetOutput( Id, State );
            }
            catch {
                // Rethrows unchanged and without the Trace logging the scale methods do.
                throw;
            }
        }

        public String[] GetScaleNames() {
            try {
                return ScaleDevice.ScaleList();
            }
            catch {
                // On failure a one-entry list holding "A" is returned, so callers always get at
                // least one name.
                return new string[] { "A" };
            }
        }

        public String StartVNC( String Password ) {
            try {
                // The configuration object is opened before StartVNC and disposed by the using
                // block on every path; success is reported as "OK", a false result as "FAIL".
                using (SeltaTro.Components.DiadeXml defaultConfig = new SeltaTro.Components.DiadeXml()) {
                    defaultConfig.Open();
                    if (defaultConfig.StartVNC(Password))
                        return "OK";
                    return "FAIL";
                }
            }
            catch (Exception ex) {
                // The full exception text is returned instead of thrown, so callers must compare
                // with "OK" to detect success.
                return ex.ToString();
            }
        }

        public String StopVNC() {
            try {
                using (SeltaTro.Components.DiadeXml defaultConfig = new SeltaTro.Components.DiadeXml()) {
                    defaultConfig.Open();
                    if (defaultConfig.StopVNC())
                        return "OK";
                    return "FAIL";
                }
            }
            catch (Exception ex) {
                return ex.ToString();
            }
        }

        public Double GetNet( string ScaleName ) {
            try {
                // Follows the same log-and-rethrow pattern as GetGross.
                return ScaleDevice.GetNet( ScaleName ).fValue;
            }
            catch (Exception ex) {
                Trace.WriteLine( ex.Message );
                throw;
            }
        }
        #endregion
    }
}
