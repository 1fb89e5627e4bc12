/*
 * Holds the state of one entry in a button bar as plain properties, each reading and writing its
 * own private field with no validation or change notification. Only the constructor adds logic,
 * making a new entry visible.
 */
using System;
using System.Drawing;

namespace SeltaTro.Controls
{
    public class ButtonBarItem
    {
        private string txt;
        private Image img;
        private int imgIndx;
        private string imgName;
        private bool isDown;
        private string tag;
        private object val;
        private bool visible;

        /// <summary>
        /// Visible starts true, so a new item shows unless hidden; the other fields keep their
        /// defaults: null for Caption, Image, ImageName, Tag and Value, 0 for ImageIndex and false
        /// for IsDown.
        /// </summary>
        public ButtonBarItem()
        {
            this.Visible = true;
        }

        /// <summary>
        /// Get/Set Caption
        /// </summary>
        public string Caption
        {
            get { return txt; }
            set { txt = value; }
        }

        /// <summary>
        /// Get/Set Image
        /// </summary>
        public Image Image
        {
            get { return img; }
            set { img = value; }
        }

        /// <summary>
        /// Get/Set Image Index
        /// </summary>
        public int ImageIndex
        {
            get { return imgIndx; }
            // Any int is stored as given, negative included; nothing here checks it against a
            // range.
            set { imgIndx = value; }
        }

        /// <summary>
        /// Get/Set Image Name
        /// </summary>
        public string ImageName
        {
            get { return imgName; }
            set { imgName = value; }
        }

        /// <summary>
        /// Get/Set Down
        /// </summary>
        public bool IsDown
        {
            get { return isDown; }
            set { isDown = value; }
        }

        /// <summary>
        /// Get/Set Tag
        /// </summary>
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Get/Set Value
        /// </summary>
        public object Value
        {
            // Typed object, so any payload fits; readers must cast it back to its real type.
            get { return val; }
            set { val = value; }
        }

        /// <summary>
        /// Get/Set Visible
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
    }
}
