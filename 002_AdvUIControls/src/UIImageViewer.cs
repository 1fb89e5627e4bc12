using System;
using System.Drawing;
using Renvaren.UIElements;
using System.IO;

namespace AdvUIControls
{
    /// <summary>
    /// Represents UIImageViever control used to open multiple multiple images.
    /// </summary>
    public class UIImageViewer : UIWrapPanel
    {
        /// <summary>
        /// Occures on click image.
        /// </summary>
        public event EventHandler ImageClick;

        /// <summary>
        /// Inits this control.
        /// </summary>
        /// <param name="path">Path to images to open.</param>
        /// <param name="_BackgroundImage">Image that appears when loading images.</param>
        public void Init(string path, Image _BackgroundImage)
        {

            // Throws if path is missing or unreadable; files of any type are listed, not only
            // images.
            string[] arrayImages = Directory.GetFiles(path);

            // Walks the list backwards so the last file returned is added first.
            for (int i = arrayImages.Length - 1; i >= 0; i--)
            {

                UIImage imagen = new UIImage();

                imagen.ImageSizeMode = ImageSizeMode.Stretch;
                imagen.BackgroundImage = _BackgroundImage;

                // Each thumbnail forwards its click through ImageClick with the thumbnail as
                // sender.
                imagen.Click += new UIMouseEventHandler(image_Click);

                imagen.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0f, 0f, 0f, 0f, 80, 80);
                imagen.IsHitTestVisible = true;
                // The full file path is stored in Text; click handlers receive the UIImage as
                // sender and can read it from there.
                imagen.Text = arrayImages[i];
                imagen.BackgroundImageProperties = new ImageBrushProperties(Color.White);
                imagen.BackgroundImageLayout = ImageLayout.Stretch;
                this.Children.Add(imagen);
            }

        }

        private void image_Click(object sender, UIMouseEventArgs e)
        {
            if (this.ImageClick != null)
                this.ImageClick.Invoke(sender, e);         
        }

    }
}
