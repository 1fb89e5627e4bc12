/*
 * Maps printer aliases to Device objects built from configured components, and exposes one shared
 * instance to PrinterManager and other callers. Components are queued with AddComponent; Init then
 * creates a driver for every live row, keyed by its Instance column. GetPrinterDevice can also
 * build a single device later, on first lookup of an alias. All lookups read the same pDeviceList
 * dictionary, and ResetInitPrinter iterates it. Init also subscribes two viewer events that send
 * the print requests back into PrinterManager.
 */
using System;

namespace ManagedFramework.Device.Printer {
    public class PrinterService : ADeviceService
    {
        static PrinterService()
        {
            _instance = new PrinterService();
            pSyncObject = new object();
        }
        private PrinterService()
        {
        }
        private static PrinterService _instance;
        private static object pSyncObject;

        /// <summary>
        /// The lock only guards the read of the reference. The instance itself is created once, in
        /// the static constructor.
        /// </summary>
        public static PrinterService Instance {
            get {
                PrinterService obj;
                lock (pSyncObject)
                {
                    obj = _instance;
                }
                return obj;
            }
        }

        /// <summary>
        /// Configuration components collected through AddComponent. Init and the on-demand
        /// CreatePrinterDevice scan each row of each component here.
        /// </summary>
        private System.Collections.Generic.List<ManagedFramework.ConfigurationSystem.ConfigComponent>
            pComponentList = new System.Collections.Generic.List<ManagedFramework.ConfigurationSystem.ConfigComponent>();

        /// <summary>
        /// The alias-to-device map shared by every lookup. GetLocalAliasList, DeviceList and
        /// ResetInitPrinter all read it.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Device> pDeviceList =
            new System.Collections.Generic.Dictionary<string, Device>();

        public override string Name => "Printer";

        /// <summary>
        /// Returns a new list copied from the keys, so callers can change it without touching the
        /// map. An empty map gives an empty list, which PrinterManager treats as NO_PRINTER.
        /// </summary>
        public override System.Collections.Generic.List<string> GetLocalAliasList() {
            var list = new System.Collections.Generic.List<string>(pDeviceList.Keys.Count);
            list.AddRange(pDeviceList.Keys);
            return list;
        }
        public override void AddComponent(ManagedFramework.ConfigurationSystem.ConfigComponent component)
        {
            pComponentList.Add(component);
        }


        /// <summary>
        /// Builds a device from the first live row whose Instance equals the alias. The driver type
        /// named by component.Driver is created by reflection with a (name, alias) constructor.
        /// Returns null when no row matches, and the result is not stored here.
        /// </summary>
        private Device CreatePrinterDevice(string alias)
        {
            foreach (var component in pComponentList)
            {
                foreach (System.Data.DataRow R in component.Rows)
                {
                    var rowState = R.RowState;
                    if (rowState == System.Data.DataRowState.Deleted || 
                        rowState == System.Data.DataRowState.Detached ||
                        R["Instance"].ToString() != alias)
                        continue;
                    var arguments = new object[2];
                    Type[] arg_Types = new Type[] {component.Name.GetType(), alias.GetType()};

                    arguments[0] = component.Name;
                    arguments[1] = alias;
                    var driver = (IPrinterDriver)ManagedFramework.Utility.Reflection.Instance.CreateObject(component.Driver, arguments, arg_Types);
                    return new Device(driver);
                }
            }
            return null;
        }

        public System.Collections.Generic.Dictionary<string, Device> DeviceList =>
            pDeviceList;

        /// <summary>
        /// Replaces any existing entry, so a given alias always maps to the most recently supplied
        /// driver.
        /// </summary>
        public void CreatePrinterDevice(string alias, IPrinterDriver driver) {
            if (pDeviceList.ContainsKey(alias))
                pDeviceList.Remove(alias);
            pDeviceList.Add(alias, new Device(driver));
        }

        public void DeletePrinterDevice(string alias) {
            if (pDeviceList.ContainsKey(alias))
                pDeviceList.Remove(alias);
        }

        /// <summary>
        /// Rebuilds the map from every row that is not Deleted or Detached. A row whose alias is
        /// already present replaces the earlier device, so with duplicate aliases the last row
        /// wins. Unlike the lazy path, each device here also gets the row's Com value.
        /// </summary>
        public void Init()
        {
            foreach (var component in pComponentList)
            {
                foreach (System.Data.DataRow R in component.Rows)
                {
                    var rowState = R.RowState;
                    if (rowState == System.Data.DataRowState.Deleted || 
                        rowState == System.Data.DataRowState.Detached)
                        continue;

                    var alias = R["Instance"].ToString();
                    if (pDeviceList.ContainsKey(alias))
                    {
                        pDeviceList.Remove(alias);
                    }
                    var arguments = new object[2];
                    Type[] arg_Types = new Type[2];

                    arguments[0] = component.Name;
                    arguments[1] = alias;
                    arg_Types[0] = component.Name.GetType();
                    arg_Types[1] = R["Instance"].ToString().GetType();

                    var driver = (IPrinterDriver) ManagedFramework.Utility.Reflection.Instance.CreateObject(component.Driver, 
                        arguments, arg_Types);
                    var com = R["Com"].ToString();
                    pDeviceList.Add(alias, new Device(driver, com));
                }
            }

            // Hooks the viewer's print requests so they are routed through PrinterManager:
            // PrintDigitalCellsInfos goes to the cell report below, and PrintConfigLog goes to
            // PrinterManager.PrintConfigLog.
            CbWeightViewer.Events.PrintDigitalCellsInfos += Events_PrintDigitalCellsInfos;
            CbWeightViewer.Events.PrintConfigLog += Events_PrintConfigLog;
        }

