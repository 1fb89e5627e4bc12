/*
 * Holds the plain settable state of one item on a button bar: caption, image or image reference,
 * pressed state, tag, value and visibility. No drawing or behaviour lives here.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SeltaTro.Controls
{
    public class ButtonBarItem
    {
        string _caption;
        Image _image;
        int _imageIndex;
        string _imageName;
        bool _isDown;
        string _tag;
        object _value;
        bool _visible;

        /// <summary>
        /// Visible starts true so a new item shows by default; every other field keeps its language
        /// default (null, 0 or false).
        /// </summary>
        public ButtonBarItem()
        {
            Visible = true;
        }

        public string Caption { get => _caption; set => _caption = value; }
        public Image Image { get => _image; set => _image = value; }
        public int ImageIndex { get => _imageIndex; set => _imageIndex = value; }
        public string ImageName { get => _imageName; set => _imageName = value; }
        public bool IsDown { get => _isDown; set => _isDown = value; }
        public string Tag { get => _tag; set => _tag = value; }
        public object Value { get => _value; set => _value = value; }
        public bool Visible { get => _visible; set => _visible = value; }
    }
}
