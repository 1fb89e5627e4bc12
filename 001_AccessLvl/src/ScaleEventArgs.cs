/*
 * Event data holding ten independent boolean flags, one Visible and one Select flag for each of A,
 * B, C, D and S, all false until set.
 */
using System;

namespace AccessLvl
{
    public class ScaleEventArgs : EventArgs
    {
        public ScaleEventArgs()
            : base()
        {
        }

        public bool VisibleA { get; set; }
        public bool VisibleB { get; set; }
        public bool VisibleC { get; set; }
        public bool VisibleD { get; set; }
        public bool VisibleS { get; set; }

        /// <summary>
        /// Select flags are not tied to the Visible flags, so a letter can be selected while not
        /// visible.
        /// </summary>
        public bool SelectA { get; set; }
        public bool SelectB { get; set; }
        public bool SelectC { get; set; }
        public bool SelectD { get; set; }
        public bool SelectS { get; set; }
    }
}
