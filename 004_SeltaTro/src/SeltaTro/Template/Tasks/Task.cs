/*
 * Holds a scheduled Time and the moment of the last run. The base Execute only stamps LastExecuted
 * with local time, so an override that skips base leaves it unchanged.
 */
using System;

namespace SeltaTro.Template.Tasks
{
    public class Task
    {
        private DateTime _LastExecuted;
        private DateTime _Time;

        public DateTime LastExecuted { get { return _LastExecuted; } set { _LastExecuted = value; } }
        public DateTime Time { get { return _Time; } set { _Time = value; } }

        public virtual void Execute()
        {
            LastExecuted = DateTime.Now;
        }
    }
}
