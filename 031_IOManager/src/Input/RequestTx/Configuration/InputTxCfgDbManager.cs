/*
 * Data manager for the InputTxOperation table, reached through the lazily created InputTxCfgDbMgr
 * singleton. Init must run before Repository or Configuration is used: it builds the repository,
 * prepares the table and only then sets Initialized. InputManager and InputTxManager check
 * Initialized before touching the data. Configuration treats the table as holding one row keyed
 * "SingleInstance" and creates that row on first read.
 */
using System;
using System.Linq;
using System.Data;
using DBLib;
using DBLib.DataManager;


namespace IO_Manager.Input.RequestTx.Configuration
{
	public class InputTxCfgDbManager : ADataManager<InputTxCfg>
	{
		private const string SingleInstance = "SingleInstance";

		public bool Initialized
		{
			get;
			private set;
		}

		private InputTxCfgRepository pRepository;

		public string pTextHeader = Localization.Resource.txt_InputRequestTx;

		public override string TextHeader
		{
			get
			{
				return pTextHeader;
			}
			set
			{
				pTextHeader = value;
			}
		}

		public override string TableKey
		{
			get
			{
				return "Instance";
			}
		}

		public override string TableName
		{
			get
			{
				return "InputTxOperation";
			}
		}

		/// <summary>
		/// Internal, so callers obtain the instance through InputTxCfgDbMgr. Only the InputNumber
		/// caption is registered here.
		/// </summary>
		internal InputTxCfgDbManager()
		{
			AddCaption("InputNumber", Localization.Resource.txt_InputNumber);
		}

		private static InputTxCfgDbManager pInputTxCfgDbMgr;

		public static InputTxCfgDbManager InputTxCfgDbMgr
		{
			get
			{
				// Created on first access without a repository. Repository stays null and
				// Initialized stays false until Init runs.
				if (pInputTxCfgDbMgr == null)
				{
					pInputTxCfgDbMgr = new InputTxCfgDbManager();
				}
				return pInputTxCfgDbMgr;
			}
		}

		public InputTxCfgRepository Repository
		{
			get
			{
				return pRepository;
			}
		}

		public override IRepository<InputTxCfg> IRepository
		{
			get
			{
				return this.pRepository;
			}
		}

		public override InputTxCfg Create()
		{
			return new InputTxCfg();
		}

		public InputTxCfg Configuration
		{
			get
			{
				try
				{
					InputTxCfg item;

					// Loads the row keyed SingleInstance. If it is absent, a row with an empty
					// InputNumber is inserted, so later Updates find a row to change.
					item = (InputTxCfg)Repository.Select(SingleInstance);
					if (item == null)
					{
						item = new InputTxCfg();
						item.Instance = SingleInstance;
						item.InputNumber = string.Empty;
						Repository.Create(item);
					}
					
					// Called on both a loaded item and a newly created one before it is returned.
					item.ResetState();

					return item;
				}
				catch (Exception ex)
				{
					// Any error, such as a null Repository before Init, is shown and null is
					// returned.
					Log.LogFile.ShowError(ex);
					return default(InputTxCfg);
				}
			}
		}

		public override void Init(DispatcherConnection connectionManager, IDbCommand command)
		{
			base.Init(connectionManager, command);

			this.pRepository = new InputTxCfgRepository(connectionManager);
			this.pRepository.InitTable(command);

			// Set last, so a failure in base.Init or InitTable leaves the manager marked
			// uninitialized.
			this.Initialized = true;
		}
	}
}
