// Replacement for the missing part of the Renvaren UI toolkit: namespaces the code names in `using` directives but
// takes no type from (each needs one type to exist in the assembly). Renvaren.Graphics and Renvaren.Graphics.Drawing
// are left out on purpose: a namespace Renvaren.Graphics would hide System.Drawing.Graphics in all Renvaren code.
namespace Renvaren.Arguments { internal static class NamespaceMarker { } }
namespace Renvaren.Controls.AdvancedComboBox { internal static class NamespaceMarker { } }
namespace Renvaren.Controls.AdvancedPanels { internal static class NamespaceMarker { } }
namespace Renvaren.Controls.BarCode { internal static class NamespaceMarker { } }
namespace Renvaren.Controls.BorderControls { internal static class NamespaceMarker { } }
namespace Renvaren.Controls.DataGrid { internal static class NamespaceMarker { } }
namespace Renvaren.Controls.DateTimeControls { internal static class NamespaceMarker { } }
namespace Renvaren.Controls.Framework { internal static class NamespaceMarker { } }
namespace Renvaren.Controls.HtmlView { internal static class NamespaceMarker { } }
namespace Renvaren.Controls.PictureBoxControl { internal static class NamespaceMarker { } }
namespace Renvaren.Controls.SmoothListbox { internal static class NamespaceMarker { } }
namespace Renvaren.Data.DataAdapter { internal static class NamespaceMarker { } }
namespace Renvaren.Data.DataBinder { internal static class NamespaceMarker { } }
namespace Renvaren.Data.SmartClient { internal static class NamespaceMarker { } }
namespace Renvaren.Data.SQLite { internal static class NamespaceMarker { } }
namespace Renvaren.Decoders.Reader { internal static class NamespaceMarker { } }
namespace Renvaren.Design { internal static class NamespaceMarker { } }
namespace Renvaren.Forms { internal static class NamespaceMarker { } }
namespace Renvaren.Licensing { internal static class NamespaceMarker { } }
namespace Renvaren.ObjectModel { internal static class NamespaceMarker { } }
namespace Renvaren.OutlookControls { internal static class NamespaceMarker { } }
namespace Renvaren.Settings { internal static class NamespaceMarker { } }
namespace Renvaren.SmartGrid { internal static class NamespaceMarker { } }
namespace Renvaren.TableEditors { internal static class NamespaceMarker { } }
namespace Renvaren.Threading { internal static class NamespaceMarker { } }
namespace Renvaren.Touch { internal static class NamespaceMarker { } }
namespace Renvaren.Touch.Keyboard { internal static class NamespaceMarker { } }
namespace Renvaren.UIData { internal static class NamespaceMarker { } }
namespace Renvaren.UIResources { internal static class NamespaceMarker { } }
namespace Renvaren.XmlSerializer { internal static class NamespaceMarker { } }
namespace RenvarenExt { internal static class NamespaceMarker { } }
