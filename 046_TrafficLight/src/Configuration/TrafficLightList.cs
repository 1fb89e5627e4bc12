/*
 * Opens the list editor for traffic light configurations. Show stops TrafficLightManager.Instance
 * and sets up an EditableObjectListManager around the single TrafficLightCfgDbManager and its
 * templates. It adds the field editors, calls ShowListDialog and then starts the manager again.
 * Each of the three IO numbers gets two editors bound to the same property: a combo box enabled by
 * RemoteDisable and an integer text box enabled by RemoteEnable, so the RemoteEnable check box
 * decides which one is usable.
 */
namespace TrafficLight.Configuration
{
	using AdvUIDataManager;
	using AdvUIDataManager.List;
	using AdvUIControls;
	using DBLib;
    using CbScale;

	/// <summary>   
	/// Class to work with TrafficLightCfg.
	/// </summary>
	public static class TrafficLightList
	{
		public static void Show()
		{
            // Stop runs before the dialog is built and Start runs only after ShowListDialog
            // returns, so the configuration is edited while the manager is stopped.
            TrafficLightManager.Instance.Stop();
			EditableObjectListManager<TrafficLightCfg> TrafficLightCfgListMngr = new EditableObjectListManager<TrafficLightCfg>();
			TrafficLightCfgListMngr.Caption = Localization.Resource.txt_caption;
			TrafficLightCfgListMngr.DataManager = TrafficLightCfgDbManager.TrafficLightCfgDbMgr;
			TrafficLightCfgListMngr.DataTemplate = new TrafficLightTemplate();
            TrafficLightCfgListMngr.AddDetailsDataTemplate(new TrafficLightDetailTemplate());
            TrafficLightCfgListMngr.AddDetailsDataTemplate(new TrafficLightDetailTemplate2());
            TrafficLightCfgListMngr.EditorRowsNumber = 7;

			AdvUIDataManager.TextBoxItem itemInstance = new AdvUIDataManager.TextBoxItem();
			itemInstance.BindingDataMember = "Instance";
			// Uses the same limit the Instance setter enforces, so this text box cannot produce a
			// value the setter would reject.
			itemInstance.MaxLength = TrafficLightCfg.Instance_Max_Length;
			TrafficLightCfgListMngr.AddItem(itemInstance);
			
			AdvUIDataManager.ComboBoxItem itemScaleAlias = new AdvUIDataManager.ComboBoxItem();
			itemScaleAlias.BindingDataMember = "ScaleAlias";
			// Only the scale choice is marked Obligatory. Its options come from the scale list
			// registered by TrafficLightCfgDbManager.
			itemScaleAlias.Obligatory = true;
			TrafficLightCfgListMngr.AddItem(itemScaleAlias);

			AdvUIDataManager.TextBoxItem itemActivationTimeSec = new AdvUIDataManager.TextBoxItem();
			itemActivationTimeSec.BindingDataMember = "ActivationTimeSec";
			itemActivationTimeSec.MinValue = 0;
			// Six characters with a minimum of 0 allow whole seconds from 0 up to 999999, which
			// fits the INT column.
			itemActivationTimeSec.MaxLength = 6;
			itemActivationTimeSec.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer;
			TrafficLightCfgListMngr.AddItem(itemActivationTimeSec);
			
			AdvUIDataManager.TextBoxItem itemVariation = new AdvUIDataManager.TextBoxItem();
			itemVariation.BindingDataMember = "Variation";
			itemVariation.MaxLength = TrafficLightCfg.Variation_Max_Length;
			itemVariation.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.STRING;
			TrafficLightCfgListMngr.AddItem(itemVariation);

            AdvUIDataManager.ComboBoxItem itemGreenOutput = new AdvUIDataManager.ComboBoxItem();
            itemGreenOutput.BindingDataMember = "GreenOutputNumber";
            // Enabled through RemoteDisable, which is true when RemoteEnable is null or false. The
            // choices are IOManager.OutputList from the data manager.
            itemGreenOutput.BindingEnableControl = "RemoteDisable";
            TrafficLightCfgListMngr.AddItem(itemGreenOutput);

            AdvUIDataManager.ComboBoxItem itemRedOutput = new AdvUIDataManager.ComboBoxItem();
			itemRedOutput.BindingDataMember = "RedOutputNumber";
            itemRedOutput.BindingEnableControl = "RemoteDisable";
            TrafficLightCfgListMngr.AddItem(itemRedOutput);
			
			AdvUIDataManager.ComboBoxItem itemGreenInputNumber = new AdvUIDataManager.ComboBoxItem();
			itemGreenInputNumber.BindingDataMember = "GreenInputNumber";
            itemGreenInputNumber.BindingEnableControl = "RemoteDisable";
            TrafficLightCfgListMngr.AddItem(itemGreenInputNumber);

            AdvUIDataManager.CheckBoxItem itemRemoteEnable = new AdvUIDataManager.CheckBoxItem();
            // Setting this property raises change notifications for both RemoteEnable and
            // RemoteDisable, so each pair of IO editors switches which one is enabled.
            itemRemoteEnable.BindingDataMember = "RemoteEnable";
            TrafficLightCfgListMngr.AddItem(itemRemoteEnable);

            AdvUIDataManager.CheckBoxItem itemRemoteTL = new AdvUIDataManager.CheckBoxItem();
            itemRemoteTL.BindingDataMember = "RemoteTL";
            TrafficLightCfgListMngr.AddItem(itemRemoteTL);

            AdvUIDataManager.TextBoxItem itemRemoteIp = new AdvUIDataManager.TextBoxItem();
            itemRemoteIp.BindingDataMember = "RemoteIp";
            itemRemoteIp.BindingEnableControl = "RemoteEnable";
            itemRemoteIp.MaxLength = TrafficLightCfg.RemoteIp_Max_Length;
            TrafficLightCfgListMngr.AddItem(itemRemoteIp);

            AdvUIDataManager.TextBoxItem itemRemotePort = new AdvUIDataManager.TextBoxItem();
            itemRemotePort.BindingDataMember = "RemotePort";
            itemRemotePort.BindingEnableControl = "RemoteEnable";
            // The allowed range is 1 to 65535, the nonzero port numbers that fit in 16 bits.
            itemRemotePort.MinValue = 1;
            itemRemotePort.MaxValue = 65535;
            itemRemotePort.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer;
            TrafficLightCfgListMngr.AddItem(itemRemotePort);

            AdvUIDataManager.TextBoxItem itemRemoteOutputG = new AdvUIDataManager.TextBoxItem();
            // This second editor for GreenOutputNumber is used when RemoteEnable is true: it takes
            // up to three digits with a minimum of 0, within the property's five-character limit.
            // The combo box bound to the same property is disabled at that time.
            itemRemoteOutputG.BindingDataMember = "GreenOutputNumber";
            itemRemoteOutputG.BindingEnableControl = "RemoteEnable";
            itemRemoteOutputG.MinValue = 0;
            itemRemoteOutputG.MaxLength = 3;
            itemRemoteOutputG.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer;
            TrafficLightCfgListMngr.AddItem(itemRemoteOutputG);

            AdvUIDataManager.TextBoxItem itemRemoteOutputR = new AdvUIDataManager.TextBoxItem();
            // Remote counterpart of the RedOutputNumber combo box, with the same three-digit rule
            // as the green output.
            itemRemoteOutputR.BindingDataMember = "RedOutputNumber";
            itemRemoteOutputR.BindingEnableControl = "RemoteEnable";
            itemRemoteOutputR.MinValue = 0;
            itemRemoteOutputR.MaxLength = 3;
            itemRemoteOutputR.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer;
            TrafficLightCfgListMngr.AddItem(itemRemoteOutputR);

            AdvUIDataManager.TextBoxItem itemRemoteInputG = new AdvUIDataManager.TextBoxItem();
            // Remote counterpart of the GreenInputNumber combo box, with the same three-digit
            // rule.
            itemRemoteInputG.BindingDataMember = "GreenInputNumber";
            itemRemoteInputG.BindingEnableControl = "RemoteEnable";
            itemRemoteInputG.MinValue = 0;
            itemRemoteInputG.MaxLength = 3;
            itemRemoteInputG.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer;
            TrafficLightCfgListMngr.AddItem(itemRemoteInputG);
            // Start on the next line runs only after this call returns.
            TrafficLightCfgListMngr.ShowListDialog();
            TrafficLightManager.Instance.Start();
		}			
	}
}
