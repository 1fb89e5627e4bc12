using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

namespace SeltaTro.Utility {
	public class BackgroundWorker:Component {
		private Thread thread = null;
		private bool _IsBusy = false;
		private bool _CancellationPending = false;
		private System.Windows.Forms.Control invokeThrough;
		public BackgroundWorker() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		public BackgroundWorker(IContainer container) {
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		#region Properties
		public System.Windows.Forms.Control InvokeThrough {
			get {
				return invokeThrough;
			}
			set {
				invokeThrough = value;
			}
		}
		public bool IsBusy {
			get {
				return _IsBusy;
			}
		}
		public bool CancellationPending {
			get {
				return _CancellationPending;
			}
		}
		#endregion

		#region Events
		public event ThreadEventHandler DoWork = null;
		public event ProgressEventHandler ProgressChanged = null;
		public event ThreadEventHandler WorkComplete = null;
		#endregion

		#region Private Methods
		private void DoWorkComplete() {
			// Called from the worker thread, this re-enters itself on the InvokeThrough control's
			// thread through a blocking Invoke. With no control set, handlers run on the worker
			// thread. A control whose window is gone (a screen closed while its worker finishes)
			// has nothing to marshal to: the .NET Framework then says no invoke is required, Mono
			// says one is and throws, so the handle is checked too.
			if (InvokeThrough!=null && InvokeThrough.InvokeRequired && InvokeThrough.IsHandleCreated)
				InvokeThrough.Invoke(new ThreadEventHandler(DoWorkComplete));
			else
				if (WorkComplete!=null)
				WorkComplete();
		}
		private void DoReportProgress(int progressPercentage, object userState) {
			// The arguments are packed in delegate order so the marshalled call re-enters with the
			// same values on the control's thread.
			if (InvokeThrough!=null && InvokeThrough.InvokeRequired && InvokeThrough.IsHandleCreated)
				InvokeThrough.Invoke(new ProgressEventHandler(DoReportProgress), new object[]{progressPercentage, userState});
			else
				if (ProgressChanged!=null)
				ProgressChanged(progressPercentage, userState);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// This only sets a flag. DoWork handlers must poll CancellationPending to stop early.
		/// </summary>
		public void CancelAsync() {
			_CancellationPending = true;
		}
		public void Abort() {
			CancelAsync();
			_IsBusy = false;
			if (thread!=null)
				thread.Abort();
		}
		/// <summary>
		/// WorkComplete is raised only when DoWork returns normally. The flags are reset either
		/// way.
		/// </summary>
		private void WorkerThread() {
			try {
				_IsBusy = true;

				if (DoWork!=null)
					DoWork();

				// Completion is raised before the finally block, so WorkComplete handlers still
				// see IsBusy as true.
				DoWorkComplete();
			} finally {
				// Both flags are cleared even if DoWork throws, so RunWorkerAsync can start a new
				// run afterwards.
				_CancellationPending = false;
				_IsBusy = false;
			}
		}
		public void ReportProgress(int progressPercentage, object userState) {
			DoReportProgress(progressPercentage, userState);
		}

		public void ReportProgress(int progressPercentage) {
			DoReportProgress(progressPercentage, null);
		}
		public void RunWorkerAsync() {
			// A call made while a run is in progress is ignored, not queued.
			if (!IsBusy) {
				_CancellationPending = false;
				_IsBusy = true;
				thread = new Thread(new ThreadStart(WorkerThread));
				thread.Start();
			}
		}
		#endregion

		#region Delegates
		public delegate void ProgressEventHandler(int progressPercentage, object userState);

		public delegate void ThreadEventHandler();
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
