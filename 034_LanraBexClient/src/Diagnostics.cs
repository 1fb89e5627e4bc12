using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using LanraBex.Client.Net;
using LanraBex.Shared.Commands;
using LanraBex.Shared.Data.Device;
using LanraBex.Shared.Data.Serialization;
using LanraBex.Shared.Data.SQL;

namespace LanraBex.Client
{
    /// <summary>
    /// Reads the device, its scales and load cells and their diagnostics from UMF (through
    /// Initializer and the UMF commands), and sets the device clock.
    /// </summary>
    public class Diagnostics
    {
        /// <summary>
        /// Field order must stay as declared. SetLocalTime reads the fields by position (default
        /// sequential layout), so moving dayOfWeek after day would shift every later value.
        /// </summary>
        private struct SYSTEMTIME
        {
            public short year, month, dayOfWeek, day, hour, minute, second, milliseconds;
        }

        /// <summary>
        /// The clock call is bound to coredll.dll, so SetSystemDateTime works only where that
        /// library exists. Elsewhere the first call throws DllNotFoundException.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);

        private readonly NetSocket NetClient;

        public Diagnostics(NetSocket NetClient)
        {
            this.NetClient = NetClient;
        }

        /// <summary>
        /// Asks UMF for the serial number; true when it answers Ok (the socket also raises
        /// UMFStatusReceived).
        /// </summary>
        public bool isUMFEnabled()
        {
            // Only error is checked, so an answer whose ok part is null still counts as enabled.
            return Serializer.DeserializeCommand(UMFCommand.GetSerialNumber, "A", NetClient).error == null;
        }

        public ScaleConfiguration GetScaleConfiguration()
        {
            AliasCodes aliasCodes = Initializer.GetAliasCodes(NetClient);
            // SerialNumber stays null when either the ok part or its SN is missing.
            ResultOperation sn = Serializer.DeserializeCommand(UMFCommand.GetSerialNumber, "A", NetClient);
            Devices device = new Devices
            {
                SerialNumber = sn.ok != null && sn.ok.SN != null ? sn.ok.SN.Value : null,
                PublicIP = Initializer.GetPublicIPAddress(),
                PrivateIP = Initializer.GetPrivateIPAddress(),
                AliasCodes = aliasCodes.AliasString,
                LastUpdate = DateTime.UtcNow,
                isActive = true
            };
            List<ScaleDiagnostic> scaleDiags = Initializer.GetScaleDiag(NetClient, aliasCodes.lstAliasCodes);
            List<Scales> scales = new List<Scales>();
            List<LoadCells> loadCells = new List<LoadCells>();
            foreach (LoadCell cells in Initializer.GetCells(NetClient, aliasCodes.lstAliasCodes))
            {
                // Find returns null when no diagnostic has this alias; the scale is then kept with
                // a null serial number.
                ScaleDiagnostic diag = scaleDiags.Find(x => x.Alias == cells.Alias);
                Scales scale = new Scales { Device = device, Alias = cells.Alias, SerialNumber = diag != null ? diag.SerialNumber : null, CellCount = cells.TotalCells, LastUpdate = DateTime.UtcNow, isActive = true };
                scales.Add(scale);
                // Cell addresses are 1-based, so a scale with TotalCells 3 reads cells 1, 2 and 3.
                // Each cell costs one UMF round trip.
                for (int cell = 1; cell <= cells.TotalCells; cell++)
                {
                    CellDiagnostic cd = ResultReader.ReadCellDiag(GetCellDiag(scale.Alias, cell));
                    loadCells.Add(new LoadCells { Scale = scale, AddressNum = cell, Firmware = cd.Firmware, SerialNumber = cd.SerialNumber, CornerAdjustment = cd.CornerAdjustment });
                }
            }
            // This is set only after the loop because the total spans all scales. For example, two
            // scales of 4 cells give 8.
            device.TotalCells = loadCells.Count;
            return new ScaleConfiguration
            {
                Device = device,
                aliasCodes = aliasCodes,
                scales = scales,
                loadCells = loadCells,
                TotalCells = loadCells.Count,
                deviceDateTime = Initializer.GetDeviceDateTime(NetClient, aliasCodes.lstAliasCodes),
                Identity = device.SerialNumber,
                timeStamp = DateTime.UtcNow,
                isInitialized = true
            };
        }

