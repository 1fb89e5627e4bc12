/*
 * Data manager for the InputWeighingOperation table, reached through the lazily created
 * InputWeighingCfgDbMgr singleton. Init builds the repository, prepares the table and then sets
 * Initialized. InputManager and InputWeighingManager test Initialized before using the data.
 * Configuration works on one row keyed SingleInstance, inserting it with an empty InputNumber when
 * it is missing, and InputWeighingEditor binds that row for editing.
 */
using System;
using System.Linq;
using System.Data;
using DBLib;
using DBLib.DataManager;

namespace IO_Manager.Input.WeighingOp.Configuration
{
	public class InputWeighingCfgDbManager : ADataManager<InputWeighingCfg>
	{
		/// <summary>
		/// Public key of the one row that Configuration reads or creates.
		/// </summary>
		public const string SingleInstance = "SingleInstance";

		public bool Initialized
		{
			get;
			private set;
		}

		private InputWeighingCfgRepository pRepository;

		public string pTextHeader = Localization.Resource.txt_InputWeighing;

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
				return "InputWeighingOperation";
			}
		}

		/// <summary>
		/// Internal, so callers obtain the instance through InputWeighingCfgDbMgr. Only the
		/// InputNumber caption is registered here.
		/// </summary>
		internal InputWeighingCfgDbManager()
		{
			AddCaption("InputNumber", Localization.Resource.txt_InputNumber);
		}

		private static InputWeighingCfgDbManager pInputWeighingCfgDbMgr;

		public static InputWeighingCfgDbManager InputWeighingCfgDbMgr
		{
			get
			{
				// Created on first access without a repository. Repository is null until Init
				// runs.
				if (pInputWeighingCfgDbMgr == null)
				{
					pInputWeighingCfgDbMgr = new InputWeighingCfgDbManager();
				}
				return pInputWeighingCfgDbMgr;
			}
		}

		public InputWeighingCfgRepository Repository
		{
			get
			{
				return pRepository;
			}
		}

		public override IRepository<InputWeighingCfg> IRepository
		{
			get
			{
				return this.pRepository;
			}
		}

		public override InputWeighingCfg Create()
		{
			return new InputWeighingCfg();
		}

		public InputWeighingCfg Configuration
		{
			get
			{
				try
				{
					InputWeighingCfg item;

					// Loads the SingleInstance row. If it is absent, one is inserted, so later
					// Updates have a row to change.
					item = (InputWeighingCfg)Repository.Select(SingleInstance);
					if (item == null)
					{
						item = new InputWeighingCfg();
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
					// returned to the caller.
					Log.LogFile.ShowError(ex);
					return default(InputWeighingCfg);
				}
			}
		}

		public override void Init(DispatcherConnection connectionManager, IDbCommand command)
		{
			base.Init(connectionManager, command);

			this.pRepository = new InputWeighingCfgRepository(connectionManager);
			this.pRepository.InitTable(command);

			// Set last, so a failure in base.Init or InitTable leaves Initialized false and the
			// weighing input handling idle.
			this.Initialized = true;
		}
	}
}
