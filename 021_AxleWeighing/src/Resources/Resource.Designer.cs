namespace AxleWeighing.Resources
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AxleWeighing.Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        internal static string Backward
        {
            get
            {
                return ResourceManager.GetString("Backward", resourceCulture);
            }
        }

        internal static string err_LowQuality
        {
            get
            {
                return ResourceManager.GetString("err_LowQuality", resourceCulture);
            }
        }

        internal static string err_Overload
        {
            get
            {
                return ResourceManager.GetString("err_Overload", resourceCulture);
            }
        }

        internal static string err_Overspeed
        {
            get
            {
                return ResourceManager.GetString("err_Overspeed", resourceCulture);
            }
        }

        internal static string Forward
        {
            get
            {
                return ResourceManager.GetString("Forward", resourceCulture);
            }
        }

        internal static string txt_Axle
        {
            get
            {
                return ResourceManager.GetString("txt_Axle", resourceCulture);
            }
        }

        internal static string txt_Axles
        {
            get
            {
                return ResourceManager.GetString("txt_Axles", resourceCulture);
            }
        }

        internal static string txt_AxlesArchive
        {
            get
            {
                return ResourceManager.GetString("txt_AxlesArchive", resourceCulture);
            }
        }

        internal static string txt_AxleWeighing
        {
            get
            {
                return ResourceManager.GetString("txt_AxleWeighing", resourceCulture);
            }
        }

        internal static string txt_AxleWeight
        {
            get
            {
                return ResourceManager.GetString("txt_AxleWeight", resourceCulture);
            }
        }

        internal static string txt_CondAxle
        {
            get
            {
                return ResourceManager.GetString("txt_CondAxle", resourceCulture);
            }
        }

        internal static string txt_Direction
        {
            get
            {
                return ResourceManager.GetString("txt_Direction", resourceCulture);
            }
        }

        internal static string txt_Id
        {
            get
            {
                return ResourceManager.GetString("txt_Id", resourceCulture);
            }
        }

        internal static string txt_NotValidForLegalUsage
        {
            get
            {
                return ResourceManager.GetString("txt_NotValidForLegalUsage", resourceCulture);
            }
        }

        internal static string txt_Overload
        {
            get
            {
                return ResourceManager.GetString("txt_Overload", resourceCulture);
            }
        }

        internal static string txt_OverloadAxle
        {
            get
            {
                return ResourceManager.GetString("txt_OverloadAxle", resourceCulture);
            }
        }

        internal static string txt_OverspeedAxle
        {
            get
            {
                return ResourceManager.GetString("txt_OverspeedAxle", resourceCulture);
            }
        }

        internal static string txt_SpeedAxle
        {
            get
            {
                return ResourceManager.GetString("txt_SpeedAxle", resourceCulture);
            }
        }

        internal static string txt_TotWeight
        {
            get
            {
                return ResourceManager.GetString("txt_TotWeight", resourceCulture);
            }
        }
    }
}
