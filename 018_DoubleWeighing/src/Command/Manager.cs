/*
 * Single shared instance, reached through Instance, that hands out command objects by name. Most
 * properties build a new command on every read, so state held in one command does not carry over
 * to the next read. SetOccasionalData and SelectWorker are the exceptions: they are created on
 * first read and kept in static fields, so every caller after that gets the same object.
 */
using System;

using DesignPatterns;
using DoubleWeighing.ProgressiveNumber;

namespace DoubleWeighing.Command
{
    internal class Manager
    {
        /// <summary>
        /// Set once by the static constructor before any member of the type is used, so Instance
        /// never returns null.
        /// </summary>
        private static readonly Manager instance;
        private static readonly
            Object pSyncObject = new Object();

        static Manager()
        {
            instance = new Manager();
        }

        public static Manager Instance
        {
            get
            {
                // All readers of Instance serialize on pSyncObject; the value returned is the one
                // set by the static constructor.
                lock (pSyncObject)
                {
                    return instance;
                }
            }
        }

        /// <summary>
        /// Private so the object built by the static constructor is the only Manager.
        /// </summary>
        private Manager()
        {
        }

        #region properties

        public ICommand ProgressiveNumber
        {
            get
            {
                // A fresh SetProgrNumber on each read; the properties below down to DateTime
                // follow the same pattern.
                return new SetProgrNumber();
            }
        }

        public ICommand AutoTare
        {
            get
            {
                return new ScaleManager.Command.AutoTare();
            }
        }
        public ICommand AccessLevel
        {
            get
            {
                return new Shortcuts.Command.AccessLevel();
            }
        }
        public ICommand ChangeSelScale
        {
            get
            {
                return new ScaleManager.Command.ChangeScale();
            }
        }
        public ICommand ChangeUMScale
        {
            get
            {
                return new ScaleManager.Command.ChangeUM();
            }
        }
        public ICommand ClearData
        {
            get
            {
                return new Command.ClearData();
            }
        }
        public ICommand ColorSet
        {
            get
            {
                return new Shortcuts.Command.ColorSet();
            }
        }
        public ICommand Config
        {
            get
            {
                return new Sys.Config();
            }
        }
        public ICommand ServiceActivation
        {
            get
            {
                return new Shortcuts.Command.ServiceActivation();
            }
        }
        public ICommand Standby
        {
            get
            {
                return new Shortcuts.Command.Standby();
            }
        }
        public ICommand TestMenu
        {
            get
            {
                return new Shortcuts.Command.Test();
            }
        }
        public ICommand Shortcut
        {
            get
            {
                return new Shortcuts.Command.Shortcut();
            }
        }
        public ICommand DeleteEvdelix
        {
            get
            {
                return new Shortcuts.Command.DeleteEvdelix();
            }
        }
        public ICommand Log
        {
            get
            {
                return new Shortcuts.Command.Log();
            }
        }
        public ICommand Hardware
        {
            get
            {
                return new Shortcuts.Command.Hardware();
            }
        }
        public ICommand ScaleEvents
        {
            get
            {
                return new ScaleManager.Command.ScaleEvents();
            }
        }
        public ICommand ShowEvdelix
        {
            get
            {
                return new Shortcuts.Command.ShowEvdelix();
            }
        }
        public ICommand Reprint
        {
            get
            {
                return new Sys.Reprint();
            }
        }
        public ICommand ResetScaleWeight
        {
            get
            {
                return new ScaleManager.Command.Zero();
            }
        }
        public ICommand DateTime
        {
            get
            {
                return new Shortcuts.Command.DateTime();
            }
        }
        
        /// <summary>
        /// Cached across reads because SetOccasionalData keeps its open form in a field; reusing
        /// one command lets a second Execute reuse that form instead of building another while the
        /// first is still shown.
        /// </summary>
        private static Command.SetOccasionalData pSetOccasionalData = null;
        public ICommand SetOccasionalData
        {
            get
            {
                // Created on the first read only; later reads return the stored object.
                if (pSetOccasionalData == null)
                    pSetOccasionalData = new SetOccasionalData();
                return pSetOccasionalData;
            }
        }

        private static UI.Main.ShowSelectWorker pSelectWorker = null;
        public ICommand SelectWorker
        {
            get
            {
                // Same caching as SetOccasionalData: one ShowSelectWorker for the process once it
                // is first read.
                if (pSelectWorker == null)
                    pSelectWorker = new UI.Main.ShowSelectWorker();

                return pSelectWorker;
            }
        }
        /// <summary>
        /// visualizza i dati salienti della bilancia corrente 
        /// </summary>
        public ICommand ScaleInfo
        {
            get
            {
                // Unlike the two cached commands above, a new ScaleInfo command is built on each
                // read.
                return new ScaleManager.Command.ScaleInfo();
            }
        }

        public ICommand DW_BarcodeFilterTest
        {
            get
            {
                // Also built fresh on every read.
                return new DW_BarcodeFilterTest();
            }
        }
        #endregion // properties
    }
}
