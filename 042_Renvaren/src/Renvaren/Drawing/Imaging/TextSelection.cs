/*
 * Holds a highlighted range of text and the brushes that paint it; DrawAlignedString uses it to
 * draw the selected characters. A StartIndex of -1 with Length 0 means no selection.
 */
using System;
using System.Globalization;
using System.Drawing;

namespace Renvaren.Drawing.Imaging
{
    struct TextSelection
    {
        public Brush ForeBrush;
        public Brush BackBrush;
        public int Length;
        public int StartIndex;

        public static TextSelection Empty = new TextSelection((Brush)null);

        public TextSelection(Brush selectedBrush)
        {
            ForeBrush = null;
            BackBrush = null;
            Length = 0;
            StartIndex = -1;
        }


        /// <summary>
        /// Finds the first occurrence of selectedText in text using the invariant culture and
        /// compareOptions. On a match, StartIndex is its position and Length is
        /// selectedText.Length; otherwise they stay -1 and 0.
        /// </summary>
        public TextSelection(string text, string selectedText, CompareOptions compareOptions, Brush selectedBrush, Brush selectedBackBrush)
        {
            StartIndex = -1;
            Length = 0;
            ForeBrush = selectedBrush;
            BackBrush = selectedBackBrush;
            if (!string.IsNullOrEmpty(selectedText) && !string.IsNullOrEmpty(text))
            {
                CompareInfo compareInfo = CultureInfo.InvariantCulture.CompareInfo;
                if ((StartIndex = compareInfo.IndexOf(text, selectedText, compareOptions)) >= 0)
                    Length = selectedText.Length;
            }
        }        
    }
}
