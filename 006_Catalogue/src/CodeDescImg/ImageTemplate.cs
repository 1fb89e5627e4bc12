/*
 * A grid tile showing a record's image above its code. setData writes Code into the label and the
 * Image file name into uiImage.Text. A change to that text raises TextChanged, which resolves the
 * name through Localizator.GetCustomImagePath and loads it with SetAlphaImage. The image is
 * therefore loaded through the event and not directly in setData.
 */
using System;
using AdvUIControls;
using AdvUIControls.Media;
using Renvaren.UIElements;
using ManagedFramework.Utility;

namespace Catalogue.CodeDescImg
{
    public partial class ImageTemplate : UIUserPanel
    {
        public ImageTemplate()
        {
            InitializeComponent();

        }

        private void uiImage_TextChanged(object sender, EventArgs e)
        {
            // Loads the picture whenever the image text changes, resolving the stored file name to
            // a custom image path first.
            this.uiImage.SetAlphaImage(Localizator.GetCustomImagePath(this.uiImage.Text));
        }

        /// <summary>
        /// On Mouse Down
        /// </summary>
        /// <param name="e"></param> 
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }
    
        public override object DataContext
        {
            get { return base.DataContext; }
            set
            {
                base.DataContext = value;
                // The value must be a CodeDescImg; any other type throws at the cast.
                setData(this, (CodeDescImg)value);
            }
        }

        private delegate void setDataDelegate(object sender, CodeDescImg item);
        private void setData(object sender, CodeDescImg item)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }
            this.uiLabelCode.Text = item.Code;
            // Assigning the file name to the image's Text triggers uiImage_TextChanged, which
            // loads the picture.
            this.uiImage.Text = item.Image;
        }

    }
}
