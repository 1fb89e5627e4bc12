/*
 * Pairs a CSV manager with its display text, plus Export and Import flags that decide which
 * operation lists it in CheckArchivesPanel.Load; both flags start false.
 */
using DBLib.CSV;

namespace CSV {
	public class ItemType {

		private ICSVManager pManager;
		private string pText;
		private bool pExport;
		private bool pImport;

		#region Property

		internal ICSVManager CSV_Manager {
			get { return pManager; }
		}

		internal string Text {
			get { return pText; }
		}

		internal bool Export {
			get { return pExport; }
			set { pExport = value; }
		}

		internal bool Import {
			get { return pImport; }
			set { pImport = value; }
		}

		#endregion Property

		public ItemType(ICSVManager manager, string text) {
			pManager = manager;
			pText = text;
		}
	}
}
