namespace DAC.Localization
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [DebuggerNonUserCode]
    internal class Resource
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resource()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string btnCancel
        {
            get
            {
                return ResourceManager.GetString("btnCancel", resourceCulture);
            }
        }

        internal static string btnSave
        {
            get
            {
                return ResourceManager.GetString("btnSave", resourceCulture);
            }
        }

        internal static string Current
        {
            get
            {
                return ResourceManager.GetString("Current", resourceCulture);
            }
        }

        internal static string Gross
        {
            get
            {
                return ResourceManager.GetString("Gross", resourceCulture);
            }
        }

        internal static string lblEnabled
        {
            get
            {
                return ResourceManager.GetString("lblEnabled", resourceCulture);
            }
        }

        internal static string lblOutputType
        {
            get
            {
                return ResourceManager.GetString("lblOutputType", resourceCulture);
            }
        }

        internal static string lblScale
        {
            get
            {
                return ResourceManager.GetString("lblScale", resourceCulture);
            }
        }

        internal static string lblTitleDAC
        {
            get
            {
                return ResourceManager.GetString("lblTitleDAC", resourceCulture);
            }
        }

        internal static string lblTitleDACList
        {
            get
            {
                return ResourceManager.GetString("lblTitleDACList", resourceCulture);
            }
        }

        internal static string lblWeightType
        {
            get
            {
                return ResourceManager.GetString("lblWeightType", resourceCulture);
            }
        }

        internal static string Net
        {
            get
            {
                return ResourceManager.GetString("Net", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("DAC.Localization.Resource", typeof(Resource).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static string SelectedScale
        {
            get
            {
                return ResourceManager.GetString("SelectedScale", resourceCulture);
            }
        }

        internal static string Slot
        {
            get
            {
                return ResourceManager.GetString("Slot", resourceCulture);
            }
        }

        internal static string Voltage
        {
            get
            {
                return ResourceManager.GetString("Voltage", resourceCulture);
            }
        }
    }
}
