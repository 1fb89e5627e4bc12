/*
 * Holds four on/off flags for scales A to D, parsed from a sum-setting string and turned back into
 * one. SelSumScales binds these flags to checkboxes in an editor dialog.
 */
using System;
using DesignPatterns;

namespace Shortcuts
{
    class Scales :  EditableObject
    {
        /// <summary>
        /// A flag is set when its letter appears anywhere in the string, so "A+C" sets ScaleA and
        /// ScaleC. A null string throws when Contains is called.
        /// </summary>
        public Scales(String scales)
        {
            ScaleA = scales.Contains("A");
            ScaleB = scales.Contains("B");
            ScaleC = scales.Contains("C");
            ScaleD = scales.Contains("D");
        }


        public Boolean ScaleA
        {
            get;
            set;
        }

        public Boolean ScaleB
        {
            get;
            set;
        }

        public Boolean ScaleC
        {
            get;
            set;
        }

        public Boolean ScaleD
        {
            get;
            set;
        }

        /// <summary>
        /// Joins the set letters in the fixed order A, B, C, D with "+". For example, ScaleB and
        /// ScaleD give "B+D". With no flag set it returns an empty string, which SelSumScales
        /// rejects.
        /// </summary>
        public String SumSetting
        {
            get
            {
                String sumset = String.Empty;

                if (ScaleA)
                    sumset += "A";

                if (ScaleB)
                {
                    if (!String.IsNullOrEmpty(sumset))
                        sumset += "+";
                    sumset += "B";
                }

                if (ScaleC)
                {
                    if (!String.IsNullOrEmpty(sumset))
                        sumset += "+";
                    sumset += "C";
                }

                if (ScaleD)
                {
                    if (!String.IsNullOrEmpty(sumset))
                        sumset += "+";
                    sumset += "D";
                }

                return sumset;
            }
        }

    }
}
