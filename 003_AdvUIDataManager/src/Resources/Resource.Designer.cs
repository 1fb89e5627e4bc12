namespace AdvUIDataManager.Resources
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [DebuggerNonUserCode]
    internal class Resource
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resource()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("AdvUIDataManager.Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Arrow_Left
        {
            get
            {
                object obj = ResourceManager.GetObject("Arrow_Left", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap Arrow_Right
        {
            get
            {
                object obj = ResourceManager.GetObject("Arrow_Right", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap barcode_reader
        {
            get
            {
                object obj = ResourceManager.GetObject("barcode_reader", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static string BarcodeNotValid
        {
            get { return ResourceManager.GetString("BarcodeNotValid", resourceCulture); }
        }

        internal static string Cancel
        {
            get { return ResourceManager.GetString("Cancel", resourceCulture); }
        }

        internal static string ClickToOpen
        {
            get { return ResourceManager.GetString("ClickToOpen", resourceCulture); }
        }

        internal static string Delete
        {
            get { return ResourceManager.GetString("Delete", resourceCulture); }
        }

        internal static string DeleteAll
        {
            get { return ResourceManager.GetString("DeleteAll", resourceCulture); }
        }

        internal static string DeletedItems
        {
            get { return ResourceManager.GetString("DeletedItems", resourceCulture); }
        }

        internal static string DuplicateCode
        {
            get { return ResourceManager.GetString("DuplicateCode", resourceCulture); }
        }

        internal static string EmptyCode
        {
            get { return ResourceManager.GetString("EmptyCode", resourceCulture); }
        }

        internal static string EmptyTable
        {
            get { return ResourceManager.GetString("EmptyTable", resourceCulture); }
        }

        internal static string ExportComplete
        {
            get { return ResourceManager.GetString("ExportComplete", resourceCulture); }
        }

        internal static string From
        {
            get { return ResourceManager.GetString("From", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Link
        {
            get
            {
                object obj = ResourceManager.GetObject("Link", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static string ListItemDefaultText
        {
            get { return ResourceManager.GetString("ListItemDefaultText", resourceCulture); }
        }

        internal static string Loading
        {
            get { return ResourceManager.GetString("Loading", resourceCulture); }
        }

        internal static string Obligatory
        {
            get { return ResourceManager.GetString("Obligatory", resourceCulture); }
        }

        internal static string Print
        {
            get { return ResourceManager.GetString("Print", resourceCulture); }
        }

        internal static string PrintAll
        {
            get { return ResourceManager.GetString("PrintAll", resourceCulture); }
        }

        internal static string PrintCompleted
        {
            get { return ResourceManager.GetString("PrintCompleted", resourceCulture); }
        }

        internal static string PrintedItems
        {
            get { return ResourceManager.GetString("PrintedItems", resourceCulture); }
        }

        internal static string PrintFailed
        {
            get { return ResourceManager.GetString("PrintFailed", resourceCulture); }
        }

        internal static string SaveChanges
        {
            get { return ResourceManager.GetString("SaveChanges", resourceCulture); }
        }

        internal static string Search
        {
            get { return ResourceManager.GetString("Search", resourceCulture); }
        }

        internal static string SearchBy
        {
            get { return ResourceManager.GetString("SearchBy", resourceCulture); }
        }

        internal static string SearchValue
        {
            get { return ResourceManager.GetString("SearchValue", resourceCulture); }
        }

        internal static string SelectExportPath
        {
            get { return ResourceManager.GetString("SelectExportPath", resourceCulture); }
        }

        internal static string Sort
        {
            get { return ResourceManager.GetString("Sort", resourceCulture); }
        }

        internal static string SortAsc
        {
            get { return ResourceManager.GetString("SortAsc", resourceCulture); }
        }

        internal static string SortBy
        {
            get { return ResourceManager.GetString("SortBy", resourceCulture); }
        }

        internal static string SortDesc
        {
            get { return ResourceManager.GetString("SortDesc", resourceCulture); }
        }

        internal static string SortType
        {
            get { return ResourceManager.GetString("SortType", resourceCulture); }
        }

        internal static string To
        {
            get { return ResourceManager.GetString("To", resourceCulture); }
        }

        internal static string txt_Contains
        {
            get { return ResourceManager.GetString("txt_Contains", resourceCulture); }
        }

        internal static string txt_EndsWith
        {
            get { return ResourceManager.GetString("txt_EndsWith", resourceCulture); }
        }

        internal static string txt_Equals
        {
            get { return ResourceManager.GetString("txt_Equals", resourceCulture); }
        }

        internal static string txt_StartsWith
        {
            get { return ResourceManager.GetString("txt_StartsWith", resourceCulture); }
        }

        internal static string uiButtonClose
        {
            get { return ResourceManager.GetString("uiButtonClose", resourceCulture); }
        }

        internal static string uiButtonEmptyItem
        {
            get { return ResourceManager.GetString("uiButtonEmptyItem", resourceCulture); }
        }

        internal static string uiButtonSaveClose
        {
            get { return ResourceManager.GetString("uiButtonSaveClose", resourceCulture); }
        }

        internal static string uiButtonSaveNewItem
        {
            get { return ResourceManager.GetString("uiButtonSaveNewItem", resourceCulture); }
        }

        internal static string ValidationFailed
        {
            get { return ResourceManager.GetString("ValidationFailed", resourceCulture); }
        }
    }
}
