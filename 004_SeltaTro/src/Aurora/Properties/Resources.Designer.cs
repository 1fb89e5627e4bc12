namespace Aurora.Properties {
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Aurora.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap ZENDALIA_Config_Up {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ZENDALIA_Config_Up", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Zero {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Zero", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap abacus {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("abacus", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap add {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap aim {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("aim", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap antenna2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("antenna2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap arrow_down {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_down", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap arrow_up {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_up", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap balance {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("balance", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap bell {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("bell", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap book {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("book", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap cancel {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cancel", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap checkmark {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("checkmark", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap close {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap credit_card {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("credit_card", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap database {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("database", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap document {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("document", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap edit {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("edit", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap export_database {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("export_database", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap eye_open {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("eye_open", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap folder {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap gear {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("gear", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap help {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("help", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap history {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("history", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap home {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("home", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap info {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("info", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap mail {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap print {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("print", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap reload {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("reload", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap satellite {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("satellite", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap traffic_light {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("traffic_light", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap usb {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("usb", resourceCulture))); }
        }
    }
}
