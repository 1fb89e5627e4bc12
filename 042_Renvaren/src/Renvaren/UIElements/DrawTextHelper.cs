/*
 * Lays out and paints strings for the UI layer. WrapText splits a string into DrawLineData lines
 * at '\n' and, when a line is wider than the allowed width, at a space or tab that fits, then
 * stores the result in a static table keyed by the text's hash. DrawAlignedString calls WrapText
 * with the layout width, or int.MaxValue when wrapping is off, and paints the visible lines with
 * horizontal alignment, vertical scrolling, an ellipsis on the last cut line and a highlighted
 * selection range. It returns whether everything fit. Measuring and drawing use TextRenderer,
 * found by reflection, on non-WinCE platforms when it can be found, and otherwise
 * Graphics.MeasureString and Graphics.DrawString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;

namespace Renvaren.UIElements
{
    internal static class DrawTextHelper
    {
        /// <summary>
        /// Creates the table the first time it is read, so callers never see null; it reads and
        /// writes the same field as Cache.
        /// </summary>
        private static Hashtable WrapTextCache
        {
            get
            {
                if (m_WrapTextCache == null)
                    m_WrapTextCache = new Hashtable();
                return m_WrapTextCache;
            }
        }

        /// <summary>
        /// Offset in pixels, applied to both x and y, at which SimpleDrawText and
        /// DrawTextWithInvoke draw the shadow copy of the text.
        /// </summary>
        public static int ShadowOffset = 1;
        /// <summary>
        /// Bounds both the number of hash keys in the table and the number of WrapTextData entries
        /// kept under one key. When either count reaches this value, the whole collection is
        /// cleared rather than trimmed.
        /// </summary>
        public static int CacheCapacity = 16;
        
        /// <summary>
        /// Empties the table and drops the reference, so the next read through Cache or
        /// WrapTextCache builds a new, empty table.
        /// </summary>
        public static void ClearCache()
        {
            if (m_WrapTextCache != null)
                m_WrapTextCache.Clear();

            m_WrapTextCache = null;
        }

        /// <summary>
        /// Same lazy creation as WrapTextCache. WrapText reads through this property and writes
        /// through WrapTextCache, and both end up in m_WrapTextCache.
        /// </summary>
        internal static Hashtable Cache
        {
            get
            {
                if (m_WrapTextCache == null)
                    m_WrapTextCache = new Hashtable();

                return m_WrapTextCache;
            }
        }
        
        /// <summary>
        /// Maps a boxed int hash of the text to a List&lt;WrapTextData&gt;, with the newest entry
        /// at index 0.
        /// </summary>
        private static Hashtable m_WrapTextCache = null;
        
        internal enum VerticalAlignment
        {
            Top,
            Bottom,
            Middle
        }

        /// <summary>
        /// A null text is treated as the empty string, so null and "" give the same boxed int key.
        /// </summary>
        private static object GetHashKey(string text)
        {
            if (text == null)
                text = string.Empty;
            return text.GetHashCode();
        }

        /// <summary>
        /// One output line. Index is its first character in the source text and Length is how many
        /// characters are drawn. Width is the measured pixel width. CutLength is the number of
        /// characters that fit before the break moved back to whitespace. Wrap is true for pieces
        /// made by width splitting rather than by a newline.
        /// </summary>
        public class DrawLineData
        {
            public int Index;
            public int Length;
            public int Width;
            public int CutLength;
            public bool Wrap;

            /// <summary>
            /// CutLength starts equal to length; only the width-splitting code in WrapText
            /// overwrites it.
            /// </summary>
            public DrawLineData(int index, int length, int width)
            {
                this.Index = index;
                this.Length = length;
                this.Width = width;
                this.CutLength = length;
                this.Wrap = false;
            }

            public DrawLineData(int index, int length, int width, bool wrap)
            {
                this.Index = index;
                this.Length = length;
                this.Width = width;
                this.CutLength = length;
                this.Wrap = wrap;
            }
        }

        /// <summary>
        /// Result of one layout. Width is the widest line and Height is LineHeight times the number
        /// of Lines. TextLength, Font, MaxWidth and RightToLeft are the fields compared when a
        /// cached entry is looked up.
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

            /// <summary>
            /// Width, Height and LineHeight start at zero and Lines starts null; WrapText fills
            /// them in.
            /// </summary>
            public WrapTextData(int textLength, Font font, int maxWidth, bool rtl)
            {
                this.TextLength = textLength;
                this.Font = font;
                this.RightToLeft = rtl;
                this.Width = 0;
                this.MaxWidth = maxWidth;
                this.Height = 0;
                this.LineHeight = 0;
                this.Lines = null;
            }
        }

        /// <summary>
        /// Left-to-right layout with the font used unscaled.
        /// </summary>
        public static WrapTextData WrapText(Graphics gr, string text, Font font, int maxWidth)
        {
            return WrapText(gr, text, font, maxWidth, false, null);
        }

        /// <summary>
        /// Returns null only when gr is null. Otherwise it returns a cached WrapTextData whose key
        /// fields match, or it builds a new one, stores it and returns it.
        /// </summary>
        public static WrapTextData WrapText(Graphics gr, string text, Font font, int maxWidth, bool rtl, SizeF? scaleFactor)
        {
            if (gr == null)
                return null;

            // A negative width is clamped to 0, so the width comparisons below work against a
            // non-negative limit.
            if (maxWidth < 0)
                maxWidth = 0;

            object hash = GetHashKey(text);

            // Holds the entries already stored under this text's hash, or null if there are none.
            List<WrapTextData> datas = (List<WrapTextData>)Cache[hash];

            bool isScaledFont = false;
            Font scaledFont = font;
            try
            {
                // Only the Height of the scale factor is used: the font size becomes size * Height
                // / 96. For example, Height 192 turns a 9 pt font into 18 pt. A Height of exactly
                // 1.0 keeps the given font unchanged.
                if (scaleFactor != null && scaleFactor.HasValue && scaleFactor.Value.Height != 1.0f)
                {
                    scaledFont = new Font(font.Name, font.Size * scaleFactor.Value.Height / 96f, font.Style);
                    isScaledFont = true;
                }

                if (datas != null)
                {
                    // Walks the list from the end so RemoveAt does not shift entries that have not
                    // been visited yet. Because new entries are inserted at index 0, the oldest
                    // matching entry is returned first.
                    for (int i = datas.Count - 1; i >= 0; i--)
                    {
                        // An entry whose font hash code is zero is removed from the list during
                        // the scan.
                        if (datas[i].Font.GetHashCode() == 0)
                        {
                            datas.RemoveAt(i);
                        }
                        else if (datas[i].TextLength == text.Length && datas[i].MaxWidth == maxWidth && datas[i].Font.Equals(scaledFont) && datas[i].RightToLeft == rtl)
                        {
                            return datas[i];
                        }
                    }
                }

                WrapTextData ret = new WrapTextData(text.Length, scaledFont, maxWidth, rtl);
                // Measures the whole text once. If it fits maxWidth, only hard line breaks need
                // handling and no width splitting is done.
                Size sz = MeasureString(gr, text, scaledFont);
                int wd = sz.Width;
                if (wd <= maxWidth)
                {
                    // Single line that fits: one DrawLineData covers the whole text. Empty text
                    // measures with zero height, so the height of "X" is used to keep a usable
                    // line height.
                    if (text.IndexOf('\n') == -1)
                    {
                        ret.Width = (int)Math.Ceiling((double)wd);
                        if (sz.Height == 0)
                            sz = MeasureString(gr, "X", scaledFont);
                        ret.Height = sz.Height;
                        ret.LineHeight = ret.Height;
                        ret.Lines = new DrawLineData[] { new DrawLineData(0, text.Length, (int)Math.Ceiling((double)wd)) };
                    }
                    else
                    {
                        // Multi-line text that fits: splits at every '\n', and every line gets the
                        // height of "X" rather than its own measured height.
                        int a = text.Length;
                        int idx = 0;
                        int x = 0;
                        int l = 0;

                        Size monoSize = MeasureString(gr, "X", scaledFont);
                        int h = monoSize.Height;

                        ArrayList lst = new ArrayList();

                        do
                        {
                            idx = text.IndexOf('\n', x);
                            l = (idx == -1) ? a - x : idx - x;
                            // Drops a '\r' just before the '\n'. For "ab\r\ncd", the first pass
                            // finds idx 3, l 3, then trims l to 2, giving "ab"; the next pass
                            // gives "cd".
                            if (l > 0 && text[x + l - 1] == '\r')
                                l--;

                            string str = text.Substring(x, l);
                            sz = MeasureString(gr, str, scaledFont);
                            wd = sz.Width;

                            lst.Add(new DrawLineData(x, l, wd));
                            ret.Width = (wd > ret.Width) ? wd : ret.Width;

                            x = idx + 1;
                            // When the text ends with '\n', an empty line at index a is added, so
                            // a trailing newline adds one more line.
                            if (x >= a)
                            {
                                lst.Add(new DrawLineData(a, 0, 0));
                                break;
                            }
                            else if (text[x] == '\r')
                            {
                                if (x - 2 < 0 || text[x - 2] != '\r')
                                {
                                    x++;

                                    if (x >= a)
                                    {
                                        lst.Add(new DrawLineData(a, 0, 0));
                                        break;
                                    }
                                }
                            }
                        }
                        while (idx > -1);

                        ret.Lines = (DrawLineData[])lst.ToArray(typeof(DrawLineData));
                        // Total height is the height of "X" times the number of lines, including
                        // an empty trailing line.
                        ret.Height = h * ret.Lines.Length;
                        ret.LineHeight = h;
                    }
                }
                else
                {
                    // Wrapping path, first pass: splits at hard breaks as above and records each
                    // line's measured width. h tracks the tallest line.
                    int a = text.Length;
                    int idx = 0;
                    int x = 0;
                    int l = a, h;

                    h = 0;
                    ArrayList lst = new ArrayList();

                    // With no newline, the whole text is one line and the measurement already
                    // taken is reused.
                    if ((idx = text.IndexOf('\n', x)) == -1)
                    {
                        h = sz.Height;
                        lst.Add(new DrawLineData(0, a, sz.Width));
                    }
                    else
                    {
                        while (idx > -1)
                        {
                            l = idx - x;
                            if (l > 0 && text[x + l - 1] == '\r')
                                l--;

                            string str = text.Substring(x, l);
                            sz = MeasureString(gr, str, scaledFont);
                            h = Math.Max(h, sz.Height);

                            lst.Add(new DrawLineData(x, l, sz.Width));

                            x = idx + 1;
                            if (x >= a)
                            {
                                lst.Add(new DrawLineData(a, 0, 0));
                                break;
                            }
                            else if (text[x] == '\r')
                            {
                                if (x - 2 < 0 || text[x - 2] != '\r')
                                {
                                    x++;

                                    if (x >= a)
                                    {
                                        lst.Add(new DrawLineData(a, 0, 0));
                                        break;
                                    }
                                }
                            }

                            idx = text.IndexOf('\n', x);
                        }
                        // Adds the text after the last newline, unless the text ended on a break.
                        if (x < a)
                        {
                            l = a - x;
                            string str = text.Substring(x, l);
                            sz = MeasureString(gr, str, scaledFont);
                            h = Math.Max(h, sz.Height);
                            lst.Add(new DrawLineData(x, l, sz.Width));
                        }
                    }

                    // Second pass: each hard line is either kept as it is or split. After a piece
                    // is appended to la, the same DrawLineData object is shortened to the
                    // remainder and i is decremented, so the remainder is processed again until it
                    // fits.
                    ArrayList la = new ArrayList(2 * lst.Count);
                    for (int i = 0, k = lst.Count; i < k; ++i)
                    {
                        DrawLineData data = (DrawLineData)lst[i];
                        int width = data.Width;
                        if (width <= maxWidth)
                        {
                            la.Add(data);
                            ret.Width = (width > ret.Width) ? width : ret.Width;
                        }
                        else
                        {
                            int totals = data.Length;
                            // First guess at how many characters fit, proportional to width. For
                            // 20 characters 250 px wide and maxWidth 100, 20 * 100 / 250 = 8.
                            int cnt = (int)Math.Ceiling((double)(totals * maxWidth / width));

                            // A guess of 0 happens when maxWidth is narrower than an average
                            // character, for example 0. One character is then put on its own line
                            // and the rest is processed again, so each character ends up on a
                            // separate line.
                            if (cnt < 1)
                            {
                                sz = MeasureString(gr, text.Substring(data.Index, 1), scaledFont);
                                int singleWidth = sz.Width;
                                la.Add(new DrawLineData(data.Index, 1, singleWidth));
                                ret.Width = (singleWidth > ret.Width) ? singleWidth : ret.Width;

                                if (totals > 1)
                                {
                                    data.Index++;
                                    data.Length--;
                                    sz = MeasureString(gr, text.Substring(data.Index, data.Length), scaledFont);
                                    data.Width = sz.Width;
                                    i--;
                                }
                            }
                            else
                            {
                                // xx is the start of the candidate piece. Left to right, it is the
                                // line start. Right to left, the piece is the last cnt characters:
                                // Index 10, totals 20, cnt 8 gives xx 22, covering characters 22
                                // to 29.
                                int xx = rtl ? totals + data.Index - cnt : data.Index;
                                sz = MeasureString(gr, text.Substring(xx, cnt), scaledFont);
                                wd = sz.Width;
                                
                                // Shrinks the piece one character at a time until it fits or one
                                // character is left. Right to left, xx moves right so the piece
                                // stays anchored at the line end.
                                if (wd > maxWidth)
                                {
                                    do
                                    {
                                        if (cnt <= 1)
                                            break;

                                        cnt--;
                                        if (rtl)
                                            xx++;
                                        sz = MeasureString(gr, text.Substring(xx, cnt), scaledFont);
                                        wd = sz.Width;
                                    }
                                    while (wd > maxWidth);
                                }
                                else
                                {
                                    // Grows the piece while one more character still fits. It
                                    // stops at totals - 1 characters, so at least one character is
                                    // left for the next piece. Right to left, the piece grows
                                    // leftward by measuring from xx - 1.
                                    while (cnt < totals - 1)
                                    {
                                        sz = MeasureString(gr, text.Substring(xx - (rtl ? 1 : 0), cnt + 1), scaledFont);

                                        if (sz.Width > maxWidth)
                                            break;
                                        cnt++;
                                        if (rtl)
                                            xx--;
                                        wd = sz.Width;
                                    }
                                }

                                // tx is the break position: right after the piece for left to
                                // right, at the first character of the piece for right to left.
                                int tx = xx + (rtl ? 0 : cnt);
                                // If the character at the break is whitespace, left to right steps
                                // past it, so the space ends this line and does not begin the next
                                // one.
                                if (Char.IsWhiteSpace(text[tx]))
                                {
                                    if (!rtl)
                                        tx++;
                                }
                                else
                                {
                                    // Otherwise, left to right searches back through the piece for
                                    // the last space or tab and breaks after it. Right to left
                                    // searches forward from tx. A result of -1, no whitespace, or
                                    // 0 keeps the break as measured.
                                    int spidx = 0;
                                    if (!rtl)
                                        spidx = text.LastIndexOfAny(new char[] { ' ', '\t' }, tx - 1, cnt - 1);
                                    else
                                        spidx = text.IndexOfAny(new char[] { ' ', '\t' }, tx, cnt);
                                    
                                    // Example: "hello world foo" with cnt 13 gives tx 13 ('o').
                                    // The last space is at 11, so tx becomes 12, the piece is
                                    // "hello world " and the remainder is "foo".
                                    if (spidx > 0)
                                        tx = spidx + (rtl ? 0 : 1);
                                }

                                // A break at or beyond the line end means no split is possible, so
                                // the whole line is kept.
                                if (tx < data.Index + totals)
                                {
                                    // Length of the emitted piece, capped at cnt. Right to left,
                                    // it runs from tx to the end of the line.
                                    int delta = (!rtl ? tx - xx : data.Index + totals - tx);
                                    if (delta > cnt)
                                        delta = cnt;
                                    sz = MeasureString(gr, text.Substring(!rtl ? xx : tx, delta), scaledFont);
                                    wd = sz.Width;
                                    DrawLineData tmp = new DrawLineData(!rtl ? xx : tx, delta, (int)Math.Ceiling((double)wd), true);
                                    // Records how many characters fit by width before the break
                                    // moved back to whitespace.
                                    tmp.CutLength = cnt;

                                    la.Add(tmp);
                                    ret.Width = (tmp.Width > ret.Width) ? tmp.Width : ret.Width;

                                    // Left to right, the remainder starts at tx and is totals -
                                    // (tx - xx) long. Right to left, it keeps its start and its
                                    // length becomes tx - Index. Right to left, the end of a long
                                    // line is therefore emitted before its beginning.
                                    data.Index = !rtl ? tx : data.Index;
                                    totals += !rtl ? xx - tx : -data.Index - totals + tx;
                                    data.Length = totals;

                                    sz = MeasureString(gr, text.Substring(data.Index, totals), scaledFont);
                                    data.Width = sz.Width;
                                    i--;
                                }
                                else
                                {
                                    la.Add(data);
                                    ret.Width = (data.Width > ret.Width) ? data.Width : ret.Width;
                                }
                            }
                        }
                    }
                    ret.Lines = (DrawLineData[])la.ToArray(typeof(DrawLineData));
                    // Height uses the tallest hard line's height for every line.
                    ret.Height = h * ret.Lines.Length;
                    ret.LineHeight = h;
                }

                // The new result goes to the front of its list. A list that reached CacheCapacity
                // is emptied first.
                if (datas == null)
                {
                    datas = new List<WrapTextData>(CacheCapacity);
                    datas.Add(ret);
                }
                else
                {
                    if (datas.Count >= CacheCapacity)
                        datas.Clear();

                    datas.Insert(0, ret);
                }

                // When the table holds CacheCapacity keys it is cleared before this key is stored,
                // so the current entry always survives the clear.
                if (WrapTextCache.Count >= CacheCapacity)
                    WrapTextCache.Clear();
                WrapTextCache[hash] = datas;

                return ret;
            }
            finally
            {
                // Disposes only a font this method created from the scale factor; a caller's font
                // is never disposed here.
                if (isScaledFont)
                    scaledFont.Dispose();
                scaledFont = null;
            }

        }

        /// <summary>
        /// Returns a whole-pixel size. On WinCE it uses Graphics.MeasureString. Elsewhere it calls
        /// TextRenderer.MeasureText through reflection with NoPadding, passing the Graphics as the
        /// device context and Size.Empty as the proposed size. It falls back to
        /// Graphics.MeasureString if the lookup fails. The reflection lookup is repeated on every
        /// call.
        /// </summary>
        public static Size MeasureString(Graphics gr, string text, Font font)
        {
            SizeF szF = SizeF.Empty;
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                szF = gr.MeasureString(text, font);
            }
            else
            {
                // The types are looked up by name in the assemblies of Control and Color, so each
                // is null when that assembly does not contain it.
                Type textRenderer = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.TextRenderer");
                Type textFormatFlags = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.TextFormatFlags");
                Type iDeviceContext = typeof(System.Drawing.Color).Assembly.GetType("System.Drawing.IDeviceContext");

                if (textRenderer != null && textFormatFlags != null && iDeviceContext != null)
                {
                    // Enum.Parse with ignoreCase true resolves the flag value by name.
                    object noPadding = Enum.Parse(textFormatFlags, "NoPadding", true);
                    if (noPadding == null)
                        noPadding = 0x10000000;

                    MethodInfo measureStingMethod = textRenderer.GetMethod("MeasureText", new Type[] {
                        iDeviceContext, typeof(string), typeof(Font), typeof(Size), textFormatFlags });
                    if (measureStingMethod != null)
                    {
                        return (Size)measureStingMethod.Invoke(null, new object[] { gr, text, font, Size.Empty, noPadding });
                    }
                }
                szF = gr.MeasureString(text, font);
            }
            // Float sizes are rounded up; 12.1 x 15.0 becomes 13 x 15.
            return new Size((int)Math.Ceiling((double)szF.Width), (int)Math.Ceiling((double)szF.Height));
        }

        /// <summary>
        /// Returns false when lines were cut off vertically, or when NoWrap is set and the text is
        /// wider than the rectangle. It returns true otherwise, including for empty text or an
        /// empty rectangle, where nothing is drawn. ellipsisArea is non-empty only when an ellipsis
        /// was drawn.
        /// </summary>
        public static bool DrawAlignedString(UIPaintEventArgs e, string text, Font textFont, SolidBrush brush, SolidBrush shadowBrush, ref TextSelection selection, Rectangle layoutRectangle, Renvaren.Drawing.Alignment alignment, Renvaren.Drawing.DrawStringOptions options, SizeF? scaleFactor, Point scrollOffset, out Rectangle ellipsisArea)
        {
            Graphics gr = e.Graphics;
            ellipsisArea = Rectangle.Empty;
            int maxWidth;
            int maxHeight;
            // maxHeight is assigned only when the width test passes, but it is read only after the
            // whole condition has passed.
            if (string.IsNullOrEmpty(text) || (maxWidth = layoutRectangle.Width) < 1 || (maxHeight = layoutRectangle.Height) < 1)
                return true;

            bool rtl = (options & Renvaren.Drawing.DrawStringOptions.RightToLeft) == Renvaren.Drawing.DrawStringOptions.RightToLeft;
            bool drawEllipse = (options & Renvaren.Drawing.DrawStringOptions.DrawEllipsis) == Renvaren.Drawing.DrawStringOptions.DrawEllipsis;
            // Wrapping and clipping are on unless NoWrap or NoClip is set in options.
            bool wordWrap = !((options & Renvaren.Drawing.DrawStringOptions.NoWrap) == Renvaren.Drawing.DrawStringOptions.NoWrap);
            bool useClip = !((options & Renvaren.Drawing.DrawStringOptions.NoClip) == Renvaren.Drawing.DrawStringOptions.NoClip);

            int SelectionStartIndex = selection.StartIndex;
            int SelectionLength = selection.Length;

            bool fullcontent = true;
            bool isScaledFont = false;

            Font scaledFont = textFont;

            // Passed to WrapText as a unit factor, so WrapText uses the font already scaled here
            // instead of scaling it a second time.
            SizeF sf = new SizeF(1.0f, 1.0f);
            UIClip previousClip = e.Clip;
            UIClip clip = UIClip.Empty;

            if (scaleFactor != null && scaleFactor.HasValue
                && scaleFactor.Value.Height != 1.0f)
            {
                // Same scaling rule as WrapText: size * Height / 96. The font created here is
                // disposed in the finally block.
                scaledFont = new Font(textFont.Name, textFont.Size * scaleFactor.Value.Height * 1.0f / 96f, textFont.Style);
                isScaledFont = true;
            }


            // Chooses the drawer. Outside WinCE, TextRenderer.DrawText is looked up by reflection
            // and used with the NoPadding and PreserveGraphicsClipping flags. Otherwise
            // SimpleDrawText draws with a default NoWrap | NoClip StringFormat.
            IDrawText textDrawing = null;
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                Type textRenderer = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.TextRenderer");
                Type textFormatFlags = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.TextFormatFlags");
                Type iDeviceContext = typeof(System.Drawing.Color).Assembly.GetType("System.Drawing.IDeviceContext");

                if (textRenderer != null && textFormatFlags != null && iDeviceContext != null)
                {
                    object noPadding = Enum.Parse(textFormatFlags, "NoPadding", true);
                    if (noPadding == null)
                        noPadding = 0x10000000;
                    object preserveGraphicsClipping = Enum.Parse(textFormatFlags, "PreserveGraphicsClipping", true);
                    if (preserveGraphicsClipping == null)
                        preserveGraphicsClipping = 0x1000000;

                    MethodInfo drawString = textRenderer.GetMethod("DrawText", new Type[] {
                        iDeviceContext, typeof(string), typeof(Font), typeof(Point), typeof(Color), textFormatFlags });

                    if (drawString != null)
                        textDrawing = new DrawTextWithInvoke(gr, drawString, scaledFont, shadowBrush, (int) noPadding
                            | (int)preserveGraphicsClipping);
                }
            }
            if (textDrawing == null)
                textDrawing = new SimpleDrawText(gr, scaledFont, shadowBrush, null);

            try
            {
                // The clip is the layout rectangle intersected with the current clip. The finally
                // block restores the previous clip.
                if (useClip)
                {
                    clip = new UIClip(layoutRectangle);
                    clip.Region.Intersect(previousClip.Region);
                    e.SetClip(clip);
                }

                // With NoWrap, int.MaxValue as the width keeps every hard line whole.
                WrapTextData data = WrapText(gr, text, scaledFont, wordWrap ? layoutRectangle.Width : int.MaxValue, rtl, sf);
                if (data == null)
                    return true;

                int toPaint = data.Lines.Length;
                int h = data.LineHeight;
                int height = data.Height;
                int startIdx = 0;
                // Vertical truncation. Example: maxHeight 50, h 15 and six lines (height 90) give
                // toPaint 3 and fullcontent false. Since 45 < 50, toPaint becomes 4 and the fourth
                // line is drawn partly clipped.
                if (maxHeight < data.Height)
                {
                    toPaint = maxHeight / h;
                    if (toPaint < 1)
                    {
                        toPaint = 1;
                        fullcontent = false;
                    }
                    fullcontent = fullcontent && !(data.Lines.Length > toPaint);

                    if (toPaint * h < maxHeight)
                        toPaint++;
                }
                if (!wordWrap && data.Width > layoutRectangle.Width)
                {
                    fullcontent = false;
                }
                

                int y = layoutRectangle.Y + scrollOffset.Y;
                int x = layoutRectangle.X + scrollOffset.X;
                int x_pos = 0;
                // Scrolling up skips whole lines above the top. Example: scrollOffset.Y -40 with h
                // 15 gives shiftedLine 2 and y at Y - 10, startIdx 2, and toPaint grows by 3
                // because 40 % 15 is not zero.
                if (scrollOffset.Y < 0)
                {
                    int shiftedLine = -scrollOffset.Y / h;
                    y += shiftedLine * h;
                    startIdx += shiftedLine;
                    toPaint += shiftedLine + ((-scrollOffset.Y % h == 0) ? 0 : 1);
                }
                // Never paints more lines than the layout has.
                if (toPaint > data.Lines.Length)
                    toPaint = data.Lines.Length;

                int maxY = layoutRectangle.Bottom;
                int selectionBlockStart = -1;

                // Alignment becomes 0 for left, 1 for right and 3 for center. Bit 1 marks both
                // right and center, and 3 halves the offset. The Top, Middle and Bottom part of
                // the alignment does not change y here.
                int alignFlag = 0;
                if (alignment == Renvaren.Drawing.Alignment.TopRight
                    || alignment == Renvaren.Drawing.Alignment.MiddleRight
                    || alignment == Renvaren.Drawing.Alignment.BottomRight)
                    alignFlag = 1;
                else if (alignment == Renvaren.Drawing.Alignment.TopCenter
                    || alignment == Renvaren.Drawing.Alignment.MiddleCenter
                    || alignment == Renvaren.Drawing.Alignment.BottomCenter)
                    alignFlag = 3;

                for (int i = startIdx; i < toPaint; ++i)
                {
                    DrawLineData lineData = data.Lines[i];
                    x_pos = 0;
                    int ell_Width = 0;

                    int l;
                    string s;
                    int pw;


                    // Only the last painted line of truncated content gets ellipsis handling. l
                    // equals lineData.Length, so pw starts as the line's measured width.
                    if (!fullcontent && i == toPaint - 1)
                    {
                        l = lineData.Length;
                        s = text.Substring(lineData.Index, l);
                        pw = (l == lineData.Length) ? lineData.Width : maxWidth;

                        // Removes characters from the end until the text is narrower than maxWidth
                        // minus the width of "...". For example, with maxWidth 100 and "..." 12 px
                        // wide, characters are removed until pw < 88.
                        if (drawEllipse && (wordWrap || lineData.Width > layoutRectangle.Width))
                        {
                            
                            Size sz = MeasureString(gr, "...", scaledFont);
                            ell_Width = sz.Width;
                            int adjustWidth = maxWidth - ell_Width;
                            sz = MeasureString(gr, s, scaledFont);
                            pw = sz.Width;
                            while (s.Length > 0 && pw >= adjustWidth)
                            {
                                s = s.Remove(s.Length - 1, 1);
                                sz = MeasureString(gr, s, scaledFont);
                                pw = sz.Width;
                            }

                            int pdx_ell = 0;
                            // Left to right, the ellipsis area runs from the end of the text to
                            // the right edge. Right to left, it is just the ellipsis width.
                            // Alignment then moves it by the free space, or by half of it when
                            // centered.
                            int rec_width = !rtl ? (maxWidth - pw) : ell_Width;
                            if ((alignFlag & 1) == 1)
                            {
                                pdx_ell = (maxWidth - (pw + ell_Width));
                                if (alignFlag==3)
                                    pdx_ell /= 2;
                                rec_width += (!rtl ? -pdx_ell : pdx_ell);
                            }
                            
                            // Left to right, the ellipsis follows the text. Right to left, it sits
                            // at the line start and the text is shifted right by ell_Width below.
                            int tmp = x + pdx_ell + (rtl ? 0 : pw);

                            textDrawing.DrawText(brush, "...", new Rectangle(tmp,
                                y, ell_Width, h));
                            ellipsisArea = new Rectangle(rtl ? x : tmp, y, rec_width, h);
                            pw += ell_Width;
                        }
                    }
                    else
                    {
                        s = text.Substring(lineData.Index, lineData.Length);
                        pw = lineData.Width;
                    }

                    // Free space for right alignment, half of it for center. With maxWidth 200 and
                    // pw 120, right gives 80 and center gives 40.
                    if ((alignFlag & 1) == 1)
                    {
                        x_pos = maxWidth - pw;
                        if (alignFlag == 3)
                            x_pos /= 2;
                    }
                    if (rtl)
                        x_pos += ell_Width;

                    // A negative StartIndex means no selection. Selection indices refer to the
                    // whole text; the line covers Index up to Index + s.Length, and the selection
                    // overlaps it when its end is past the line start and its start is before the
                    // line end.
                    if (SelectionStartIndex >= 0)
                    {
                        int selectionFinish = SelectionStartIndex + SelectionLength;
                        int sx = lineData.Index;
                        selectionBlockStart = sx;
                        if (selectionFinish > sx && SelectionStartIndex < (selectionBlockStart + s.Length))
                        {

                            // A positive offset means the selection starts inside this line, so
                            // the part before it is drawn with the normal brush first.
                            int selectionOffset = SelectionStartIndex - selectionBlockStart;
                            if (selectionOffset > 0)
                            {
                                string tmp = s.Substring(0, selectionOffset);
                                textDrawing.DrawText(brush, tmp, new Rectangle(x + x_pos, y, pw, h));
                                Size sz = MeasureString(gr, tmp, scaledFont);
                                int partialWidth = sz.Width;

                                // The selection ends inside the line, so it is drawn as three
                                // parts. With s "abcdefgh", offset 2 and length 3, the parts are
                                // "ab", a highlighted "cde", and "fgh".
                                if (selectionOffset + SelectionLength < s.Length)
                                {
                                    tmp = s.Substring(selectionOffset, SelectionLength);

                                    sz = MeasureString(gr, tmp, scaledFont);
                                    int newWidth = sz.Width;

                                    gr.FillRectangle(selection.BackBrush, x + x_pos + partialWidth, y,
                                        newWidth, h);

                                    textDrawing.DrawText(selection.ForeBrush, tmp, new Rectangle(x + x_pos + partialWidth, y,
                                    pw - partialWidth, h));

                                    partialWidth += newWidth;

                                    tmp = s.Substring(selectionOffset + SelectionLength, s.Length - (selectionOffset + SelectionLength));
                                    textDrawing.DrawText(brush, tmp, new Rectangle(x + x_pos + partialWidth, y,
                                        pw - partialWidth, h));
                                }
                                else
                                {
                                    // The selection runs past the line end, so everything from the
                                    // offset to the end of the line is highlighted, and the
                                    // background is filled up to pw.
                                    tmp = s.Substring(selectionOffset, selectionBlockStart + s.Length - SelectionStartIndex); 

                                    gr.FillRectangle(selection.BackBrush, x + x_pos + partialWidth, y,
                                        pw - partialWidth, h);

                                    textDrawing.DrawText(selection.ForeBrush, tmp, new Rectangle(x + x_pos + partialWidth, y,
                                    pw - partialWidth, h));
                                }
                            }
                            else
                            {
                                // The selection started at or before this line's first character,
                                // so the highlight runs from the line start to offset + length. An
                                // offset of -3 with length 5 highlights the first 2 characters.
                                string tmp;
                                if (selectionOffset + SelectionLength < s.Length)
                                    tmp = s.Substring(0, selectionOffset + SelectionLength);
                                else
                                    tmp = s;

                                Size sz = MeasureString(gr, tmp, scaledFont);
                                int partialWidth = sz.Width;

                                gr.FillRectangle(selection.BackBrush, x + x_pos, y,
                                    partialWidth, h);

                                textDrawing.DrawText(selection.ForeBrush, tmp, new Rectangle(x + x_pos, y,
                                    pw, h));

                                if (selectionOffset + SelectionLength < s.Length)
                                {
                                    tmp = s.Substring(SelectionLength + selectionOffset, s.Length - (SelectionLength + selectionOffset)); 
                                    textDrawing.DrawText(brush, tmp, new Rectangle(x + x_pos + partialWidth, y,
                                        pw - partialWidth, h));
                                }
                            }
                        }
                        else
                        {
                            textDrawing.DrawText(brush, s, new Rectangle(x + x_pos, y, pw, h));
                        }
                    }
                    else
                    {
                        textDrawing.DrawText(brush, s, new Rectangle(x + x_pos, y, pw, h));
                    }

                    // Moves down one line height and stops once past the bottom of the layout
                    // rectangle.
                    y += h;

                    lineData = null;

                    if (y > maxY)
                        break;
                }
                return fullcontent;
            }
            finally
            {
                // Disposes the font only if this method scaled it, and restores the previous clip
                // if one was set.
                if (isScaledFont)
                    scaledFont.Dispose();
                scaledFont = null;
                if (clip.Region != null)
                {
                    e.SetClip(previousClip);
                    clip.Region.Dispose();
                }
            }
        }

        /// <summary>
        /// Draws the text once at rect, with no wrapping, alignment or font scaling. The
        /// StringFormat is used only by the SimpleDrawText fallback; the TextRenderer path ignores
        /// it.
        /// </summary>
        public static void DrawString(UIPaintEventArgs e, string text, Font font, SolidBrush brush, SolidBrush shadowBrush, Rectangle rect, System.Drawing.StringFormat sf)
        {
            IDrawText textDrawing = null;
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                Type textRenderer = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.TextRenderer");
                Type textFormatFlags = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.TextFormatFlags");
                Type iDeviceContext = typeof(System.Drawing.Color).Assembly.GetType("System.Drawing.IDeviceContext");

                if (textRenderer != null && textFormatFlags != null && iDeviceContext != null)
                {
                    object noPadding = Enum.Parse(textFormatFlags, "NoPadding", true);
                    if (noPadding == null)
                        noPadding = 0x10000000;
                    object preserveGraphicsClipping = Enum.Parse(textFormatFlags, "PreserveGraphicsClipping", true);
                    if (preserveGraphicsClipping == null)
                        preserveGraphicsClipping = 0x1000000;

                    MethodInfo drawString = textRenderer.GetMethod("DrawText", new Type[] {
                        iDeviceContext, typeof(string), typeof(Font), typeof(Point), typeof(Color), textFormatFlags });
                    
                    if (drawString != null)
                        textDrawing = new DrawTextWithInvoke(e.Graphics, drawString, font, shadowBrush, (int) noPadding
                            | (int)preserveGraphicsClipping);
                }
            }
            if (textDrawing == null)
                textDrawing = new SimpleDrawText(e.Graphics, font, shadowBrush, sf);
 
            textDrawing.DrawText(brush, text, rect);

        }
    }

    /// <summary>
    /// Draws one piece of text at a rectangle. Each implementation also draws the shadow copy when
    /// it holds a shadow brush.
    /// </summary>
    internal interface IDrawText
    {
        void DrawText(System.Drawing.SolidBrush brush, string text, System.Drawing.Rectangle rect);
    }

    /// <summary>
    /// Draws with Graphics.DrawString inside the rectangle using a StringFormat. A null
    /// StringFormat is replaced by one with NoWrap | NoClip.
    /// </summary>
    internal struct SimpleDrawText : IDrawText
    {
        System.Drawing.Font font;
        System.Drawing.SolidBrush shadowBrush;
        System.Drawing.StringFormat stringFormat;
        System.Drawing.Graphics graphics;

        public SimpleDrawText(System.Drawing.Graphics gr, System.Drawing.Font fnt, System.Drawing.SolidBrush shadowBrsh,
            System.Drawing.StringFormat sf)
        {
            this.font = fnt;
            this.graphics = gr;
            this.shadowBrush = shadowBrsh;
            this.stringFormat = sf;
            if (stringFormat == null)
                stringFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.NoClip);
        }
        #region IDrawText Members

        public void DrawText(System.Drawing.SolidBrush brush, string text, System.Drawing.Rectangle rect)
        {
            // The shadow is drawn first, offset by ShadowOffset, so the main text is painted on
            // top of it.
            if (shadowBrush != null)
            {
                Rectangle rc = rect;
                rc.Offset(DrawTextHelper.ShadowOffset, DrawTextHelper.ShadowOffset);
                graphics.DrawString(text, font, shadowBrush, rc, stringFormat);
            }
            graphics.DrawString(text, font, brush, rect, stringFormat);
        }

        #endregion
    }

    /// <summary>
    /// Calls the reflected static TextRenderer.DrawText with the rectangle's top-left corner as a
    /// Point, so the rectangle's size has no effect. Colors come from brush.Color.
    /// </summary>
    internal struct DrawTextWithInvoke : IDrawText
    {
        System.Drawing.Font font;
        System.Drawing.SolidBrush shadowBrush;
        System.Drawing.Graphics graphics;
        int m_flags;
        MethodInfo m_drawString;

        public DrawTextWithInvoke(System.Drawing.Graphics gr, MethodInfo drawString, System.Drawing.Font fnt, System.Drawing.SolidBrush shadowBrsh,
            int flags)
        {
            this.font = fnt;
            this.graphics = gr;
            this.m_flags = flags;
            this.m_drawString = drawString;
            this.shadowBrush = shadowBrsh;
        }
        #region IDrawText Members

        public void DrawText(System.Drawing.SolidBrush brush, string text, System.Drawing.Rectangle rect)
        {

            // Shadow first, at the position shifted by ShadowOffset, then the text on top with the
            // same flags.
            if (shadowBrush != null)
            {
                m_drawString.Invoke(null, new object[] { this.graphics, text, this.font, 
                new System.Drawing.Point(rect.X + DrawTextHelper.ShadowOffset, rect.Y + DrawTextHelper.ShadowOffset), shadowBrush.Color, m_flags });
            }
            m_drawString.Invoke(null, new object[] { this.graphics, text, this.font, 
                new System.Drawing.Point(rect.X, rect.Y), brush.Color, m_flags });

        }

        #endregion
    }
}
