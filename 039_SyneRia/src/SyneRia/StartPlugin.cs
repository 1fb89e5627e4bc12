/*
 * Plugin start-up prepares the local database, then registers the PDF and network printer services
 * with the key manager. It then creates one printer device per stored configuration, but only for
 * a service whose key check passes. If creating or checking the database throws, the error is
 * logged and Start returns before any service or device is registered. SetUp, Restart and Stop do
 * nothing.
 */
using System;
using ManagedFramework.Plugin;
using ManagedFramework.KeyManager;
using PluginSyneRia.DBStore.PluginSyneRia;
using ManagedFramework.Device.Printer;
using System.Collections.Generic;


namespace SyneRia
{
    class StartPlugin : IPluginProcessor
    {
    

        public void SetUp()
        {
        }

        public void Start()
        {
            try
            {
                // A missing database file is created; an existing one only has its tables checked.
                if (!System.IO.File.Exists(EntityBase.SQLFullName))
                {
                    DatabaseFile.CreateDatabase();
                }
                else
                {
                    DatabaseFile.CheckTables();
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
                // Without a usable database no service or device is set up.
                return;
            }
            // ServiceInfo is a value type filled field by field, so every field must be set before
            // it is passed on.
            ServiceInfo PdfPrinter;
            PdfPrinter.Name = "PDF_Printer";
            PdfPrinter.Caption = SyneRia.Resource.Resource.ConfigPdf;
            PdfPrinter.Code = EnvironmentInfo.PDF_CODE;

            ServiceInfo NetPrinter;
            NetPrinter.Name = "NET_Printer";
            NetPrinter.Caption = SyneRia.Resource.Resource.ConfigNetPrinter;
            NetPrinter.Code = EnvironmentInfo.NET_CODE;

            KeyManager.Instance.AddService(PdfPrinter.Name, PdfPrinter);
            KeyManager.Instance.AddService(NetPrinter.Name, NetPrinter);
            // Devices are added after both services are registered, and each add method returns
            // early if its stored key check fails.
            AddNetPrinterDevices();
            AddPdfPrinterDevices();
        }

        internal static void AddPdfPrinterDevices()
        {
            if (!KeyManager.CheckStoredKey(EnvironmentInfo.PDF_CODE))
            {
                return;
            }

            ConfigPdfRepository configPdfRepository = new ConfigPdfRepository();
            List<ConfigPdf> list = configPdfRepository.ToList();
            // A null or empty list creates no devices.
            if (list != null && list.Count > 0)
            {
                foreach (var configPdf in list)
                {
                    // Each stored PDF configuration becomes a device registered under its Instance
                    // value.
                    PrinterService.Instance.CreatePrinterDevice(configPdf.Instance, new SyneRia.PdfPrinter.PdfPrinterDriver("Printer", configPdf.Instance));
                }
            }
        }

        internal static void AddNetPrinterDevices()
        {
            if (!KeyManager.CheckStoredKey(EnvironmentInfo.NET_CODE))
            {
                return;
            }

            ConfigNetPrinterRepository configNetPrinterRepository = new ConfigNetPrinterRepository();
            List<ConfigNetPrinter> list = configNetPrinterRepository.ToList();
            if (list != null && list.Count > 0)
            {
                foreach (var configNetPrinter in list)
                {
                    PrinterService.Instance.CreatePrinterDevice(configNetPrinter.Instance, new SyneRia.HppclPrinter.HppclPrinterDriver("Printer", configNetPrinter.Instance));
                }
            }
        }

        public void Restart()
        {
        }

        public void Stop()
        {
        }
    }
}
