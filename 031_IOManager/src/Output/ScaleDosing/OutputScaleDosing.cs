/*
 * Runs weight-controlled dosing on a scale, with one background thread per configured instance.
 * OutputScaleDosingManager keeps a locked dictionary of running dosings keyed by instance name.
 * StartDosing loads the instance's configuration, registers a new OutputScaleDosingObject and
 * starts it. The entry is removed by StopDosing or when the object raises DosingEnded. Each
 * object's thread polls the scale about every 100 ms, keeps the work output on and switches
 * between the fast and slow outputs by how close the net weight is to the target. It then turns
 * all three outputs off and reports the end, and Stop waits on an AutoResetEvent that the thread
 * sets when it exits.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using ManagedFramework.Device.IO;

using CbScale;
using ScaleDefinition;

namespace IO_Manager.Output.ScaleDosing
{
    #region Manager

    public static class OutputScaleDosingManager
    {
        private static readonly Dictionary<string, OutputScaleDosingObject> pObjDictionary = new Dictionary<string, OutputScaleDosingObject>();
        private static readonly object pLock = new object();

        #region Method

        /// <summary>
        /// A negative target or tolerance is rejected. A second start for an instance that is
        /// already running also returns false.
        /// </summary>
        public static bool StartDosing(string Instance, decimal TargetWeight, decimal ToleranceWeight)
        {
            if (TargetWeight < 0 ||
                ToleranceWeight < 0)
            {
                return false;
            }

            lock (pLock)
            {
                if (string.IsNullOrEmpty(Instance) ||
                    pObjDictionary.ContainsKey(Instance))
                {
                    return false;
                }

                // Single quotes are doubled, so an instance name such as A'B becomes A''B inside
                // the SQL string literal.
                Configuration.OutputScaleDosingCfg tmpCfg = Configuration.OutputScaleDosingCfgDbManager.OutputScaleDosingCfgDbMgr.SelectSingle(string.Format("WHERE Instance = '{0}'", Instance.Replace("'", "''")));
                if (tmpCfg == null)
                {
                    return false;
                }

                OutputScaleDosingObject tmpObject = new OutputScaleDosingObject();
                // The handler is attached and the entry added before Start, with pLock still held.
                // If the thread ends at once, its handler therefore waits on pLock until the entry
                // exists.
                tmpObject.DosingEnded += new OutputScaleDosingObject.DosingEndedHandler(obj_DosingEnded);
                pObjDictionary.Add(Instance, tmpObject);
                tmpObject.Start(tmpCfg, TargetWeight, ToleranceWeight);
                return true;
            }
        }

        /// <summary>
        /// Runs on the dosing thread, where pExit is already true, so the Stop call below returns
        /// without waiting.
        /// </summary>
        private static void obj_DosingEnded(string Instance, bool Status)
        {
            lock (pLock)
            {
                OutputScaleDosingObject tmpObject;
                if (pObjDictionary.TryGetValue(Instance, out tmpObject))
                {
                    tmpObject.DosingEnded -= new OutputScaleDosingObject.DosingEndedHandler(obj_DosingEnded);
                    tmpObject.Stop();
                    pObjDictionary.Remove(Instance);
                }
            }
        }

        /// <summary>
        /// The entry is removed under the lock, but Stop runs after the lock is released. Stop can
        /// block until the thread finishes, and that thread may itself be waiting on pLock in its
        /// end handler.
        /// </summary>
        public static void StopDosing(string Instance)
        {
            OutputScaleDosingObject tmpObject = null;
            lock (pLock)
            {
                if (!string.IsNullOrEmpty(Instance) &&
                    pObjDictionary.TryGetValue(Instance, out tmpObject))
                {
                    tmpObject.DosingEnded -= new OutputScaleDosingObject.DosingEndedHandler(obj_DosingEnded);
                    pObjDictionary.Remove(Instance);
                }
            }
            if (tmpObject != null)
            {
                tmpObject.Stop();
            }
        }

        #endregion
    }

    #endregion

    #region Object

    public class OutputScaleDosingObject
    {
        /// <summary>
        /// This starts signalled. startDosing resets it on entry and sets it on exit, and a
        /// successful WaitOne in Stop consumes the signal.
        /// </summary>
        private readonly AutoResetEvent pStopThreadEvent = new AutoResetEvent(true);

        /// <summary>
        /// Set by Stop to ask the loop to end, and by the thread itself when the target is reached,
        /// the scale reports a fault or an exception occurs.
        /// </summary>
        private bool pExit;
        private Thread pThread;

        private Configuration.OutputScaleDosingCfg pInstanceCfg;

        private decimal pTargetWeight;
        private decimal pToleranceWeight;

        #region Method

        public void Start(Configuration.OutputScaleDosingCfg Instance, decimal TargetWeight, decimal ToleranceWeight)
        {
            try
            {
                this.pInstanceCfg = Instance;
                this.pTargetWeight = TargetWeight;
                this.pToleranceWeight = ToleranceWeight;
                //-
                this.pThread = new Thread(this.startDosing);
                this.pThread.Name = string.Format("ScaleDosingThread_{0}", this.pInstanceCfg.Instance);
                this.pThread.Priority = ThreadPriority.Highest;
                this.pThread.Start();
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        public void Stop()
        {
            // When the thread ends on its own, pExit is already true before DosingEnded fires. The
            // Stop call from the handler on that thread therefore skips the wait, which could
            // never finish because the event is set only after the handler returns.
            if (!this.pExit)
            {
                this.pExit = true;
                this.pStopThreadEvent.WaitOne();
            }
            this.pThread = null;
        }

        #endregion

        #region Event

        public delegate void DosingEndedHandler(string Instance, bool Status);
        public event DosingEndedHandler DosingEnded;

        private void OnDosingEnded(string Instance, bool Status)
        {
            // Invoked on the dosing thread, so handlers run there and not on the thread that
            // called Start.
            if (this.DosingEnded != null)
            {
                DosingEnded(Instance, Status);
            }
        }

        #endregion

        private void startDosing()
        {
            this.pStopThreadEvent.Reset();
            //-
            try
            {
                string tmpScaleAlias = pInstanceCfg.ScaleAlias;

                // This is the weight at which fast dosing changes to slow. With a target of 50 and
                // a SlowPercentage of 20, 50 / 100 × 80 = 40: below 40 the fast output is used,
                // and from 40 on the slow output is used.
                decimal tmpWeightMin = (pTargetWeight / 100) * (decimal)(100 - pInstanceCfg.SlowPercentage);

                while (!this.pExit)
                {
                    IScaleStatus tmpStatus = ScaleDevice.GetStatus(tmpScaleAlias);
                    // Any of these scale faults ends the loop without reading the weight, leading
                    // to the normal shutdown after the loop.
                    if (tmpStatus.OverWeight ||
                        tmpStatus.InvalidWeight ||
                        tmpStatus.ConverterFailure)
                    {
                        this.pExit = true;
                    }
                    else
                    {
                        decimal tmpCurrentWeight = Convert.ToDecimal(ScaleDevice.GetNet(tmpScaleAlias).fValue);
                        // Dosing goes on while the net weight is below target minus tolerance.
                        // With a target of 50 and a tolerance of 0.5, it stops once the net weight
                        // reaches 49.5.
                        if (tmpCurrentWeight < pTargetWeight - pToleranceWeight)
                        {
                            IOManager.SetOutput(this.pInstanceCfg.OutputWorkNumber, true);
                            if (tmpCurrentWeight < tmpWeightMin)
                            {
                                IOManager.SetOutput(pInstanceCfg.OutputSlowNumber, false);
                                IOManager.SetOutput(pInstanceCfg.OutputFastNumber, true);
                            }
                            else
                            {
                                IOManager.SetOutput(pInstanceCfg.OutputSlowNumber, true);
                                IOManager.SetOutput(pInstanceCfg.OutputFastNumber, false);
                            }
                        }
                        else
                        {
                            this.pExit = true;
                            // continue skips the sleep and goes straight to the loop test, so the
                            // loop is left at once.
                            continue;
                        }
                        Thread.Sleep(100);
                    }
                }
                // Reached when the loop ends: all three outputs are switched off, then DosingEnded
                // reports true and the manager's handler removes this object.
                IOManager.SetOutput(this.pInstanceCfg.OutputWorkNumber, false);
                IOManager.SetOutput(pInstanceCfg.OutputSlowNumber, false);
                IOManager.SetOutput(pInstanceCfg.OutputFastNumber, false);
                this.OnDosingEnded(this.pInstanceCfg.Instance, true);
            }
            catch (Exception ex)
            {
                // Each output is cleared in its own try, so one failing SetOutput does not leave
                // the other outputs on.
                foreach (string tmpOutput in new string[] { pInstanceCfg.OutputWorkNumber, pInstanceCfg.OutputSlowNumber, pInstanceCfg.OutputFastNumber })
                {
                    try
                    {
                        IOManager.SetOutput(tmpOutput, false);
                    }
                    catch (Exception clearEx)
                    {
                        Log.LogFile.ReportError(clearEx);
                    }
                }
                this.pExit = true;
                this.OnDosingEnded(this.pInstanceCfg.Instance, false);
                Log.LogFile.ReportError(ex);
            }
            // Reached after either path, releasing a Stop that is waiting in WaitOne.
            this.pStopThreadEvent.Set();
        }
    }
    #endregion
}
