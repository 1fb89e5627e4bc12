/*
 * Reads tag text from a serial device one character at a time and raises OnTagRead when a
 * completed line differs from the stored Tag. Open sends "[STID]" right after the base port opens.
 * DoCharacterReceived collects characters between a line feed and a carriage return.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace SeltaTro.Serial
{
    public class UHFTagReader : UniPort
    {
        #region Member Variables

        /// <summary>
        /// Text of the line currently being received; it is cleared on each line feed and after
        /// each carriage return.
        /// </summary>
        private string Data;
        private System.ComponentModel.IContainer components = null;

        public delegate void TagRead(object sender, String Tag);
        public event TagRead OnTagRead;
        #endregion


        #region Dispose Pattern
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public string Tag { get; set; }

        #region Constructor
        public UHFTagReader()
        {
            InitializeComponent();
        }

        public UHFTagReader(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        #endregion


        /// <summary>
        /// Open the COM port for comunication.
        /// </summary>
        public override void Open()
        {
            base.Open();
            // Only the Send is guarded: a send failure is traced and swallowed, but an exception
            // from base.Open still reaches the caller.
            try
            {
                this.Send("[STID]");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        protected override void DoCharacterReceived(char c)
        {
            try
            {
                if (c == '\n')
                    this.Data = String.Empty;
                else if (c == '\r')
                {
                    // A line reading OK, ignoring case and surrounding spaces, is dropped without
                    // touching Tag.
                    if (this.Data.Trim().ToUpper() == "OK")
                    {
                        Data = String.Empty;
                        return;
                    }
                    // Example: receiving "E2001234" twice raises OnTagRead once, because the
                    // second line equals the stored Tag.
                    if (this.Data != Tag)
                    {
                        Tag = this.Data.Trim();
                        if (OnTagRead != null)
                            OnTagRead(this, Tag);
                    }
                    this.Data = String.Empty;
                }
                else
                    this.Data += c;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }
    }
}