        private void Events_PrintConfigLog(object sender,
            CbWeightViewer.Events.PrintConfigLogEventArgs e) {
            PrinterManager.PrintConfigLog(e.HeaderTable, e.DetailTable);
        }

        /// <summary>
        /// Prints one report row through CellInformations.xml. Cell fields use per-cell keys, so
        /// with two cells the keys run from CellTitle1 and Serial1 through Supply2 and Points2.
        /// Each key is unique, which Dictionary.Add requires. The PrinterCheckType result is
        /// discarded.
        /// </summary>
        private void Events_PrintDigitalCellsInfos(object sender, CbWeightViewer.Events.ScaleEventArgs e) {
            StaticFunctions.SelectedDigitalScale = e.Scale;

            var dictionary = new System.Collections.Generic.Dictionary<string, string> {
                {"DateTime", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)},
                {"txt_Serial", Localization.Resources.Resource.cellSerial},
                {"txt_Firmware", Localization.Resources.Resource.cellFirmware},
                {"txt_Coeff", Localization.Resources.Resource.cellCoefficient},
                {"txt_Points", Localization.Resources.Resource.cellPoints},
                {"txt_Temp", Localization.Resources.Resource.cellTemp},
                {"txt_Supply", Localization.Resources.Resource.cellSupply},
                {"txt_Plant", Localization.Resources.Resource.cellPlant}
            };

            var cellNo = CbWeightViewer.DigitalScale.GetCellNo(StaticFunctions.SelectedDigitalScale);
            for (var i = 1; i <= cellNo; i++) {
                var cellInfo = CbWeightViewer.DigitalScale.GetCellDiagnostic(StaticFunctions.SelectedDigitalScale, i);
                dictionary.Add("CellTitle" + i,
                    $"{Localization.Resources.Resource.cellCell} {i} {Localization.Resources.Resource.cellAddress} {cellInfo.Address}");
                dictionary.Add("Serial" + i, cellInfo.Serial);
                dictionary.Add("Firmware" + i, cellInfo.Firmware);
                dictionary.Add("Coeff" + i, cellInfo.CornerAdjustment.ToString());
                dictionary.Add("Temp" + i, cellInfo.Temperature + " (°C)");
                dictionary.Add("Supply" + i, cellInfo.PowerSupply + " (V)");
            }
            
            // Index i is zero-based here, so cellCounts[0] becomes Points1 to match the per-cell
            // keys above.
            var cellCounts = CbWeightViewer.DigitalScale.GetCellsInternalCount(StaticFunctions.SelectedDigitalScale);
            for (int i = 0; i < cellNo; i++) {
                dictionary.Add("Points" + (i + 1), cellCounts[i]);
            }
            dictionary.Add("TotalPoints", CbWeightViewer.Scale.GetInternalConversion(StaticFunctions.SelectedDigitalScale) + 
                CbWeightViewer.Scale.GetHighResGross(StaticFunctions.SelectedDigitalScale));
            
            // When SelectPrint returns null, GetPrinterDevice returns null and Print reports
            // NO_PRINTER.
            PrinterManager.Print(PrinterManager.SelectPrint(), "CellInformations.xml", dictionary, true);
        }

        public void Start()
        {
            DeviceServiceManager.Instance.AddService(_instance);
        }

        /// <summary>
        /// A null or empty alias returns null. A known alias returns its stored entry. Otherwise
        /// the device is built from the components and stored under the alias, even when the build
        /// returned null, so the next lookup returns that stored value without scanning the rows
        /// again.
        /// </summary>
        internal Device GetPrinterDevice(string alias)
        {
            if (string.IsNullOrEmpty(alias))
                return null;

            if (pDeviceList.ContainsKey(alias))
                return pDeviceList[alias];

            //non trovata ancora la stampante creo il dispositivo
            var device = CreatePrinterDevice(alias);
            //creato -> aggiungo alla lista
            pDeviceList.Add(alias, device);
            return device;
        }

        /// <summary>
        /// Metodo implementato per resettare l'inizializzazione della stampante alla successiva chiamata
        /// </summary>
        public void ResetInitPrinter()
        {
            // Entries can be null because GetPrinterDevice may store null, hence the
            // null-conditional call.
            foreach (var item in pDeviceList.Values)
            {
                item?.ResetInitialization();
            }
        }
    }
}
