/*
 * Static helpers for a weight display. They test whether a window region is showing by asking the
 * native WindowFromPoint which window lies under sample points, pick a height factor from the
 * device type, and build a tare prefix string. They also fill shared text and image dictionaries
 * once. On any platform other than Windows CE the device type is PC; on CE it comes from a native
 * call. LoadResources runs only while a static flag is clear, so later calls do nothing until
 * ForceReloadResources clears the flag; readers of TextResources or ImageResources need
 * LoadResources to have run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;



using Renvaren.Controls.OutlookControls;

namespace CbWeightViewer.GraphicControls
{
    /// <summary>
    /// Utility function use to check if a control is covered by other control
    /// </summary>
    static class WeightViewerFunction
    {
        /// <summary>
        /// Set to true only at the end of a full LoadResources pass, and cleared only by
        /// ForceReloadResources.
        /// </summary>
        static private bool pLoaded = false;

        /// <summary>
        /// Holds X then Y as two ints, with implicit conversions in both directions to
        /// System.Drawing.Point so it can stand wherever a Point is expected.
        /// </summary>
        public struct POINT
        {
            public int X;
            public int Y;

            public POINT(int x, int y)
            {
                this.X = x;
                this.Y = y;
            }

            public POINT(Point pt)
                : this(pt.X, pt.Y)
            {
            }

            public static implicit operator Point(POINT p)
            {
                return new Point(p.X, p.Y);
            }

            public static implicit operator POINT(Point p)
            {
                return new POINT(p.X, p.Y);
            }
        };


        [DllImport("NativeCore.dll")]
        public static extern bool CheckLegalVisibility(IntPtr handle, Point basePoint, Point objectPoint, int width, int height, int type);

        [DllImport("NativeCore.dll")]
        public static extern UInt32 ColorDifferenceCalc(int foreColor, int backColor);

        /// <summary>
        /// Returns the handle of the window found at the given screen point; the Point is passed by
        /// value as its two int fields.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern IntPtr WindowFromPoint(Point p);


        /// <summary>
        /// The coordinates must be in the same screen space that WindowFromPoint uses. The result
        /// is true only if every sample point resolves to exactly myHandle.
        /// </summary>
        public static bool IsControlVisible(IntPtr myHandle, int left, int top, 
                                                            int width, int height)
        {
            // The minus one makes right and bottom the last pixel inside the rectangle rather than
            // the first pixel past it; a width of 1 gives right equal to left.
            int right = left+width - 1;
            int bottom = top+height - 1;

            int centerX = left + width / 2;
            int centerY = top + height / 2;

            // Five sample points are tested: all four corners and the centre. An overlap that
            // covers none of these points goes undetected. Example: left 10, top 20, width 100,
            // height 40 gives right 109, bottom 59, centre (60, 40).
            return IsPointVisible(myHandle, left, top)
                && IsPointVisible(myHandle, right, top)
                && IsPointVisible(myHandle, left, bottom)
                && IsPointVisible(myHandle, right, bottom)
                && IsPointVisible(myHandle, centerX, centerY);
        }

        /// <summary>
        /// Only an exact handle match counts, so a child window or any other window lying over the
        /// point makes the result false.
        /// </summary>
        public static bool IsPointVisible(IntPtr myHandle, int x, int y)
        {
            Point pt = new Point(x,y);
            IntPtr hWnd = WindowFromPoint(pt);
            if (myHandle == hWnd)
                return true;

            return false;
        }

        public static ScaleDefinition.DeviceType DDType
        {
            get
            {
                // Non-CE platforms return PC before GetDeviceType is ever called, so
                // frameworklib.dll is only needed on Windows CE.
                if (Environment.OSVersion.Platform != PlatformID.WinCE)
                    return ScaleDefinition.DeviceType.PC;

                return GetDeviceType();
            }
        }

        [DllImport("frameworklib.dll", SetLastError = true)]
        private static extern ScaleDefinition.DeviceType GetDeviceType();

        /// y长与总字体高度的增补量
        /// <summary>
        /// 获取绘图时计量数值高度的压缩率
        /// </summary>
        public static double GetDy()
        {
            // This starts at the DD70 value, so PC and any device type not listed fall through the
            // default branch with the same factor as DD70.
            double dy = 0.18000000000000002;        //高度增补量
            switch (DDType)
            {
                case ScaleDefinition.DeviceType.DD70:
                    dy = 0.18000000000000002;
                    break;
                case ScaleDefinition.DeviceType.DD90:
                    dy = 0.33;
                    break;
                case ScaleDefinition.DeviceType.Barcode:
                    dy = 0.3081666666666667;
                    break;
                default:
                    break;
            }

            return dy;
        }

        /// <summary>
        /// Return tare 
        /// </summary>
        public static string GetTare(string tare, ScaleDefinition.TareTypeEnum tareType, bool display)
        {
            // Passes an empty n, so tare "0.50" with type Tare gives "T0.50".
            return GetTareN("", tare, tareType, display);
        }

        /// <summary>
        /// Return tare with N
        /// </summary>
        public static string GetTareN(string n, string tare, ScaleDefinition.TareTypeEnum tareType, bool display)
        {
            // When display is false the result is empty, whatever the other arguments are.
            if (false == display)
                return string.Empty;

            // For example, n "2", tare "1.5" and type PT give "PT21.5". The Set type, any other
            // type, or a null or empty tare give an empty string.
            if (false==string.IsNullOrEmpty(tare))
            {
                switch (tareType)
                {
                    case ScaleDefinition.TareTypeEnum.Tare:
                        return ("T" + n + tare);
                    case ScaleDefinition.TareTypeEnum.PT:
                        return ("PT" + n + tare);
                    case ScaleDefinition.TareTypeEnum.Set:
                        break;
                    default:
                        break;
                }
            }
            return string.Empty;
        }

        public static void ForceReloadResources()
        {
            // Only the flag is cleared. The dictionaries keep their old entries until the next
            // LoadResources clears and refills them.
            pLoaded = false;
        }


        /// <summary>
        /// The constructor arguments only presize the dictionaries. ImageResources is given five
        /// entries and simply grows past its capacity of 4.
        /// </summary>
        public static readonly Dictionary<string, string> TextResources = new Dictionary<string, string>(5);
        public static readonly Dictionary<string, Bitmap> ImageResources = new Dictionary<string, Bitmap>(4);

        /// <summary>
        /// 得到一些常用的图片资源
        /// </summary>
        public static void LoadResources()
        {
            if (pLoaded)
                return;

            //文字的图片资源
            TextResources.Clear();
            // Dictionary keys must be unique. The Clear just above is what lets a forced reload
            // add the same keys again without an ArgumentException.
            TextResources.Add("Range1", Symbol.Range1);      //"壹"
            TextResources.Add("Range2", Symbol.Range2);      //"贰"
            TextResources.Add("Range3", Symbol.Range3);      //"叁"
            TextResources.Add("Net", Symbol.Net);            //"净"
            TextResources.Add("MinWeight", Symbol.Min);      //"最"

            //符号的图片资源
            ImageResources.Clear();
            ImageResources.Add("StandStill", Symbol.Stable);
            ImageResources.Add("Tare", Symbol.Tare);
            ImageResources.Add("PredTare", Symbol.TarePred);
            ImageResources.Add("CenterZero", Symbol.Zero);
            ImageResources.Add("TareP", Symbol.TareP);
            //测量单位的图片资源
            if (Scale.GetScaleList().Count > 0) 
            {
                // Only the first scale in the list sets the unit. Matching is case-sensitive on
                // the trimmed text, and an unrecognised unit or an empty scale list leaves
                // pMetrologyWeightUoM unchanged.
                switch (Scale.GetMeasureUnit(Scale.GetScaleList()[0]).Trim())
                {
                    case "g":
                        DorteTor.AdvUIControls.AdvUITextBox.pMetrologyWeightUoM = ScaleDefinition.WeightUoM.Gram;
                        break;
                    case "kg":
                        DorteTor.AdvUIControls.AdvUITextBox.pMetrologyWeightUoM = ScaleDefinition.WeightUoM.Kilogram;
                        break;
                    case "lb":
                        DorteTor.AdvUIControls.AdvUITextBox.pMetrologyWeightUoM = ScaleDefinition.WeightUoM.Pound;
                        break;
                    case "tn":
                        DorteTor.AdvUIControls.AdvUITextBox.pMetrologyWeightUoM = ScaleDefinition.WeightUoM.Ton;
                        break;
                    case "oz":
                        DorteTor.AdvUIControls.AdvUITextBox.pMetrologyWeightUoM = ScaleDefinition.WeightUoM.Ounce;
                        break;
                    case "t":
                        DorteTor.AdvUIControls.AdvUITextBox.pMetrologyWeightUoM = ScaleDefinition.WeightUoM.Tonne;
                        break;
                    default:
                        break;
                }
            }
            // The flag is set only after every step has succeeded. If an Add or a Scale call
            // throws, it stays false and the next call starts the whole load again.
            pLoaded = true;
        }
    }
}
