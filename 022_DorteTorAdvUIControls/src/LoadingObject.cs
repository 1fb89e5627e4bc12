#if DORTETOR
using DorteTor.AdvUIControls.Base;
#else
using AdvUIControls.Base;
#endif
using System;
using System.Windows.Forms;
#if DORTETOR
using DorteTor.AdvUIControls.Media;
#else
using AdvUIControls.Media;
#endif
using System.Threading;
#if DORTETOR
using DorteTor.AdvUIControls.Resources;
#else
using AdvUIControls.Localization;
#endif

#if DORTETOR
namespace DorteTor.AdvUIControls
#else
namespace AdvUIControls
#endif
{
	/// <summary>
	/// Shows a wait overlay on its own UI thread so it keeps repainting while the calling thread is
	/// busy; disposing closes it.
	/// </summary>
	public class LoadingObject : IDisposable
	{
		#region Fields
		private BaseForm _loadingForm;
		private Thread _loadingThread;
		private string _loadingText;
		private ManualResetEvent _eventStart;
		#endregion

		#region Constructor
		/// <summary>
		/// New LoadingObject with default string
		/// </summary>
		public LoadingObject()
		{
			ShowLoading();
		}

		/// <summary>
		/// New LoadingObject with custom string
		/// </summary>
		/// <param name="LoadingText">String of loading</param>
		public LoadingObject(string LoadingText)
		{
			ShowLoading(LoadingText);
		}
		#endregion

		#region Methods
		public void Dispose()
		{
			CloseLoading();
		}

		/// <summary>
		/// Static: only one overlay can run across all instances; a second ShowLoading while one
		/// runs does nothing.
		/// </summary>
		public static bool Running { get; private set; }

		/// <summary>
		/// Show loading with default string
		/// </summary>
		public void ShowLoading()
		{
			ShowLoading(null);
		}

		/// <summary>
		/// Show loading with custom string
		/// </summary>
		/// <param name="LoadingText">String of loading</param>
		public void ShowLoading(string LoadingText)
		{
			if (Running)
				return;

			_eventStart = new ManualResetEvent(false);

			if (string.IsNullOrEmpty(LoadingText))
				_loadingText = Resource.WaitPlease;
			else
				_loadingText = LoadingText;

			// create all the UI in a new thread to be active all the messages
			_loadingThread = new Thread(_createLoadingForm);
			_loadingThread.Name = "LoadingThread";
			_loadingThread.Priority = ThreadPriority.AboveNormal;
			_loadingThread.Start();

			// Blocks the caller until the loading thread has built the form and set Running.
			_eventStart.WaitOne();
		}

		/// <summary>
		/// Call form creation in new thread
		/// </summary>
		private void _createLoadingForm()
		{
			_loadingForm = new BaseForm();
			_loadingForm.SetMainPanel(new UILoading(_loadingText));

			Running = true;
			// The handle is made here, before the caller goes on, so that a CloseLoading from the
			// caller's thread always invokes onto this thread (without a handle it would dispose
			// the form before Application.Run shows it).
			_ = _loadingForm.Handle;
			_eventStart.Set();

			// Runs a message loop on this thread; it ends when the form is closed.
			Application.Run(_loadingForm);	// to be respond to the UI messages
		}

		/// <summary>
		/// Close loading
		/// </summary>
		public void CloseLoading()
		{
			if (_loadingForm == null)
				return;

			if (_loadingForm.InvokeRequired)
			{
				// Closing must happen on the loading thread that owns the form.
				_loadingForm.Invoke(new Action(CloseLoading));
				return;
			}

			if (_loadingForm != null)
			{
				_loadingForm.Close();
				_loadingForm.Dispose();
				_loadingForm = null;
			}
			Running = false;
			// Releases any thread still waiting on the start event.
			_eventStart.Set();
			Application.DoEvents();
			// Mono's DoEvents takes the quit that closing the form posted: end this thread's loop.
			Application.ExitThread();
		}
		#endregion
	}
}
