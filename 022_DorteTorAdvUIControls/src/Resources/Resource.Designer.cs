#if DORTETOR
namespace DorteTor.AdvUIControls.Resources {
#else
namespace AdvUIControls.Localization {
#endif
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "14.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DorteTor.AdvUIControls.Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Abort {
            get {
                return ResourceManager.GetString("Abort", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string ChangeDateTime {
            get {
                return ResourceManager.GetString("ChangeDateTime", resourceCulture);
            }
        }
        
        internal static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        internal static string DateOverPasswordProtected {
            get {
                return ResourceManager.GetString("DateOverPasswordProtected", resourceCulture);
            }
        }
        
        internal static string EditDate {
            get {
                return ResourceManager.GetString("EditDate", resourceCulture);
            }
        }
        
        internal static string EditDateTime {
            get {
                return ResourceManager.GetString("EditDateTime", resourceCulture);
            }
        }
        
        internal static string EditTime {
            get {
                return ResourceManager.GetString("EditTime", resourceCulture);
            }
        }
        
        internal static string EnableCustomNTP {
            get {
                return ResourceManager.GetString("EnableCustomNTP", resourceCulture);
            }
        }
        
        internal static string EnableSyncAtStartup {
            get {
                return ResourceManager.GetString("EnableSyncAtStartup", resourceCulture);
            }
        }
        
        internal static string NTPConfiguration {
            get {
                return ResourceManager.GetString("NTPConfiguration", resourceCulture);
            }
        }
        
        internal static string SyncDateTimeFailed {
            get {
                return ResourceManager.GetString("SyncDateTimeFailed", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Home36 {
            get {
                object obj = ResourceManager.GetObject("Home36", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Ignore {
            get {
                return ResourceManager.GetString("Ignore", resourceCulture);
            }
        }
        
        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }
        
        internal static byte[] Predefinito {
            get {
                object obj = ResourceManager.GetObject("Predefinito", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string Question {
            get {
                return ResourceManager.GetString("Question", resourceCulture);
            }
        }
        
        internal static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        internal static string SyncDateTime {
            get {
                return ResourceManager.GetString("SyncDateTime", resourceCulture);
            }
        }
        
        internal static string uiButtonBack {
            get {
                return ResourceManager.GetString("uiButtonBack", resourceCulture);
            }
        }
        
        internal static string uiButtonDelete {
            get {
                return ResourceManager.GetString("uiButtonDelete", resourceCulture);
            }
        }
        
        internal static string uiButtonPrint {
            get {
                return ResourceManager.GetString("uiButtonPrint", resourceCulture);
            }
        }
        
        internal static string uiButtonRefresh {
            get {
                return ResourceManager.GetString("uiButtonRefresh", resourceCulture);
            }
        }
        
        internal static string uiButtonSaveExit {
            get {
                return ResourceManager.GetString("uiButtonSaveExit", resourceCulture);
            }
        }
        
        internal static string uiButtonSearch {
            get {
                return ResourceManager.GetString("uiButtonSearch", resourceCulture);
            }
        }
        
        internal static string uiButtonSort {
            get {
                return ResourceManager.GetString("uiButtonSort", resourceCulture);
            }
        }
        
        internal static string uiCheckAutoDST {
            get {
                return ResourceManager.GetString("uiCheckAutoDST", resourceCulture);
            }
        }
        
        internal static string uiLabelCaption {
            get {
                return ResourceManager.GetString("uiLabelCaption", resourceCulture);
            }
        }
        
        internal static string WaitPlease {
            get {
                return ResourceManager.GetString("WaitPlease", resourceCulture);
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        internal static string YearDecrement {
            get {
                return ResourceManager.GetString("YearDecrement", resourceCulture);
            }
        }
        
        internal static string YearIncrement {
            get {
                return ResourceManager.GetString("YearIncrement", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
