// Stand-in for OpenNETCF.WindowsCE.LargeIntervalTimer (OpenNETCF Smart Device Framework, Windows CE
// only): a timer for long intervals that raises Tick first at FirstEventTime, then every Interval
// (once only when OneShot), while Enabled; here on a System.Threading.Timer.
using System;
using System.Threading;

namespace OpenNETCF.WindowsCE
{
    public class LargeIntervalTimer
    {
        private readonly Timer pTimer;
        private DateTime pNext;
        private bool pEnabled;

        public LargeIntervalTimer()
        {
            pTimer = new Timer(o => Elapsed());
        }

        public DateTime FirstEventTime { get; set; }
        public TimeSpan Interval { get; set; }
        public bool OneShot { get; set; }
        public event EventHandler Tick;

        public bool Enabled
        {
            get { return pEnabled; }
            set
            {
                pEnabled = value;
                pNext = FirstEventTime > DateTime.Now ? FirstEventTime : DateTime.Now + Interval;
                Wait();
            }
        }

        /// <summary>Threading timers wait at most about 49 days: a longer wait is made of steps.</summary>
        private void Wait()
        {
            TimeSpan wait = pNext - DateTime.Now;
            wait = wait < TimeSpan.Zero ? TimeSpan.Zero : wait > TimeSpan.FromDays(40) ? TimeSpan.FromDays(40) : wait;
            pTimer.Change(pEnabled ? wait : Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
        }

        private void Elapsed()
        {
            if (DateTime.Now >= pNext)
            {
                if (Tick != null)
                    Tick(this, EventArgs.Empty);
                pEnabled &= !OneShot;
                pNext += Interval;
            }
            Wait();
        }
    }
}
