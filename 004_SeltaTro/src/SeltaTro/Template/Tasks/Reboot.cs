/*
 * Runs a reboot through ScaleManager when the task is executed, but only if Enabled is set; any
 * exception is written to trace output instead of propagating.
 */
using System;
using SeltaTro.Garvevo;
using System.Diagnostics;

namespace SeltaTro.Template.Tasks
{
    public class Reboot : Task
    {
        private System.Boolean _Enabled;

        public System.Boolean Enabled
        {
            get
            {
                return this._Enabled;
            }
            set
            {
                this._Enabled = value;
            }
        }

        public override void Execute()
        {
            try
            {
                // Enabled starts false, so Execute does nothing until it is set.
                if (Enabled)
                {
                    ScaleManager.Reboot();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are traced and swallowed, so callers of Execute never see a failed
                // reboot.
                Trace.WriteLine(ex.ToString());
            }
        }

        public override string ToString()
        {
            return "Auto Restart";
        }
    }
}
