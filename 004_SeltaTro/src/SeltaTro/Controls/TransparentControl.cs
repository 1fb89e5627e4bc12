/*
 * A Windows Forms control base that imitates transparency. When BackColor is Transparent it paints
 * the parent's background colour behind itself. DrawBackground can instead copy the part of the
 * parent's rendered background that lies under the control. Derived controls can also read PNG
 * bytes embedded in the parent form's assembly.
 */
namespace SeltaTro.Controls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.IO;

    public class TransparentControl : Control
    {
        /// <summary>
        /// Starts as Transparent, so a new control takes on its parent's colour until a colour is
        /// set.
        /// </summary>
        private Color _BackColor = Color.Transparent;
        private System.ComponentModel.IContainer components = null;
        public TransparentControl()
        {
            this.InitializeComponent();
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                // If Parent is null, the access throws and the catch falls back to the base
                // background painting.
                if (BackColor == Color.Transparent)
                    e.Graphics.Clear(this.Parent.BackColor);
                else
                    e.Graphics.Clear(BackColor);
            }
            catch
            {
                base.OnPaintBackground(e);
            }
        }
        /// <summary>
        /// Returns the resource's raw bytes, not a decoded image; throws when the name is null or
        /// empty or no resource matches.
        /// </summary>
        protected byte[] LoadPngFromResource(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw (new Exception("Missing image name"));
            Form parentForm = this.FindForm();
            Assembly ourAssembly = parentForm.GetType().Assembly;
            // ChangeExtension with an empty extension keeps the dot, so module "App.exe" and name
            // "logo.png" give "App.Images.logo.png".
            string resourceName = string.Format("{0}Images.{1}", System.IO.Path.ChangeExtension(ourAssembly.ManifestModule.Name, ""), name);
            Stream ms = ourAssembly.GetManifestResourceStream(resourceName);
            try
            {
                if (ms == null)
                    throw (new Exception(string.Format("Image '{0}' not found", name)));
                using (MemoryStream copy = new MemoryStream())
                {
                    ms.CopyTo(copy);
                    return copy.ToArray();
                }
            }
            finally
            {
                if (ms != null)
                    ms.Dispose();
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        /// <summary>
        /// Returns a parent-sized bitmap that the caller must dispose, or null without a parent.
        /// Forms get only their BackColor; other parents have their non-public OnPaintBackground
        /// invoked by reflection.
        /// </summary>
        protected virtual Bitmap GetBackground()
        {
            if (this.Parent == null)
                return null;
            System.Type t = this.Parent.GetType();
            Bitmap bitmap = new Bitmap(this.Parent.Width, this.Parent.Height);
            if (typeof(Form).IsAssignableFrom(t))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(this.Parent.BackColor);
                }
            }
            else
            {
                MethodInfo getOnPaintBackgroundMethod = t.GetMethod("OnPaintBackground", BindingFlags.NonPublic | BindingFlags.Instance);
                // If no such method is found, the bitmap stays blank.
                if (getOnPaintBackgroundMethod != null)
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        PaintEventArgs pArgs = new PaintEventArgs(graphics, new Rectangle(1, 1, this.Parent.Width, this.Parent.Height));
                        getOnPaintBackgroundMethod.Invoke(this.Parent, new object[] { pArgs });
                    }
                }
            }
            return bitmap;
        }
        protected virtual void DrawBackground(Graphics g)
        {
            if (BackColor == Color.Transparent)
            {
                using (Bitmap background = GetBackground())
                {
                    if (background != null)
                    {
                        // The source rectangle is the control's bounds in parent coordinates. A
                        // 50x30 control at (10,20) copies parent pixels x 10–60, y 20–50 into its
                        // client area.
                        g.DrawImage(background,
                            this.ClientRectangle,
                            new Rectangle(this.Left, this.Top, this.Width, this.Height),
                            GraphicsUnit.Pixel
                            );
                    }
                }
            }
            else
            {
                g.Clear(BackColor);
            }
        }
        public Color BackColor
        {
            get
            {
                return _BackColor;

            }
            // Setting the colour redraws at once through Refresh.
            set
            {
                _BackColor = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
} 
