/*
 * Holds one axle's reading: its number, a weight and speed kept as strings, a StateType and an
 * overspeed flag, all set once at construction.
 */
using System;
using System.Xml;

namespace AxleWeighing
{
    public class Axle
    {
        #region Constants

        public enum StateType
        { 
            OK, 
            OVERLOAD, 
            LOW_QUALITY 
        }

        #endregion

        #region Properties
        public StateType State { get; private set; }

        public int Number { get; private set; }

        public string Weight { get; private set; }

        public string Speed { get; private set; }

        public bool Overspeed { get; private set; }

        #endregion


        internal Axle(string number, string weight, StateType cond, string speed, bool overspeed)
        {
            Number = Convert.ToInt32(number);
            Weight = weight;
            State = cond;
            Speed = speed;
            Overspeed = overspeed;
        }

        /// <summary>
        /// Reads the attributes of the reader's current element; Cond matches StateType ignoring
        /// case, so "overload" gives OVERLOAD, and an absent Number or Overspeed gives 0 or false.
        /// </summary>
        public Axle(XmlReader reader)
        {
            Number = Convert.ToInt32(reader.GetAttribute("Number"));
            Weight = reader.GetAttribute("Weight");
            State = (StateType)Enum.Parse(typeof(StateType), reader.GetAttribute("Cond"), true);
            Speed = reader.GetAttribute("Speed");
            Overspeed = Convert.ToBoolean(reader.GetAttribute("Overspeed"));
        }

    }
}
