/*
 * Keeps a process-wide list of running analog outputs, one for each enabled slot whose card the
 * driver reports as valid. Config reads slot settings from the ConfigDAC repository, seeding
 * defaults when the table is empty, and builds an AnalogOutput for each qualifying row; Start then
 * starts them. Single slots can be started or stopped one at a time, which adds to or removes from
 * the same shared list. When a constructor throws, the error is logged and only that slot is
 * skipped.
 */
namespace DAC
{
    using DAC.DBStore.DAC_DB;
    using Log;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public class Manager
    {
        private static readonly Manager instance = new Manager();
        private static readonly object pSyncObject = new object();
        private static readonly List<AnalogOutput> pAnalogOutputList = new List<AnalogOutput>();

        private void Config()
        {
            ConfigDACRepository repository = new ConfigDACRepository();
            if (repository.Count() == 0)
            {
                repository.CreateDefaultInstance();
            }
            List<ConfigDAC> dAC = repository.ToList();
            if (dAC != null)
            {
                for (int i = 0; i < dAC.Count; i++)
                {
                    // The row's position, not its Slot value, picks the slot checked: the third
                    // row (i = 2) is tested against slot 3.
                    if (DriverDAC.Manager.ValidCard((DriverDAC.Manager.SlotID) (i + 1)) && dAC[i].Enabled)
                    {
                        AnalogOutput item;
                        try
                        {
                            item = new AnalogOutput(dAC[i]);
                        }
                        catch (Exception exception)
                        {
                            LogFile.StoreError(exception);
                            item = null;
                        }
                        if (item != null)
                        {
                            pAnalogOutputList.Add(item);
                        }
                    }
                }
            }
        }

        public static Manager Instance
        {
            get
            {
                object syncObject;
                Monitor.Enter(syncObject = pSyncObject);
                try
                {
                    return instance;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        public static string CurrentScale { get; set; }

        public void Start(bool config)
        {
            // Rebuilding empties the list and reloads it from the database. With config false, the
            // outputs already in the list are started again, for example after Stop().
            if (config)
            {
                for (int i = 0; i < pAnalogOutputList.Count; i++)
                {
                    pAnalogOutputList[i] = null;
                }
                pAnalogOutputList.Clear();
                this.Config();
            }
            for (int j = 0; j < pAnalogOutputList.Count; j++)
            {
                pAnalogOutputList[j].Start();
            }
        }

        internal void Start(int slot)
        {
            ConfigDAC dAC = new ConfigDACRepository().SelectBySlot(slot);
            if (dAC != null)
            {
                // Here the slot comes from the row's own Slot value, and the new output starts at
                // once rather than waiting for Start(bool).
                if (DriverDAC.Manager.ValidCard((DriverDAC.Manager.SlotID)dAC.Slot) && dAC.Enabled)
                {
                    AnalogOutput item;
                    try
                    {
                        item = new AnalogOutput(dAC);
                    }
                    catch (Exception exception)
                    {
                        LogFile.StoreError(exception);
                        item = null;
                    }
                    if (item != null)
                    {
                        pAnalogOutputList.Add(item);
                        item.Start();
                    }
                }
            }
        }

        internal void Stop(int slot)
        {
            AnalogOutput item = null;
            // Only the first output on the slot is stopped and removed; if none matches, nothing
            // happens.
            for (int i = 0; i < pAnalogOutputList.Count; i++)
            {
                if (pAnalogOutputList[i].Slot == slot)
                {
                    item = pAnalogOutputList[i];
                    break;
                }
            }
            if (item != null)
            {
                item.Stop();
                pAnalogOutputList.Remove(item);
            }
        }

        /// <summary>
        /// Stops every output but leaves it in the list, so a later Start(false) restarts the same
        /// objects.
        /// </summary>
        public void Stop()
        {
            foreach (AnalogOutput output in pAnalogOutputList)
            {
                output.Stop();
            }
        }
    }
}
