using System;

namespace PrintCENET
{
    //#################################################################################################
    //##							                     Enumerations		                                ##
	//#################################################################################################
    /// <summary>
    /// Possible fill styles.
    /// </summary>
    public enum FillStyle : int
    {
        /// <summary>
        /// Transparent leaves the background unpainted; Opaque fills it.
        /// </summary>
        Transparent = 0,
        Opaque = 1
    }
    /// <summary>
    /// Unit in which printing size will be measured
    /// </summary>
    public enum MeasureUnit : int
    {
        /// <summary>
        /// The numeric values are fixed, so existing members must keep their numbers and new
        /// members take new values.
        /// </summary>
        kPixels = 0,
        kInches = 1,
        kMillimeters = 2,
        kCentimeters = 3,
        kPoints = 4
    }
    /// <summary>
    /// Horizontal text alignment
    /// </summary>
    public enum TextHorAlign : int
    {
        /// <summary>
        /// The numeric values are fixed, so existing members must keep their numbers and new
        /// members take new values.
        /// </summary>
        hLeft = 0,
        hRight = 1,
        hCenter = 2
    }
    /// <summary>
    /// Vertical text alignment
    /// </summary>
    public enum TextVertAlign : int
    {
        /// <summary>
        /// The numeric values are fixed, so existing members must keep their numbers and new
        /// members take new values.
        /// </summary>
        vTop = 0,
        vBottom = 1,
        vCenter = 2
    }
    //#################################################################################################
    //##							                      Structures		                                ##
    //#################################################################################################
    /// <summary>
    /// Print job settings
    /// </summary>
    public struct PrintInfo
    {
        // printer
        public Int32 printer;
        // job port
        public Int32 port;
        // paper size
        public Int32 paper;
        // if paper is user defined then this field will indicates the width of paper
        public Int32 paper_width;
        // if paper is user defined then this field will indicates the height of paper
        public Int32 paper_height;
        // print color mode (color/mono)
        public Int32 color_mode;
        // orientation of printed page (portrait/landscape)
        public bool portrait;
        // draft mode printing
        public bool draft_mode;
        //  left margin in hundred of inches, used for drivers without controlable margin
        public Int32 left_margin;
        // top margin in hundred of inches, used for drivers without controlable margin
        public Int32 top_margin;
        // right margin in hundred of inches, used for drivers without controlable margin
        public Int32 right_margin;
        // bottom margin in hundred of inches, used for drivers without controlable margin
        public Int32 bottom_margin;
        // start printing on given page
        public Int32 start_page;
        //  stop printing on given page
        public Int32 end_page;

    }
}
