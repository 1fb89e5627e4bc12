/*
 * Runs the boot splash screen on its own foreground UI thread, started by the static constructor
 * when Start is first used. Other threads update the status text through ProcessName, which
 * marshals to the splash thread with Invoke. Setting EndStart to true raises a static event
 * handled by the single instance, which closes the form. A ManualResetEvent, set once the form's
 * handle exists, makes closing wait until the form can accept Invoke calls.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace ManagedFramework.Load
{
    public class Start
    {
        #region CONTRUCTOR

        private static readonly Start _instance;

        static Start() { _instance = new Start(); }
        private Start()
        {
            CloseForm += new EventHandler(Close);
            Thread thStartManager = new Thread(new ThreadStart(StartProgress));
            // A foreground thread keeps the process alive while the splash message loop runs.
            thStartManager.IsBackground = false;
            thStartManager.Name = "MFSplashScreen";
            thStartManager.Priority = ThreadPriority.AboveNormal;
            thStartManager.Start();
        }

        #endregion

        #region INNER FORM

        private delegate void RefreshProgress(string labelText);
        private StartForm _form;
        private readonly ManualResetEvent _formReady = new ManualResetEvent(false);
        
        private void StartProgress()
        {
            _form = new StartForm();
            // Invoke needs a created window handle, so Close waits on this signal before touching
            // the form.
            _form.HandleCreated += delegate { _formReady.Set(); };
            Application.Run(_form);
        }

        #endregion

        #region PROPERTIES

        internal static Start Instance
        {
            get { return _instance; }
        }
        /// <summary>
        /// Setting false does nothing; only true closes the splash.
        /// </summary>
        public static bool EndStart
        {
            set
            {
                if (value)
                    OnCloseForm();
            }
        }
        internal string ProcessName
        {
            set { SetProcessName(value); }
        }
        #endregion

        #region SET PROPERTIES METHODS

        private void SetProcessName(string value)
        {
            // Updates arriving before the splash thread has created the form are dropped, not
            // queued.
            if (_form == null)
                return;
            if (_form.InvokeRequired)
            {
                _form.Invoke(new RefreshProgress(Refresh), new object[] { value });
                return;
            }
            Refresh(value);
        }
        private void Refresh(string labelText)
        {
            _form.ProcessName = labelText;
        }

        #endregion

        #region CLOSE FORM

        private static event EventHandler CloseForm;
        private static void OnCloseForm()
        {
            if (CloseForm != null)
                CloseForm(null, null);
        }
        private void Close( object sender, EventArgs e)
        {
            // Blocks the calling thread until the splash form's handle has been created.
            _formReady.WaitOne();
            if (_form.InvokeRequired)
            {
                // Runs the CloseForm handlers again on the splash thread. There InvokeRequired is
                // false, so this same method closes and disposes the form.
                _form.Invoke(new EventHandler(CloseForm), new object[] { sender, e });
                return;
            }
            // Closing the form ends Application.Run, which lets the splash thread exit.
            _form.Close();
            _form.Dispose();
        }

        #endregion
    }
}
