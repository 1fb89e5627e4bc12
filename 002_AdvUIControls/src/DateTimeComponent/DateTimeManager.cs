using System;
using System.Collections.Generic;
using System.Net;
using AdvUIControls.DateTimeComponent.TimeZones;
using Log;


namespace AdvUIControls.DateTimeComponent
{
    public static class DateTimeManager
    {
        #region LocalTimeChanged Event
        private static EventHandler s;

        /// <summary>
        /// Occurs when the value of local time changed.
        /// </summary>
        public static event EventHandler LocalTimeChanged
        {
            // Synchronized add and remove lock on the type, so subscriptions from several threads
            // cannot lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { s += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { s -= value; }
        }

        /// <summary>
        /// Performs an event
        /// </summary>
        private static void OnLocalTimeChanged()
        {            
            // Handlers get a null sender and null arguments. The event is raised after every set,
            // whether or not the clock actually moved.
            if (s != null)
                s(null, null);
        }
        #endregion

        /// <summary>
        /// returns the local date and time
        /// </summary>
        /// <returns></returns>
        public static DateTime GetLocalDateTime()
        {
            // 16 bytes is the size of a Win32 SYSTEMTIME, which is eight 16-bit fields.
            var buff = new byte[16];
            NativeMethods.GetLocalTime(buff);
            return new SystemTime(buff).ToDateTime();            
        }

        /// <summary>
        /// Sets local date and time
        /// </summary>
        /// <param name="datetime">Date and time to set</param>
        public static void SetLocalDateTime(DateTime datetime)
        {
            SystemTime stNew = SystemTime.FromDateTime(datetime);
            
            DateTime dtBef;
            DateTime dtAft;
            // The clock is read before and after the set only so the change can be logged.
            dtBef = GetLocalDateTime();            
            NativeMethods.SetLocalTime((byte[])stNew); // SET Local current Date and Time            
            dtAft = GetLocalDateTime();            
            OnLocalTimeChanged(); // save Notification

            #region for test purposes
            // A change is logged only when the clock reads later after the set than before it, so
            // a backward change is not logged.
            if (dtAft.Subtract(dtBef).TotalMinutes > 0)
                LogFile.StoreMessage(string.Format("SetLocalDateTime \nBefore: {0} \n After: {1}", dtBef.ToString("dd/MM/yyyy HH:mm:ss"), dtAft.ToString("dd/MM/yyyy HH:mm:ss")));
            #endregion
        }

        /// <summary>
        /// Synchronizes local time with an NTP server using current active Ethernet connection.
        /// </summary>
        /// <returns>Returns the new local time, or DateTime.MinValue if the synchronization failed</returns>
        public static DateTime Sync()
        {
            return SyncNTP.Sync();
        }

        /// <summary>
        /// Synchronizes local time with one of the given NTP servers using current active Ethernet connection.
        /// </summary>        
        /// <param name="NTP">NTP server addresses</param>   
        /// <returns>Returns the new local time, or DateTime.MinValue if the synchronization failed</returns>
        public static DateTime Sync(IEnumerable<IPAddress> NTP)
        {
            return SyncNTP.Sync(NTP);
        }
    }

}
