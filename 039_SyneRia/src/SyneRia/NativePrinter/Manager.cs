/*
 * Process-wide singleton that caches the printer, header-text and footer-text configurations taken
 * from their database managers. Each configuration is read lazily on first access. The private
 * constructor subscribes to each manager's UpdateExecuted, so the matching configuration is
 * reloaded whenever that manager executes an update. The class also relays LayoutCfgRequested:
 * internal code calls OnLayoutCfgRequested, and LayoutCfgLinked tells whether anyone is listening.
 */
using System;
using System.Data;
using Log;
using SyneRia.NativePrinter.Configuration;
using SyneRia.NativePrinter.FooterText.Configuration;
using SyneRia.NativePrinter.HeaderText.Configuration;

namespace SyneRia.NativePrinter
{
	public class Manager
	{
		#region Singleton

		private static readonly Manager instance = new Manager( );
		private static readonly object pSyncObject = new object( );

		public static Manager Instance
		{ 
			get 
			{ 
				// The instance is built once by the static initializer; the lock only guards
				// returning the reference, not use of the configurations.
				lock( pSyncObject ) return instance; 
			}
		}

		#endregion

		private PrinterCfg pPrintCfg;
		private HeaderTextCfg pHeaderTextCfg;
		private FooterTextCfg pFooterTextCfg;


		private Manager()
		{
			// The instance is held in a static readonly field, so these subscriptions stay
			// attached for the life of the process.
			PrinterCfgDbManager.PrinterCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<PrinterCfg>.UpdateExecutedHandler(PrinterCfgDbMgr_UpdateExecuted);
			HeaderTextCfgDbManager.HeaderTextCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<HeaderTextCfg>.UpdateExecutedHandler(HeaderTextCfgDbMgr_UpdateExecuted);
			FooterTextCfgDbManager.FooterTextCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<FooterTextCfg>.UpdateExecutedHandler(FooterTextCfgDbMgr_UpdateExecuted);
		}

		public PrinterCfg PrinterCfg
		{
			get
			{
				// If Configuration returns null, the field stays null and the next read tries to
				// load again.
				if( pPrintCfg == null )
				{
					loadPrint();
				}

				return pPrintCfg;
			}
		}

		/// <summary>
		/// The command is ignored; any executed update reloads the whole configuration.
		/// </summary>
		private void PrinterCfgDbMgr_UpdateExecuted(IDbCommand command)
		{
			loadPrint();
		}

		private void loadPrint()
		{
			pPrintCfg = PrinterCfgDbManager.PrinterCfgDbMgr.Configuration;
		}



		public HeaderTextCfg HeaderTextCfg
		{
			get
			{
				if( pHeaderTextCfg == null )
				{
					loadHeaderText();
				}

				return pHeaderTextCfg;
			}
		}

		private void HeaderTextCfgDbMgr_UpdateExecuted(IDbCommand command)
		{
			loadHeaderText();
		}

		private void loadHeaderText()
		{
			pHeaderTextCfg = HeaderTextCfgDbManager.HeaderTextCfgDbMgr.Configuration;
		}




		public FooterTextCfg FooterTextCfg
		{
			get
			{
				if( pFooterTextCfg == null )
				{
					loadFooterText();
				}

				return pFooterTextCfg;
			}
		}

		private void FooterTextCfgDbMgr_UpdateExecuted(IDbCommand command)
		{
			loadFooterText();
		}

		private void loadFooterText()
		{
			pFooterTextCfg = FooterTextCfgDbManager.FooterTextCfgDbMgr.Configuration;
		}


		public event EventHandler LayoutCfgRequested;

		internal void OnLayoutCfgRequested()
		{
			// Handlers receive null for both sender and event arguments, so they must not rely on
			// either.
			if ( LayoutCfgRequested != null ) LayoutCfgRequested( null, null );
		}

		public bool LayoutCfgLinked
		{
			// True as soon as at least one handler is subscribed.
			get { return LayoutCfgRequested != null; }
		}
	}
}
