/*
 * Holds a text selection as a start index and length, plus the foreground and background brushes
 * used to draw it. Empty has no brushes, zero length and start index -1.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Renvaren.Drawing;
using Renvaren.UIElements.Themes;
using Renvaren.UIElements.Internals;

namespace Renvaren.UIElements
{
	struct TextSelection
	{
		public SolidBrush ForeBrush;
		public SolidBrush BackBrush;
		public int Length;
		public int StartIndex;
		public TextSelection(SolidBrush selectedBrush)
		{
			ForeBrush = null;
			BackBrush = null;
			Length = 0;
			StartIndex =  -1;
		}

		public TextSelection(int start, int len, SolidBrush selectedBrush, SolidBrush selectedBackBrush)
		{
			StartIndex = start;
			Length = len;
			ForeBrush = selectedBrush;
			BackBrush = selectedBackBrush;
		}

		public static TextSelection Empty = new TextSelection(null);
	}
}
