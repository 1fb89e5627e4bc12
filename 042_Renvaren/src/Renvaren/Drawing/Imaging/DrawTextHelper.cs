/*
 * Lays out and draws text inside a rectangle with GDI+. WrapText splits a string into lines that
 * fit a width. DrawAlignedString then places those lines by alignment, shortens the last visible
 * line with an optional ellipsis and paints a highlighted selection range. Both measure through
 * MeasureString, which rounds sizes up to whole pixels, so the widths and heights stored in
 * DrawLineData and WrapTextData are pixel counts. Wrap results are kept in WrapTextCache and
 * returned again for the same text, font, width and direction without measuring anything.
 * Measuring and drawing call a Graphics overload that takes the shared StringFormat from
 * GenericTypographic; on Windows CE they use the plain overloads instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Renvaren.Drawing.Imaging
{
    internal static class DrawTextHelper
    {
        public static int ShadowOffset = 1;
        /// <summary>
        /// In each pair of fields, the Queried flag records that the reflection lookup has already
        /// run, so a null result is not looked up again on every call.
        /// </summary>
        private static Boolean m_genericTypographicQueried = false;
        private static StringFormat m_genericTypographic = null;

        private static Boolean m_measureStringQueried = false;
        private static MethodInfo m_measureString = null;

        private static Boolean m_drawStringQueried = false;
        private static MethodInfo m_drawString = null;

        /// <summary>
        /// One output line, stored as a slice of the source text. Index and Length pick the
        /// characters and Width is their measured pixel width. CutLength is how many characters to
        /// show if this line becomes the shortened last line; it starts equal to Length and
        /// WrapText changes it only for left-to-right lines cut at a break.
        /// </summary>
        public class DrawLineData
        {
            public int Index;
            public int Length;
            public int Width;
            public int CutLength;

            public DrawLineData(int index, int length, int width)
            {
                Index = index;
                Length = length;
                Width = width;
                CutLength = length;
            }
        }

        /// <summary>
        /// The result of WrapText. TextLength, Font, MaxWidth and RightToLeft are the inputs
        /// compared on a cache lookup. Width is the widest line, Height is the whole block and
        /// LineHeight is the step from one line to the next. Lines stays null when WrapText returns
        /// early.
        /// </summary>
        public class WrapTextData
        {
            public int TextLength;
            public bool RightToLeft;
            public Font Font;
            public int MaxWidth;

            public int Width;
            public int Height;
            public int LineHeight;
            public DrawLineData[] Lines;

            public WrapTextData(int textLength, Font font, int maxWidth, bool rtl)
            {
                TextLength = textLength;
                Font = font;
                RightToLeft = rtl;

                Width = 0;
                MaxWidth = maxWidth;
                Height = 0;
                LineHeight = 0;
                Lines = null;
            }
        }

        /// <summary>
        /// Splits text into lines no wider than maxWidth. When scaleFactor.Height is not 1, it
        /// measures with a font scaled by scaleFactor.Height / 96. Text that already fits is split
        /// only at newlines. Wider text is split at newlines first, then each too-wide line has one
        /// fitting piece cut off at a space where possible, and the rest is put back for another
        /// pass. The result is stored in WrapTextCache before it is returned, so later calls with
        /// equal inputs get the same object.
        /// </summary>
        public static WrapTextData WrapText(Graphics gr, string text, Font font, int maxWidth, bool rtl, SizeF? scaleFactor)
        {
            // With no Graphics or a width of zero or less nothing can be measured, so an empty
            // result with Lines null and all sizes 0 is returned and not cached.
            if (gr == null || maxWidth <= 0)
                return new WrapTextData(string.IsNullOrEmpty(text) ? 0 : text.Length, font, maxWidth, rtl);

            // The cache holds a list of results for each key. Results in one list share the key
            // but may differ in width, font or direction.
            object key = WrapTextCache.GetHashKey(text);
            List<WrapTextData> list = (List<WrapTextData>)WrapTextCache.Cache[key];

            bool fontCreated = false;
            Font fnt = font;
#pragma warning disable 618
            // Example: a font of size 12 with Height 120 becomes 12 * 120 / 96 = 15. Only a font
            // created here is disposed in the finally block; the caller's font is left alone.
            if (scaleFactor.HasValue && scaleFactor.HasValue && scaleFactor.Value.Height != 1f)
            {
                fnt = new Font(font.Name, font.Size * scaleFactor.Value.Height / 96f, font.Style);
                fontCreated = true;
            }
#pragma warning restore 618          
            try
            {
                // The list is scanned from the end so that RemoveAt does not shift entries still
                // to be visited. A hit needs equal text length, width, font and direction; the
                // text itself is compared only through the cache key.
                if (list != null)
                {
                    // hledame neco v cachi
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        // workaround: for some reason font is null
                        if (list[i].Font.GetHashCode() == 0)
                            list.RemoveAt(i);
                        else
                            if (list[i].TextLength == text.Length && list[i].MaxWidth == maxWidth && list[i].Font.Equals(fnt) == true
                                && list[i].RightToLeft == rtl)
                                return list[i]; // found in cache
                    }
                }

                WrapTextData rslt = new WrapTextData(text.Length, fnt, maxWidth, rtl);

                Size size = MeasureString(gr, text, fnt);
                float width = size.Width;

                // The whole text is measured once. If it already fits within maxWidth, nothing is
                // cut and lines break only at '\n'.
                if (width <= maxWidth)
                {
                    // neni potreba wrap
                    if (text.IndexOf('\n') == -1)
                    {
                        rslt.Width = (int)Math.Ceiling(width);
                        rslt.Height = size.Height;
                        rslt.LineHeight = rslt.Height;
                        rslt.Lines = new DrawLineData[] { new DrawLineData(0, text.Length, (int)Math.Ceiling(width)) };
                    }
                    else
                    {
                        // Each pass takes the text up to the next '\n' or the end and drops a '\r'
                        // just before the '\n'. It also skips a '\r' just after it, so "\n",
                        // "\r\n" and "\n\r" all end one line. A newline at the very end adds no
                        // empty line: for "ab\n", j becomes 3, equal to the length, and the loop
                        // stops after "ab".
                        int textlength = text.Length;
                        int i, j = 0, k = 0;
                        int len;
                        int lineheight = size.Height;
                        ArrayList lines = new ArrayList();



                        do  // lines
                        {
                            i = text.IndexOf('\n', j);
                            len = i == -1 ? textlength - j : i - j;
                            if (len > 0 && text[j + len - 1] == '\r')
                                len--;
                            string txt = text.Substring(j, len);

                            size = MeasureString(gr, txt, fnt);
                            k = size.Width;

                            lines.Add(new DrawLineData(j, len, k));
                            rslt.Width = k > rslt.Width ? k : rslt.Width;

                            j = i + 1;
                            if (j >= textlength)
                                break;

                            if (text[j] == '\r')
                            {
                                j++;
                                if (j >= textlength)
                                    break;
                            }
                        } while (i > -1);

                        rslt.Lines = (DrawLineData[])lines.ToArray(typeof(DrawLineData));
                        // Height comes from measuring the whole text, and LineHeight splits it
                        // evenly in integer steps. Example: a 45-pixel block of 3 lines gives 15
                        // per line.
                        rslt.Height = lineheight;
                        rslt.LineHeight = lineheight / rslt.Lines.Length;
                    }
                }
                else
                {
                    // The text is too wide. It is first split into paragraphs at '\n' the same way
                    // as above, with the tallest measured paragraph kept as lineheight. Then each
                    // paragraph is cut to maxWidth.
                    int textlength = text.Length;
                    int i = 0, j = 0, k = textlength;
                    int lineheight = 0;
                    int len;

                    ArrayList origlines = new ArrayList();

                    if ((i = text.IndexOf('\n', j)) != -1)
                    {
                        do
                        {
                            k = i - j;
                            if (k > 0 && text[j + k - 1] == '\r')
                                k--;

                            string txt = text.Substring(j, k);

                            size = MeasureString(gr, txt, fnt);
                            lineheight = Math.Max(lineheight, size.Height);
                            origlines.Add(new DrawLineData(j, k, size.Width));

                            j = i + 1;
                            if (j >= textlength)
                                break;

                            if (text[j] == '\r')
                            {
                                j++;
                                if (j >= textlength)
                                    break;
                            }
                            i = text.IndexOf('\n', j);
                        } while (i > -1);

                        // The loop never reaches text after the last '\n', so that text is added
                        // here when any is left.
                        if (j < textlength)
                        {
                            k = textlength - j;
                            string txt = text.Substring(j, k);
                            size = MeasureString(gr, txt, fnt);
                            lineheight = Math.Max(lineheight, size.Height);
                            origlines.Add(new DrawLineData(j, k, size.Width));
                        }
                    }
                    else
                    {
                        // With no newline, the single paragraph reuses the measurement of the
                        // whole text.
                        lineheight = size.Height;
                        origlines.Add(new DrawLineData(0, textlength, size.Width));
                    }

                    // The capacity is only a starting size. Paragraphs that fit are copied as they
                    // are. A too-wide paragraph loses one piece per pass: its DrawLineData is
                    // shortened in place and visited again through i--, so origlines[i] always
                    // holds the text still to be placed.
                    ArrayList lines = new ArrayList((2 * origlines.Count));  // at least twice as many
                    for (i = 0, j = origlines.Count; i < j; i++)
                    {
                        DrawLineData line = (DrawLineData)origlines[i];
                        int width2 = line.Width;
                        if (width2 <= maxWidth)
                        {
                            lines.Add(line);
                            rslt.Width = width2 > rslt.Width ? width2 : rslt.Width;
                        }
                        else
                        {
                            // neco potrebuje cut
                            len = line.Length;
                            // This is a first guess at how many characters fit, in proportion to
                            // width. The product is divided as integers before Math.Ceiling, so
                            // the guess is rounded down. Example: 40 characters measuring 250
                            // pixels with maxWidth 100 give 4000 / 250 = 16.
                            int count = (int)Math.Ceiling((double)(len * maxWidth / width2));
                            // Zero happens when the proportion rounds below one character.
                            // Example: 3 characters measuring 400 pixels with maxWidth 100 give
                            // 300 / 400 = 0. The first character then becomes a line of its own
                            // even if it is wider than maxWidth, and the rest is measured again
                            // and revisited.
                            if (count < 1)
                            {
                                // vezmou se alespon 1 
                                size = MeasureString(gr, text.Substring(line.Index, 1), fnt);
                                int charWidth = size.Width;
                                lines.Add(new DrawLineData(line.Index, 1, charWidth));
                                rslt.Width = charWidth > rslt.Width ? charWidth : rslt.Width;
                                if (len > 1)
                                {
                                    line.Index++;
                                    line.Length--;
                                    size = MeasureString(gr, text.Substring(line.Index, line.Length), fnt);
                                    line.Width = size.Width;
                                    i--; //aby se to zpracovalo znova
                                }                                

                            }
                            else
                            {
                                // Left to right, the piece is taken from the start of the line;
                                // right to left, from its end. Example: a line at Index 10 with
                                // len 40 and count 16 gives index 10 or 34.
                                int index = rtl == false ? line.Index : len + line.Index - count;

                                size = MeasureString(gr, text.Substring(index, count), fnt);
                                float subwidth = size.Width;

                                // The guess is corrected by measuring. If the piece is too wide it
                                // shrinks one character at a time until it fits or is one
                                // character long. Otherwise it grows while the next larger piece
                                // still fits, leaving at least one character for the remainder.
                                // Right to left, index moves so the piece stays anchored at the
                                // end of the line.
                                if (subwidth > maxWidth)
                                {
                                    while (count > 1) // krati se to jak dlouho to ma byt
                                    {
                                        count--;
                                        if (rtl == true)
                                            index++;
                                        size = MeasureString(gr, text.Substring(index, count), fnt);
                                        subwidth = size.Width;
                                        if (subwidth <= maxWidth)
                                            break;
                                    }
                                }
                                else
                                {
                                    // muze byt vic
                                    while (count < len - 1)
                                    {
                                        size = MeasureString(gr, text.Substring(index - (rtl == true ? 1 : 0), count + 1), fnt);
                                        if (size.Width > maxWidth)
                                            break;
                                        else
                                        {
                                            count++;
                                            if (rtl == true)
                                                index--;
                                            subwidth = size.Width;
                                        }
                                    }
                                }

                                // hledani mezery pro vice pekny zalomeni
                                int breakIndex = index + (rtl != true ? count : 0);
                                // breakIndex is the first character after the piece (left to
                                // right) or the first character of the piece (right to left). If
                                // that character is whitespace, the left-to-right break moves past
                                // it so the next line does not begin with it.
                                if (char.IsWhiteSpace(text[breakIndex]))
                                {
                                    if (rtl != true)
                                        breakIndex++;
                                }
                                else
                                {
                                    // Otherwise the code looks for the last space or tab inside
                                    // the piece, or the first one for right to left. The break
                                    // goes just after it left to right and at it right to left.
                                    // Only l > 0 is accepted, so a match at position 0 is ignored.
                                    // With no match, the piece is cut mid-word at its measured
                                    // length.
                                    int l = 0;
    
                                    if (rtl != true)
                                        l = text.LastIndexOfAny(new char[] { ' ', '\t' }, breakIndex - 1, count - 1);
                                    else
                                        l = text.IndexOfAny(new char[] { ' ', '\t' }, breakIndex, count);

                                    if (l > 0)
                                        breakIndex = l + (rtl != true ? 1 : 0);
                                }

                                // The piece is cut off as its own line and the rest stays in line
                                // for another pass. cutLen is capped at count, so whitespace
                                // skipped at the break is not part of the cut line. Left to right,
                                // CutLength keeps the full fitted count, so a shortened last line
                                // can show more characters than its Length.
                                if (breakIndex < line.Index + len) // predelame zbytek radku
                                {
                                    int cutLen = rtl != true ? breakIndex - index : line.Index + len - breakIndex;
                                    if (cutLen > count)
                                        cutLen = count;

                                    // uprava vlastnosti
                                    size = MeasureString(gr, text.Substring(rtl != true ? index : breakIndex, cutLen), fnt);
                                    subwidth = size.Width;

                                    DrawLineData cutLine = new DrawLineData(rtl != true ? index : breakIndex, cutLen, (int)Math.Ceiling(subwidth));
                                    cutLine.CutLength = rtl != true ? count : cutLen;  // neorezava se to na nejaky znak
                                    lines.Add(cutLine);
                                    rslt.Width = cutLine.Width > rslt.Width ? cutLine.Width : rslt.Width;


                                    // uprava vlastnosti
                                    line.Index = rtl != true ? breakIndex : line.Index;
                                    // Left to right, line.Index has just moved to breakIndex and
                                    // the characters before it are removed. Example: Index 0, len
                                    // 20 and breakIndex 8 give Index 8 and len 12. Right to left,
                                    // the start stays and the line now ends at breakIndex, so len
                                    // becomes breakIndex - line.Index.
                                    len = len + (rtl != true ? index - breakIndex : -line.Index - len + breakIndex);
                                    line.Length = len;

                                    size = MeasureString(gr, text.Substring(line.Index, len), fnt);
                                    line.Width = size.Width;
                                    i--; //aby se to zpracovalo znova
                                }
                                else // celej radek je nakonec svej
                                {
                                    // A break at or past the end of the line leaves nothing to
                                    // cut, so the line is kept whole.
                                    lines.Add(line);
                                    rslt.Width = line.Width > rslt.Width ? line.Width : rslt.Width;
                                }
                            }
                        }
                    }
                    rslt.Lines = (DrawLineData[])lines.ToArray(typeof(DrawLineData));
                    // Every line uses the tallest paragraph height, so Height is that height times
                    // the line count. Example: 4 lines of 15 give 60.
                    rslt.Height = lineheight * rslt.Lines.Length;
                    rslt.LineHeight = lineheight;
                }

                // The newest result goes to the front of the list for this text. A list that has
                // reached CacheCapacity is emptied first, and the whole cache is emptied once it
                // holds CacheCapacity keys, so neither grows past that size.
                if (list == null)
                {
                    // neni cache pro text
                    list = new List<WrapTextData>(WrapTextCache.CacheCapacity);
                    list.Add(rslt);
                }
                else
                {
                    if (list.Count >= WrapTextCache.CacheCapacity)
                        list.Clear();

                    list.Insert(0, rslt);
                }

                if (WrapTextCache.Cache.Count >= WrapTextCache.CacheCapacity)
                    WrapTextCache.Cache.Clear();

                WrapTextCache.Cache[key] = list;

                return rslt;
            }
            finally
            {
                if (fontCreated == true)
                    fnt.Dispose();
                fnt = null;
            }
        }

        /// <summary>
        /// The StringFormat is fetched once through reflection, as a non-public static StringFormat
        /// property. When it is found, MeasureTrailingSpaces is added so trailing spaces count in
        /// measured widths; a failure at that step is ignored. When it is not found, a default
        /// StringFormat is used instead. The same instance is returned to every caller.
        /// </summary>
        internal static StringFormat GenericTypographic
        {
            get
            {
                if (m_genericTypographic == null && m_genericTypographicQueried == false)
                {
                    PropertyInfo pi = typeof(StringFormat).GetProperty("GenericTypographic", BindingFlags.NonPublic | BindingFlags.Static);
                    if (pi != null)
                    {
                        m_genericTypographic = (StringFormat)pi.GetValue(null, null);
                        try
                        {
                            StringFormatFlags flag = (StringFormatFlags)Enum.Parse(typeof(StringFormatFlags), "MeasureTrailingSpaces", true);
                            m_genericTypographic.FormatFlags |= flag;
                        }
                        catch { }
                    }
                    else
                    {
                        m_genericTypographic = new StringFormat();
                    }
                    m_genericTypographicQueried = true;
                }
                return m_genericTypographic;
            }
        }

        /// <summary>
        /// Rounds both dimensions up to whole pixels; for example, 12.3 by 15.1 becomes 13 by 16.
        /// On Windows CE the plain overload is called. Elsewhere, the overload taking a width and a
        /// StringFormat is looked up once by reflection and called with width 0 and
        /// GenericTypographic. If that lookup fails, the plain overload is used.
        /// </summary>
        public static Size MeasureString(Graphics graphics, string text, Font font)
        {
            SizeF size = SizeF.Empty;

            if (System.Environment.OSVersion.Platform == PlatformID.WinCE) 
            {
                // workaround for CF
                size = graphics.MeasureString(text, font);
            }
            else
            {
                // decorders does not use g.MeasureString with string format 
                if (m_measureString == null && m_measureStringQueried == false)
                {
                    m_measureString = typeof(Graphics).GetMethod("MeasureString", new Type[] { typeof(string), typeof(Font), typeof(int), typeof(StringFormat) });
                    m_measureStringQueried = true;
                }
                if (m_measureString != null)
                {
                    size = (SizeF)m_measureString.Invoke(graphics, new object[] { text, font, 0, GenericTypographic });
                }
                else
                {
                    size = graphics.MeasureString(text, font);
                }

            }
            return new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));

        }

        /// <summary>
        /// Chooses its overload the same way MeasureString does, so drawing and measuring use the
        /// same StringFormat from GenericTypographic.
        /// </summary>
        public static void DrawString(Graphics graphics, string s, Font font, Brush brush, float x, float y)
        {
            // decorders does not use g.DrawString with string format 

            if (System.Environment.OSVersion.Platform == PlatformID.WinCE) 
            {
                // workaround for CF
                graphics.DrawString(s, font, brush, x, y);
            }
            else
            {
                if (m_drawString == null && m_drawStringQueried == false)
                {
                    m_drawString = typeof(Graphics).GetMethod("DrawString", new Type[] { typeof(string), typeof(Font), typeof(Brush), typeof(float), typeof(float), typeof(StringFormat) });
                    m_drawStringQueried = true;
                }
                if (m_drawString != null)
                    m_drawString.Invoke(graphics, new object[] { s, font, brush, x, y, GenericTypographic });
                else
                    graphics.DrawString(s, font, brush, x, y);
            }
        }

        internal enum VerticalAlignment
        {
            Top = 0,
            Bottom = 1,
            Middle = 2
        }

        /// <summary>
        /// Draws text into layoutRectangle and returns true only when all of it is shown. It
        /// returns false when lines fall below the rectangle, or when NoWrap is set and a line is
        /// wider than the rectangle. Empty text, or a rectangle under 1 pixel in either dimension,
        /// draws nothing and returns true. ellipsisArea stays Empty unless an ellipsis is drawn.
        /// Lines come from WrapText and are drawn one by one through the IDrawText implementation
        /// chosen by whether drawTextLineDelegate is given.
        /// </summary>
        public static bool DrawAlignedString(Graphics gr, string text, Font textFont, Brush brush, Brush shadowBrush, ref TextSelection selection,
            Rectangle layoutRectangle, Alignment textAlignment, DrawStringOptions options, SizeF? scaleFactor,
            out Rectangle ellipsisArea, GraphicsEx.DrawTextLine drawTextLineDelegate)
        {
            ellipsisArea = Rectangle.Empty;
            if (string.IsNullOrEmpty(text))
                return true;

            int maxWidth, maxHeight;
            if ((maxWidth = layoutRectangle.Width) < 1 || (maxHeight = layoutRectangle.Height) < 1)
                return true;

            // NoWrap passes int.MaxValue to WrapText as the width, so lines break only at '\n'.
            // NoClip skips clipping to the rectangle. RestrictSelectedTextToStart limits
            // highlighting to a selection that starts at index 0.
            bool rtl = (options & DrawStringOptions.RightToLeft) == DrawStringOptions.RightToLeft;
            bool showEllipsis = (options & DrawStringOptions.DrawEllipsis) == DrawStringOptions.DrawEllipsis;
            bool wrap = !((options & DrawStringOptions.NoWrap) == DrawStringOptions.NoWrap);
            bool noLargerThanCanvas = !((options & DrawStringOptions.NoClip) == DrawStringOptions.NoClip);
            bool restrictToStart = (options & DrawStringOptions.RestrictSelectedTextToStart) == DrawStringOptions.RestrictSelectedTextToStart;

            HorizontalAlignment horzAlignment = HorizontalAlignment.Left;
            VerticalAlignment vertAlignment = VerticalAlignment.Top;

            // TopLeft and any value not listed keep Left and Top.
            switch (textAlignment)
            {
                case Alignment.TopLeft: break;
                case Alignment.TopCenter:
                    horzAlignment = HorizontalAlignment.Center;
                    vertAlignment = VerticalAlignment.Top;
                    break;
                case Alignment.MiddleCenter:
                    horzAlignment = HorizontalAlignment.Center;
                    vertAlignment = VerticalAlignment.Middle;
                    break;
                case Alignment.BottomCenter:
                    horzAlignment = HorizontalAlignment.Center;
                    vertAlignment = VerticalAlignment.Bottom;
                    break;
                case Alignment.MiddleLeft:
                    horzAlignment = HorizontalAlignment.Left;
                    vertAlignment = VerticalAlignment.Middle;
                    break;
                case Alignment.BottomLeft:
                    horzAlignment = HorizontalAlignment.Left;
                    vertAlignment = VerticalAlignment.Bottom;
                    break;
                case Alignment.TopRight:
                    horzAlignment = HorizontalAlignment.Right;
                    vertAlignment = VerticalAlignment.Top;
                    break;
                case Alignment.MiddleRight:
                    horzAlignment = HorizontalAlignment.Right;
                    vertAlignment = VerticalAlignment.Middle;
                    break;
                case Alignment.BottomRight:
                    horzAlignment = HorizontalAlignment.Right;
                    vertAlignment = VerticalAlignment.Bottom;
                    break;
            }

            bool result = true;             // draw all text

            bool fontCreated = false;
            Font fnt = textFont;

            SizeF dpi = new SizeF(1.0f, 1.0f);

            Region oldClip = null;
            Region boundsClip = null;
            try
            {
                // The clip becomes the intersection of the current clip and the rectangle. The
                // finally block puts the saved clip back before both regions are disposed.
                if (noLargerThanCanvas == true)
                {
                    // omezuje se to velikosti
                    oldClip = gr.Clip;
                    boundsClip = new Region(layoutRectangle);
                    boundsClip.Intersect(oldClip);
                    gr.Clip = boundsClip;
                }
#pragma warning disable 618
                // The font is scaled here and WrapText is given a dpi of 1 by 1, so WrapText uses
                // this font as it is instead of scaling it again.
                if (scaleFactor.HasValue && scaleFactor.HasValue && scaleFactor.Value.Height != 1f)
                {
                    fnt = new Font(fnt.Name, fnt.Size * scaleFactor.Value.Height / 96f, fnt.Style);
                    fontCreated = true;
                }
#pragma warning restore 618

                WrapTextData wrapedText = WrapText(gr, text, fnt, wrap ? layoutRectangle.Width : int.MaxValue, rtl, dpi);
                if (wrapedText == null)
                    return true;
                
                IDrawText textdraw = null;
                if(drawTextLineDelegate!= null)
                    textdraw = new DrawTextWithDelegateFunc(gr, drawTextLineDelegate, fnt, shadowBrush);
                else
                    textdraw = new SimpleDrawText(gr, fnt, shadowBrush);



                int count = wrapedText.Lines.Length;
                int lineHeight = wrapedText.LineHeight;
                int textHeight = wrapedText.Height;

                int startLine = 0;


                // If the block is taller than the rectangle, only the whole lines that fit are
                // drawn, and at least one. Example: maxHeight 50 and lineHeight 15 give 3 lines
                // and a textHeight of 45; result becomes false if there were more than 3 lines.
                if (maxHeight < wrapedText.Height)
                {
                    count = maxHeight / lineHeight;
                    if (count < 1)
                        count = 1;
                    result &= wrapedText.Lines.Length <= count;
                    textHeight = count * lineHeight;
                }

                if (wrap == false && wrapedText.Width > layoutRectangle.Width)
                {
                    result = false; // will be cut
                }


                int y = layoutRectangle.Y;
                // Bottom moves the block down by the spare height and Middle by half of it.
                // Example: maxHeight 50 and textHeight 45 with Middle alignment give a shift of 5
                // / 2 = 2.
                if (vertAlignment != VerticalAlignment.Top)
                {
                    int v = maxHeight - textHeight;
                    if (vertAlignment == VerticalAlignment.Middle)
                        v /= 2;
                    y += v;
                }

                int x = layoutRectangle.X;
                int l = 0;

                // Lines lying entirely above y = 0 are skipped by starting later in Lines.
                // Example: y = -40 with lineHeight 15 skips 2 lines, leaving y = -10 and startLine
                // 2. count does not change, so skipped lines still count toward it.
                if (y < 0)
                {
                    int move = -y / lineHeight;
                    y += move * lineHeight;
                    startLine += move;
                }

                int max = layoutRectangle.Bottom;


                Size sf;
                int selectedLen = 0;
                int selectionStartIndex = selection.StartIndex;
                int selectionLength = selection.Length;

                for (int i = startLine; i < count; i++)
                {
                    DrawLineData line = wrapedText.Lines[i];

                    int ellipsisWidth = 0;
                    string linetext;
                    int w;
                    // When the text does not all fit, the last drawn line shows CutLength
                    // characters instead of Length, falling back to Length if that would run past
                    // the end of the text. Its width is taken as maxWidth when it is shortened.
                    if (result == false && i == count - 1)  // nevejde se cela
                    {
                        int tlen = line.CutLength;
                        if (line.Index + tlen > text.Length)
                            tlen = line.Length;

                        linetext = text.Substring(line.Index, tlen);

                        w = tlen == line.Length ? line.Width : maxWidth;

                        // Runs only when an ellipsis is requested and the text is wrapped or the
                        // line is wider than the rectangle. Characters are dropped from the end
                        // until the text is narrower than maxWidth minus the width of "...". The
                        // ellipsis is drawn right after the text, or at its left for right to
                        // left, shifted by the alignment offset. ellipsisArea runs from the
                        // ellipsis to the right edge, or from the left edge through the ellipsis
                        // for right to left. w then grows by the ellipsis width so alignment
                        // centres text and ellipsis together.
                        if (showEllipsis == true && (wrap == true || line.Width > layoutRectangle.Width))
                        {
                            sf = MeasureString(gr, "...", fnt);
                            ellipsisWidth = sf.Width;

                            int tw = maxWidth - ellipsisWidth;

                            sf = MeasureString(gr, linetext, fnt);
                            w = sf.Width;
                            while (linetext.Length > 0 && w >= tw)
                            {
                                linetext = linetext.Remove(linetext.Length - 1, 1);
                                sf = MeasureString(gr, linetext, fnt);
                                w = sf.Width;
                            }

                            int xoffset = 0;

                            int ex = rtl ? ellipsisWidth : maxWidth - w;
                            if (horzAlignment != HorizontalAlignment.Left)
                            {
                                xoffset = maxWidth - (w + ellipsisWidth);
                                if (horzAlignment == HorizontalAlignment.Center)
                                    xoffset /= 2;

                                ex += rtl ? xoffset : -xoffset;
                            }

                            int ellipsisX = x + xoffset + (rtl ? 0 : w);
                            textdraw.DrawText(brush, "...", ellipsisX, y, ellipsisWidth, lineHeight, 0);
                            ellipsisArea = new Rectangle(rtl ? x : ellipsisX, y, ex, lineHeight);

                            w = w + ellipsisWidth;
                        }
                    }
                    else
                    {
                        linetext = text.Substring(line.Index, line.Length);
                        w = line.Width;
                    }

                    // l is the horizontal offset inside the rectangle that comes from alignment.
                    // For right to left it also moves the text past the ellipsis drawn on its
                    // left.
                    l = 0;
                    if (horzAlignment != HorizontalAlignment.Left)
                    {
                        l = maxWidth - w;
                        if (horzAlignment == HorizontalAlignment.Center)
                            l /= 2;
                    }
                    if (rtl == true)
                        l += ellipsisWidth;

                    // A selection is highlighted when StartIndex is 0, or when it is positive and
                    // not restricted to the start. A StartIndex of -1 from TextSelection means
                    // there is no selection. It is painted on each line that shares characters
                    // with the range [StartIndex, StartIndex + Length).
                    if ((selectionStartIndex > 0 && restrictToStart == false) || selectionStartIndex == 0)
                    {
                        selectedLen = selectionLength;
                        int selectionEnd = selectionStartIndex + selectedLen;
                        int lineStartIndex = line.Index;
                        int lineEndIndex = lineStartIndex + linetext.Length;
                        // check selection in this line
                        if (selectionEnd > lineStartIndex && selectionStartIndex < lineEndIndex)
                        {
                            // xstart > 0 means the selection begins inside this line. The text
                            // before it is drawn normally, then the selected part in ForeBrush
                            // over a BackBrush rectangle, then any text after it normally again.
                            // Each part is placed after the measured width of the parts before it.
                            int xstart = selectionStartIndex - lineStartIndex;
                            string t;

                            if (xstart > 0)
                            {
                                t = linetext.Substring(0, xstart);
                                textdraw.DrawText(brush, t, x + l, y, w, lineHeight, line.Index);
                                sf = MeasureString(gr, t, fnt);
                                int normalTextWidth = sf.Width;

                                if (xstart + selectedLen < linetext.Length)
                                {
                                    t = linetext.Substring(xstart, selectedLen);
                                    sf = MeasureString(gr, t, fnt);
                                    int selectedTextWidth = sf.Width;
                                    gr.FillRectangle(selection.BackBrush, x + l + normalTextWidth, y, selectedTextWidth, lineHeight);
                                    textdraw.DrawText(selection.ForeBrush, t, x + l + normalTextWidth, y, w - normalTextWidth, lineHeight, line.Index);

                                    normalTextWidth += selectedTextWidth;

                                    // rest of line
                                    t = linetext.Substring(xstart + selectedLen, linetext.Length - (xstart + selectedLen));
                                    textdraw.DrawText(brush, t, x + l + normalTextWidth, y, w - normalTextWidth, lineHeight, line.Index);
                                }
                                else
                                {
                                    // The selection runs to or past the end of this line, so every
                                    // character from xstart on is selected. Example: a line
                                    // starting at 20 with 12 characters and a selection starting
                                    // at 25 selects 20 + 12 - 25 = 7 characters.
                                    t = linetext.Substring(xstart, lineStartIndex + linetext.Length - selectionStartIndex);
                                    gr.FillRectangle(selection.BackBrush, x + l + normalTextWidth, y, w - normalTextWidth, lineHeight);
                                    textdraw.DrawText(selection.ForeBrush, t, x + l + normalTextWidth, y, w - normalTextWidth, lineHeight, line.Index);
                                }
                            }
                            else
                            {
                                // xstart <= 0 means the selection started at this line's start or
                                // on an earlier line. The selected part is the first xstart +
                                // Length characters, or the whole line if the selection goes
                                // further. Example: a selection at 5 of length 20 on a line at 15
                                // gives 10 selected characters, and the rest of the line is drawn
                                // normally after them.
                                if (xstart + selectedLen < linetext.Length)
                                {
                                    t = linetext.Substring(0, xstart + selectedLen);
                                }
                                else
                                    t = linetext;

                                sf = MeasureString(gr, t, fnt);
                                int selectionWidth = sf.Width;
                                gr.FillRectangle(selection.BackBrush, x + l, y, selectionWidth, lineHeight);
                                textdraw.DrawText(selection.ForeBrush, t, x + l, y, w, lineHeight, line.Index);

                                if (xstart + selectedLen < linetext.Length)
                                {
                                    t = linetext.Substring(selectedLen + xstart, linetext.Length - (selectedLen + xstart));
                                    textdraw.DrawText(brush, t, x + l + selectionWidth, y, w - selectionWidth, lineHeight, line.Index);
                                }
                            }
                        }
                        else
                            textdraw.DrawText(brush, linetext, x + l, y, w, lineHeight, line.Index);
                    }
                    else
                    {
                        textdraw.DrawText(brush, linetext, x + l, y, w, lineHeight, line.Index);
                    }

                    // Drawing stops once y passes the bottom of the rectangle, even if count
                    // allows more lines.
                    y = y + lineHeight;
                    line = null;
                    if (y > max)
                        break;
                }
                wrapedText = null;
                return result;

            }
            finally
            {
                // Only a font created above is disposed. The saved clip is restored before the
                // regions are disposed.
                if (fontCreated == true)
                    fnt.Dispose();
                fnt = null;

                if (boundsClip != null)
                {
                    gr.Clip = oldClip;
                    boundsClip.Dispose();
                }
                boundsClip = null;
                if (oldClip != null)
                    oldClip.Dispose();
                oldClip = null;
            }

        }
    }
}
