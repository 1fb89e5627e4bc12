/*
 * Drives a serial ticket printer. A named driver is picked with SelectPrinter, ticket formats are
 * turned line by line into device text through ProcessLine and ProcessCommand, and Print sends
 * that text once per copy between the driver's BeginPrint and EndPrint. The same format can
 * instead be drawn to a bitmap through a PreviewDriver, where braced commands become drawn text.
 * Incoming serial characters are passed on to the driver, and a shared status dialog is shown or
 * hidden on its own UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SeltaTro.Garvevo;

namespace SeltaTro.Serial
{
	public class Printer : BaseTransmit
	{
		private PrinterDriver _Driver = null;
		private delegate void ShowStatusDelegate( string Status );
		private delegate void HideStatusDelegate();
		/// <summary>
		/// Because the field is static, every Printer instance shares this one status dialog.
		/// </summary>
		private static PrinterStatus status_dialog = new PrinterStatus();
		private IContainer components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public Printer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="container">IContainer</param>
		public Printer( IContainer container )
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			container.Add( this );
			InitializeComponent();
		}

		#region Protected Methods

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#endregion

		private void InitializeComponent()
		{
			components = new Container();
		}

		#region Public Accessors

		/// <summary>
		/// Get the PrinterDriver.
		/// </summary>
		public PrinterDriver Driver
		{
			get { return _Driver; }
		}

		private bool rw = false;

		/// <summary>
		/// Get/set whether we are currently printing.
		/// </summary>
		public bool IsPrinting
		{
			get { return rw; }
			protected set { rw = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The current driver is kept when its class name already equals DriverName; otherwise it
		/// is disposed before the new one is built. Names match case-sensitively, so "Generic"
		/// builds a Generic driver and "generic" throws.
		/// </summary>
		public void SelectPrinter( string DriverName )
		{
			if ( _Driver != null && _Driver.GetType().Name == DriverName )
				return;
			if ( _Driver != null ) _Driver.Dispose();
			switch ( DriverName )
			{
				case "D347":
					_Driver = new D347( this );
					break;
				case "EpsonTM295":
					_Driver = new EpsonTM295( this );
					break;
				case "Generic":
					_Driver = new Generic( this );
					break;
				case "StarTUP542":
					_Driver = new StarTUP542( this );
					break;
				case "VKP80II":
					_Driver = new VKP80II( this );
					break;
				default:
					throw new Exception( "Unsupported printer driver" );
			}
		}

		/// <summary>
		/// Returns the same names SelectPrinter accepts, as a new array on each call.
		/// </summary>
		public static string[] GetDriverNames()
		{
			return new List<string>( new string[] { "D347", "EpsonTM295", "Generic", "StarTUP542", "VKP80II" } ).ToArray();
		}

		private void ShowStatus( string Status )
		{
			if ( status_dialog == null )
				return;

			// Invoke moves the call onto the dialog's UI thread, where ShowStatus runs again and
			// takes the else branch.
			if ( status_dialog.InvokeRequired )
			{
				status_dialog.Invoke( new ShowStatusDelegate( ShowStatus ), new object[] { Status } );
			}
			else
			{
				status_dialog.Caption = Status;
				if ( !status_dialog.Visible )
					status_dialog.Show();
			}
		}

		private void HideStatus()
		{
			if ( status_dialog == null )
				return;

			if ( status_dialog.InvokeRequired )
			{
				status_dialog.Invoke( new HideStatusDelegate( HideStatus ) );
			}
			else
			{
				if ( status_dialog != null )
				{
					status_dialog.Hide();
				}
			}
		}

		public static void ClosePreview()
		{
			PreviewDialog.ClosePreview();
		}

		/// <summary>
		/// Show a preview of the current Format string.
		/// </summary>
		/// <param name="Format"></param>
		/// <param name="Variables"></param>
		public DialogResult ShowPreview( int Copies, string Format, Dictionary<string, object> Variables )
		{
			return PreviewDialog.ShowPreview( this, Copies, Format, Variables );
		}

		/// <summary>
		/// Show a preview of the current Format string in a control.
		/// </summary>
		/// <param name="preview"></param>
		/// <param name="Format"></param>
		/// <param name="Variables"></param>
		public void ShowPreview( TicketPreview preview, int copies, string Format, Dictionary<string, object> Variables )
		{
			if ( preview != null )
			{
				preview.Printer = this;
				preview.Copies = copies;
				preview.Format = Format;
				preview.Variables = Variables;
				preview.Image = GetPreviewImage( Format, Variables );
			}
		}

		public Image GetPreviewImage( string Format, Dictionary<string, object> Variables )
		{
			// An empty format gives a blank 100 by 400 bitmap without running the preview driver.
			if ( string.IsNullOrEmpty( Format ) )
				return new Bitmap( 100, 400 );
			using ( PreviewDriver Preview = new PreviewDriver( this ) )
			{
				// Line feeds are dropped and lines split on carriage returns, so "\r\n" and bare
				// "\r" endings both work, while text with only "\n" endings becomes one line.
				string cleanFormat = Format.Replace( "\n", string.Empty );
				string[] lines = cleanFormat.Split( '\r' );

				Preview.BeginPrint();
				foreach ( string line in lines )
					PreviewLine( Preview, line, Variables );
				Preview.EndPrint();

				// The ticket is drawn onto a new bitmap returned to the caller, with white under
				// any transparent areas.
				Bitmap image = new Bitmap( Preview.Ticket.Width, Preview.Ticket.Height );
				using ( Graphics graphics = Graphics.FromImage( image ) )
				{
					graphics.Clear( Color.White );
					graphics.DrawImage( Preview.Ticket, 0, 0 );
				}
				return image;
			}
		}

		public void PreviewLine( PreviewDriver preview, string data, Dictionary<string, object> variables )
		{
 			Trace.WriteLine( "PrintLine: " + data );
 
 			for ( int index = 0; index < data.Length; ++index )
 			{
 				char c = data[index];
 				// A doubled "{{" draws one brace and skips the second. A single '{' starts a
 				// command that runs to the next '}', so "A{X}B" draws A, then the text
 				// ParseCommand gives for "X", then B. A '{' in last position is drawn as it is.
 				if ( c == '{' && index < ( data.Length - 1 ) )
 				{
 					if ( data[index + 1] == '{' )
 					{
 						preview.DrawChar( c );
 						index += 1;
 					}
 					else
 					{
 						int start = index + 1;
 						int end = data.IndexOf( '}', index );
 						if ( end == -1 )
 							throw new Exception( String.Format( "Unterminated command: {0}", data ) );
 						int count = end - start;
 						string cmd = data.Substring( start, count );
 						preview.DrawText( ParseCommand( cmd, variables ) );
 						index = end;
 					}
 				}
 				else
 				{
 					preview.DrawChar( c );
 				}
 			}
 			// Each previewed line ends with a drawn carriage return.
 			preview.DrawChar( '\r' );
		}

		#region 
		/// <summary>
		/// Base handling runs first, then the character goes to the selected driver, if there is
		/// one.
		/// </summary>
		protected override void DoCharacterReceived( char c )
		{
			base.DoCharacterReceived( c );
			if ( Driver != null )
			{
				Driver.ProcessCharacter( c );
			}
		}
		#endregion

		/// <summary>
		/// A line feed is added to each processed line. Any exception yields an empty string, so a
		/// failing line drops out of the ticket without stopping the print; only exceptions whose
		/// message is not "KeyNotFoundException" are traced.
		/// </summary>
		public override string ProcessLine( string data, Dictionary<string, object> variables )
		{
			try
			{
				string result = base.ProcessLine( data, variables );
				Trace.WriteLine( "LINE: " + result );
				return result + '\n';
			}
			catch ( Exception x )
			{
				if ( x.Message != "KeyNotFoundException" )
				{
					Trace.WriteLine( x.ToString() );
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// IMAGE and PDF417 are sent to the driver and add no text; every other command goes to the
		/// base class. For IMAGE the first parameter is used as a variable name holding a Bitmap
		/// when that variable exists, else it is passed on as it is; with exactly three parameters,
		/// the last two are passed as integers.
		/// </summary>
		protected override string ProcessCommand( string cmd_name, string[] parameters, Dictionary<string, object> variables )
		{
			PrinterDriver driver = _Driver;

			switch ( cmd_name )
			{
				case "IMAGE":
					if ( parameters != null )
					{
						string name = parameters[0];
						if ( variables.ContainsKey( name ) )
						{
							if ( parameters.Length == 3 )
								driver.PrintImage( (Bitmap)variables[name], Convert.ToInt32( parameters[1] ), Convert.ToInt32( parameters[2] ) );
							else
								driver.PrintImage( (Bitmap)variables[name] );
						}
						else
							if ( parameters.Length == 3 )
								driver.PrintImage( parameters[0], Convert.ToInt32( parameters[1] ), Convert.ToInt32( parameters[2] ) );
							else
								driver.PrintImage( parameters[0] );
					}
					return string.Empty;

				case "PDF417":
					if ( parameters == null )
						return "PDF417(???)";
					// The quotes around the first parameter are removed, and GetValue resolves it
					// against the variables with an empty default.
					string data = parameters[0].Trim( '"' );
					data = GetValue( data, string.Empty, variables );

					// Absent trailing parameters keep these defaults, and each extra parameter
					// sets the next value in the order Col, Row, Width, Aspect, Quiet, ECL; with
					// one parameter, Row and Width are 4 and the rest 0.
					Int16 Col = 0;
					Int16 Row = 4;
					Int16 Width = 4;
					Int16 Aspect = 0;
					Int16 Quiet = 0;
					Int16 ECL = 0;
					if ( parameters.Length > 1 )
						Col = Convert.ToInt16( parameters[1] );
					if ( parameters.Length > 2 )
						Row = Convert.ToInt16( parameters[2] );
					if ( parameters.Length > 3 )
						Width = Convert.ToInt16( parameters[3] );
					if ( parameters.Length > 4 )
						Aspect = Convert.ToInt16( parameters[4] );
					if ( parameters.Length > 5 )
						Quiet = Convert.ToInt16( parameters[5] );
					if ( parameters.Length > 6 )
						ECL = Convert.ToInt16( parameters[6] );
					driver.PrintPDF417( data, Col, Row, Width, Aspect, Quiet, ECL );
					return string.Empty;
			}
			return base.ProcessCommand( cmd_name, parameters, variables );
		}

		/// <summary>
		/// Check the status of the printer.
		/// </summary>
		public void CheckStatus()
		{
			if ( Driver != null )
				Driver.CheckStatus();
		}

		private string LoadFromFile( string filename )
		{
			string path = filename;
			// A bare file name is looked up in the TicketFormats folder under
			// ScaleManager.ExternFolder, a path with a directory is used as given, and a missing
			// file gives an empty string.
			if ( String.IsNullOrEmpty( Path.GetDirectoryName( path ) ) )
			{
				path = String.Format( Path.Combine( ScaleManager.ExternFolder,
					@"TicketFormats\{0}" ), path );
			}
			if ( File.Exists( path ) )
			{
				using ( StreamReader reader = new StreamReader( path ) )
				{
					try
					{
						return reader.ReadToEnd();
					}
					finally
					{
						reader.Close();
					}
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Print.
		/// </summary>
		/// <param name="copies">The number of copies to print.</param>
		/// <param name="data">Formatting codes to use.</param>
		/// <param name="variables"></param>
		public void Print( int copies, string data, Dictionary<string, object> variables )
		{
			// A call made while a print is already running returns at once.
			if ( IsPrinting )
				return;

			if ( Driver == null )
				throw new Exception( "Please select a printer driver" );

			Trace.WriteLine( String.Format( "Print {0} copies to '{1}'", copies, Driver.GetType().Name ) );
			Open();

			try
			{
				IsPrinting = true;
				if ( IsOpen )
				{
					// When the paper is out, sending a mail is attempted with any failure ignored,
					// then CheckStatus is polled until the driver no longer reports paper out. A
					// low-paper mail is sent only when the paper is not out.
					if ( Driver.IsPaperOut )
					{
						try
						{
							ScaleManager.SendMail( PrinterStatusEmail.EmailList, "Paper Out",
								String.Format( "The paper is Out at: {0}", PrinterStatusEmail.DeviceName ), null );
						}
						catch
						{ }
						while ( Driver.IsPaperOut )
						{
							Driver.CheckStatus();
						}
					}
					else
					{
						if ( Driver.IsPaperLow )
						{
							ScaleManager.SendMail( PrinterStatusEmail.EmailList, "Paper Low",
								string.Format( "The paper is Low at: {0}", PrinterStatusEmail.DeviceName ), null );
						}
					}

					Driver.BeginPrint();

					// Folding "\r\n" to "\r" before splitting on both characters keeps one line
					// per line ending. The whole ticket text is built once, before any copy is
					// sent.
					string cleanFormat = data.Replace( "\r\n", "\r" );
					string[] lines = cleanFormat.Split( '\r', '\n' );
					StringBuilder final = new StringBuilder();
					foreach ( string line in lines )
						final.Append( ProcessLine( line, variables ) );

					Trace.WriteLine( String.Format( "Copies: {0}", copies ) );
					for ( int i = 0; i < copies; ++i )
					{
						Trace.WriteLine( String.Format( "Copy {0}", i + 1 ) );
						// The same ASCII bytes go out for every copy. Copies before the last end
						// with EndOfPage and the last with EndPrint, so 3 copies give EndOfPage,
						// EndOfPage, EndPrint.
						byte[] bytes = Encoding.ASCII.GetBytes( final.ToString() );
						Send( bytes );
						if ( copies > 1 && i < copies - 1 )
							Driver.EndOfPage();
						else
							Driver.EndPrint();
					}
				}
			}
			finally
			{
				// IsPrinting is cleared and the port closed even when processing or sending
				// throws, so a later Print is not turned away.
				IsPrinting = false;
				Close();
			}
		}
		#endregion
	}
}
