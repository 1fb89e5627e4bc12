using System;
using System.Drawing;

namespace SeltaTro.Controls
{
    /// <summary>
    /// Plain holder for one gallery entry. Image and ImageIndex are stored separately and nothing
    /// here picks one over the other or checks the index.
    /// </summary>
    public class GalleryItem
    {
        private string _Caption;
        private Image _Image;
        /// <summary>
        /// Starts at -1, which is not a valid list index, so an item whose index was never set does
        /// not point at the first image.
        /// </summary>
        private int _ImageIndex = -1;
        private bool _IsDown;
        private bool _IsSpacer;
        private object _Value;

        /// <summary>
        /// Tooltip text for the gallery item
        /// </summary>
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        /// <summary>
        /// Image to display associated with the item
        /// </summary>
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        /// <summary>
        /// Index of image to display associated with the item
        /// </summary>
        public int ImageIndex
        {
            get { return _ImageIndex; }
            set { _ImageIndex = value; }
        }

        /// <summary>
        /// Is this gallery item currently down
        /// </summary>
        public bool IsDown
        {
            get { return _IsDown; }
            set { _IsDown = value; }
        }

        /// <summary>
        /// Is this gallery item a spacer
        /// </summary>
        public bool IsSpacer
        {
            get { return _IsSpacer; }
            set { _IsSpacer = value; }
        }

        /// <summary>
        /// Object value associated with gallery item
        /// </summary>
        public object Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }

}