        public List<ScaleDiagnostics> GetScaleDiagnostics(List<Scales> scales)
        {
            List<ScaleDiagnostics> list = new List<ScaleDiagnostics>();
            foreach (Scales scale in scales)
            {
                // The empty fallback keeps the loop going when UMF returns no entry for the alias;
                // its readings are then the type's defaults. Each scale costs seven UMF round
                // trips: the diagnostic, the weight and five tests.
                ScaleDiagnostic d = Initializer.GetScaleDiag(NetClient, new List<string> { scale.Alias }).FirstOrDefault() ?? new ScaleDiagnostic();
                list.Add(new ScaleDiagnostics
                {
                    Scale = scale,
                    Temperature = d.Temperature,
                    DipSwitch = d.DipSwitch,
                    PowerSupply = d.PowerSupply,
                    MaxVoltage = d.MaxVoltage,
                    CellV = d.CellV,
                    CurrentWeight = ResultReader.ReadScaleWeight(Serializer.DeserializeCommand(UMFCommand.GetScaleWeight, scale.Alias, NetClient)),
                    isScaleError = Test(UMFCommand.GetTestErrorState, scale.Alias),
                    isConfigError = Test(UMFCommand.GetTestConfigurationError, scale.Alias),
                    isStandStill = Test(UMFCommand.GetTestStandstill, scale.Alias),
                    isCenterZero = Test(UMFCommand.GetTestCentreZero, scale.Alias),
                    isWeightLocked = Test(UMFCommand.GetTestWeightLocked, scale.Alias),
                    ReadingDate = DateTime.UtcNow
                });
            }
            return list;
        }

        public List<LoadCellDiagnostics> GetLoadCellDiagnostics(List<LoadCells> loadCells)
        {
            List<LoadCellDiagnostics> list = new List<LoadCellDiagnostics>();
            foreach (LoadCells lc in loadCells)
            {
                // isHealthy is true only when the reply carries an address number above zero.
                CellDiagnostic cd = ResultReader.ReadCellDiag(GetCellDiag(lc.Scale.Alias, lc.AddressNum));
                list.Add(new LoadCellDiagnostics
                {
                    LoadCell = lc,
                    PowerSupply = cd.PowerSupply,
                    InternalVoltage = cd.InternalVoltage,
                    CellTemperature = cd.CellTemperature,
                    isHealthy = cd.AddressNumber > 0,
                    isScaleError = Test(UMFCommand.GetTestErrorState, lc.Scale.Alias),
                    ReadingDate = DateTime.UtcNow
                });
            }
            return list;
        }

        public void SetSystemDateTime(DateTime dt)
        {
            // DayOfWeek casts to 0 for Sunday up to 6 for Saturday. dt's Kind is ignored: a UTC
            // value sets the local clock to the UTC reading.
            SYSTEMTIME st = new SYSTEMTIME
            {
                year = (short)dt.Year, month = (short)dt.Month, day = (short)dt.Day, dayOfWeek = (short)dt.DayOfWeek,
                hour = (short)dt.Hour, minute = (short)dt.Minute, second = (short)dt.Second, milliseconds = (short)dt.Millisecond
            };
            SetLocalTime(ref st);
        }

        private ResultOperation GetCellDiag(string alias, int cell)
        {
            // This builds the command itself because DeserializeCommand, as called here, takes
            // only command and alias, and the cell address must be passed too.
            return Serializer.DeSerializeObejctByString<ResultOperation>(NetClient.GetResposeFromUMF(CommandManager.GetUMFCommandSyntax(UMFCommand.GetLoadCellDiag, alias, cell, "").UMFSyntax));
        }

        private bool Test(UMFCommand cmd, string alias)
        {
            // Each test is one UMF round trip.
            return ResultReader.GetTestResult(Serializer.DeserializeCommand(cmd, alias, NetClient));
        }
    }
}
