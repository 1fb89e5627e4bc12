/*
 * Hands each print job to a print component with a .pdf target path, then queues the finished file
 * for mail and FTP delivery and cleans up old delivered files. Initialize loads the instance's
 * configuration into fields. Execute picks the output folder and a unique or fixed file name, and
 * PrintFile passes the command on with any page settings. ComposePrint turns one layout command
 * and data row into command strings through the parser. pFileName is shared state: Execute sets it
 * and ToEndPrint records it, sends pending files, purges old ones and clears it, so Execute must
 * run before ToEndPrint for each job.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;
using System.Collections.Generic;
using System.Globalization;

using ManagedFramework;
using ManagedFramework.Device.Printer;
using ManagedFramework.Device.Printer.Command;
using DesignPatterns;
using AdvUIControls.Messagebox;
using PluginSyneRia.DBStore.PluginSyneRia;
using SyneRia.ExtensionPoint;
using SyneRia.Resource;

namespace SyneRia.PdfPrinter
{
    public sealed class PdfPrinterDriver: IPrinterDriver
    {
        private string pServiceName;
        /// <summary>
        /// Key used to select the configuration rows, and also passed on with every job to
        /// GeneratePrinting.
        /// </summary>
        private string pInstanceName;
        private string w_driver = "PDF";
        private string w_FileName = String.Empty;
        private string w_path = String.Empty;
        private PageSettings pPageSettings;
        /// <summary>
        /// When true, Execute reuses the same target name for every job; when false it builds a new
        /// name that no existing file uses.
        /// </summary>
        private bool pOverwrite = true;
        private PdfPrinterParser pParser = new PdfPrinterParser();
        
        private IPrint pPrintDriver;
        /// <summary>
        /// Holds one row per produced PDF with its mail and FTP flags and sent date; ToEndPrint and
        /// sendFileFTP both read and update it, so rows outlive a single job.
        /// </summary>
        private readonly ConfigTxPdfFileRepository pRepository = new ConfigTxPdfFileRepository();
        /// <summary>
        /// The recipient lists stay empty unless mail is enabled and the matching configuration
        /// field is filled.
        /// </summary>
        private List<string> pMailTo = new List<string>();
        private List<string> pMailCc = new List<string>();
        private List<string> pMailBcc = new List<string>();
        /// <summary>
        /// Full output path of the current job, with .pdf appended by Execute; read by PrintFile
        /// and ToEndPrint, then reset to empty.
        /// </summary>
        private string pFileName = string.Empty;
        private string pSubject = string.Empty;
        private string pText = string.Empty;
        
        private bool pEnableMail = false;
        private bool pEnableFtp = false;
        private string pHostFolder = string.Empty;
        /// <summary>
        /// Age in days after which delivered files are deleted; 0 turns the purge off.
        /// </summary>
        private int pDelTxPdfAfterDays = 0;
        
        private PrinterTypeEnum pPrinterType;

        public PdfPrinterDriver(string serviceName, string instanceName)
        {
            pServiceName = serviceName;
            pInstanceName = instanceName;
            pPrinterType = PrinterTypeEnum.PDF;
        }
        public PrinterCheckType Initialize()
        {
            ConfigPdfRepository repository = new ConfigPdfRepository();
            List<ConfigPdf> list = repository.SelectByInstance(pInstanceName);
            // Only the first configuration row for the instance is used. With no rows, the driver
            // keeps its defaults and reports NO_PRINTER.
            if (list == null || list.Count <= 0)
            {
                Log.LogFile.ReportError(new MFException(ExceptionCategory.MakePrint, ExceptionDetail.ObjectNotFound,
                    pInstanceName + " Network Printer - Instance not found."));
                return PrinterCheckType.NO_PRINTER;
            }
            ConfigPdf itm_par = list[0];

            w_FileName = itm_par.param_FileName;
            w_path = itm_par.MemoryDevice;
            pOverwrite = Convert.ToBoolean(itm_par.Overwrite);
            
            pEnableMail = Convert.ToBoolean(itm_par.param_EnableMail);
            if (pEnableMail)
            {
                if (!string.IsNullOrEmpty(itm_par.param_MailTo))
                  pMailTo = itm_par.param_MailTo.Split(new char[] {';',','}).ToList();
                if (!string.IsNullOrEmpty(itm_par.param_MailBcc))
                  pMailBcc = itm_par.param_MailBcc.Split(new char[] { ';', ',' }).ToList();
                if (!string.IsNullOrEmpty(itm_par.param_MailCc))
                  pMailCc = itm_par.param_MailCc.Split(new char[] { ';', ',' }).ToList();
                  
                // Subject and body are loaded only with mail on; an empty subject is later
                // replaced per file by its path.
                pSubject = itm_par.param_Subject;
                pText = itm_par.param_Text;
            }

            pEnableFtp = Convert.ToBoolean(itm_par.param_EnableFtp);
            // With no host folder configured, the FTP upload changes to an empty folder name.
            if (!string.IsNullOrEmpty(itm_par.param_HostFolder))
            {
              pHostFolder = itm_par.param_HostFolder ?? string.Empty;
            }

            if (itm_par.param_DelTxPdfAfterDays != null)
            {
                pDelTxPdfAfterDays = (int)itm_par.param_DelTxPdfAfterDays;
            }

            if (!string.IsNullOrEmpty(itm_par.param_PrintDriver))
            {
                // The driver is looked up by name in the shared print list; with no name
                // configured it stays null and null is passed to GeneratePrinting.
                pPrintDriver = Singleton<PrintManager>.Instance.PrintList[itm_par.param_PrintDriver];
            }

            return PrinterCheckType.OK;
        }
        public PrinterCheckType Execute(string command)
        {
            // The configured folder is the default target; it is replaced only by the fallback
            // below.
            string exportPath = w_path;
            if (!Directory.Exists(w_path))
            {
                if (YesNoMessage.ShowDialog(Resource.Resource.err_device_not_found) != DialogResult.Yes)
                {
                    return PrinterCheckType.OFF_LINE;
                }
                // The fallback folder is used only after the user says yes. Otherwise the job ends
                // with OFF_LINE and no file is made.
                exportPath = Path.EnvironmentInfo.Instance.ExternFolder;
            }
            // A file name from PrinterManager takes precedence over the configured one.
            string filename = PrinterManager.FileName;
            if (string.IsNullOrEmpty(filename))
            {
                if (pOverwrite)
                    pFileName = exportPath + '\\' + w_FileName;
                else
                {
                    // The timestamp prefix has one-second resolution, so two jobs in the same
                    // second collide and fall into the loop below.
                    pFileName = exportPath + '\\' + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss_", CultureInfo.InvariantCulture) + w_FileName;
                    int x = 1;
                    // Both forms are checked because .pdf is appended only at the end; with
                    // "report.pdf" taken, the tries are stamp plus "report_1", then "report_2",
                    // each later ending in .pdf. The stamp is re-read on each try, so it can move
                    // forward.
                    while (File.Exists(pFileName) || File.Exists(pFileName + ".pdf"))
                    {
                        if (w_FileName.Contains(".pdf"))
                        {
                            string fnm = w_FileName.Substring(0, w_FileName.LastIndexOf(".pdf", StringComparison.OrdinalIgnoreCase));
                            pFileName = exportPath + '\\' + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss_", CultureInfo.InvariantCulture) + fnm + "_" + x;
                        }
                        else
                        {
                            pFileName = exportPath + '\\' + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss_", CultureInfo.InvariantCulture) + w_FileName + "_" + x;
                        }
                        x++;
                    }
                }
            }
            else
            {
                pFileName = exportPath + '\\' + filename;
                int x = 1;

                // With overwrite on, this loop never runs and an existing file of that name is
                // reused; otherwise "ticket" with ticket.pdf present becomes "ticket_1", then
                // "ticket_2".
                while (!pOverwrite && (File.Exists(pFileName) || File.Exists(pFileName + ".pdf")))
                {
                    if (filename.Contains(".pdf"))
                    {
                        string fnm = filename.Substring(0, filename.LastIndexOf(".pdf", StringComparison.OrdinalIgnoreCase));
                        pFileName = exportPath + '\\' + fnm + "_" + x;
                    }
                    else
                    {
                        pFileName = exportPath + '\\' + filename + "_" + x;
                    }
                    x++;
                }
            }
            // Names built from a base ending in .pdf already carry it; the suffixed names had it
            // cut off and get it back here.
            if (!pFileName.EndsWith(".pdf"))
            {
                pFileName += ".pdf";
            }
            return PrintFile(command);
        }
        private PrinterCheckType PrintFile(string command)
        {
            NetPrintComponent npd = new NetPrintComponent(w_driver, "", "", pFileName);
            // Margins and orientation apply only if InitPageSettings was called before this job.
            if (pPageSettings != null)
            {
                npd.w_marginBottom = pPageSettings.marginBottom;
                npd.w_marginLeft = pPageSettings.marginLeft;
                npd.w_marginTop = pPageSettings.marginTop;
                npd.w_marginRight = pPageSettings.marginRight;
                npd.w_orientation = pPageSettings.orientation.ToString();
            }
            return npd.GeneratePrinting(pInstanceName, true, command, pPrintDriver);
        }
        public PrinterCheckType ToStartPrint()
        {
            return PrinterCheckType.OK;
        }
        public PrinterCheckType ToEndPrint()
        {
            if (pEnableFtp || pEnableMail)
            {
                // A row is recorded only when some delivery channel is on; the arguments are the
                // negated switches, so with only FTP enabled they are true and false.
                pRepository.Create(pFileName, null, !pEnableMail, !pEnableFtp);
            }
            
            if (pEnableMail)
            {
                // Every row not yet mailed is retried here, including files from earlier jobs
                // whose sending failed, newest Id first.
                List<ConfigTxPdfFile> list = pRepository.SelectBySentMail(false);
                if (list != null)
                {
                    foreach (ConfigTxPdfFile file in list.OrderByDescending(q => q.Id))
                    {
                        List<string> attachfile = new List<string>();
                        attachfile.Add(file.PdfFileName);
                        string subject = pSubject;
                        if (string.IsNullOrEmpty(subject))
                        {
                            subject = file.PdfFileName;
                        }
                        // The first failed send ends the loop, leaving that row and all older ones
                        // unmailed for the next job.
                        if (!EMail.Client.Manager.SendEmail(pMailTo, pMailCc, pMailBcc, subject, pText, attachfile))
                        {
                            break;
                        }
                        file.SentByMail = true;
                        // SentDate is stamped only when the other channel's flag is already set,
                        // so the date marks when both deliveries are done; the purge below keys on
                        // this date.
                        if (file.SentByFtp == true)
                        {
                            file.SentDate = DateTime.Now.ToShortDateString();
                        }
                        pRepository.Update(file);
                    }
                }
            }
            
            if (pEnableFtp)
            {
                // Loading the configuration first is what lets sendFileFTP find a client; without
                // it the upload step is skipped.
                FtpClient.Config.Manager.Load();
                sendFileFTP();
            }
            
            try
            {
                // Zero or negative values disable the purge entirely.
                if (pDelTxPdfAfterDays > 0)
                {
                    List<ConfigTxPdfFile> list = pRepository.SelectBySent(true);
                    if (list != null)
                    {
                        foreach (ConfigTxPdfFile file in list)
                        {
                            // A file sent on day D with a 7-day setting is removed from day D+7
                            // on. A date that fails to parse is caught by the outer handler, which
                            // also stops the rest of the list.
                            if (DateTime.Compare(DateTime.Today, DateTime.Parse(file.SentDate).AddDays(pDelTxPdfAfterDays)) >= 0)
                            {
                                try
                                {
                                    System.IO.File.Delete(file.PdfFileName);
                                }
                                catch (Exception exc)
                                {
                                    Log.LogFile.StoreError(exc);
                                }
                                finally
                                {
                                    // The row is removed even when the file could not be deleted,
                                    // so that file is not tried again.
                                    pRepository.Delete(file);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogFile.StoreError(exc);
            }

            // Cleared so the next job starts without a leftover path.
            pFileName = string.Empty;
            return PrinterCheckType.OK;
        }
        
        private void sendFileFTP()
        {
            try
            {
                if (FtpClient.Config.Manager.Client != null)
                {
                  // One connection and one folder change serve all pending files.
                  FtpClient.Config.Manager.Client.Connect();

                  FtpClient.Config.Manager.Client.ChangeDirectory(pHostFolder);
                  // Pending rows include files left over from earlier failed uploads.
                  List<ConfigTxPdfFile> list = pRepository.SelectBySentFtp(false);
                  if (list != null)
                  {
                      foreach (ConfigTxPdfFile file in list)
                      {
                          // Each file has its own handler, so one failed upload is logged and the
                          // loop moves on; that row keeps its unsent flag and is retried next
                          // time.
                          try
                          {
                              FileStream str = System.IO.File.OpenRead(file.PdfFileName);
                              FtpClient.Config.Manager.Client.SendFile(str, file.PdfFileName);
                              str.Close();
                              
                              file.SentByFtp = true;
                              if (file.SentByMail == true)
                              {
                                  file.SentDate = DateTime.Now.ToShortDateString();
                              }
                              pRepository.Update(file);
                          }
                          catch (Exception exc)
                          {
                              Log.LogFile.StoreError(exc);
                          }
                      }
                  }
                  // Reached only when connection, folder change and the loop all finished without
                  // an exception escaping to the outer handler.
                  FtpClient.Config.Manager.Client.Disconnect();
                }
            }
            catch (Exception exc)
            {
                Log.LogFile.StoreError(exc);
            }
        }
        public System.Collections.Generic.IEnumerable<string> ComposePrint(ManagedFramework.Device.Printer.Command.ICommand item, DataRow row)
        {

            List<string> cmd = new List<string>();

            // Enabled names a resource; when set and it resolves to false, the command is dropped
            // and an empty list is returned.
            if (!string.IsNullOrEmpty(item.Enabled) && !Convert.ToBoolean(ManagedFramework.Utility.RetrieveResource.Instance.TryRetrieveObject(item.Enabled)))
            {
                return cmd;
            }
            // Command names not listed here also yield an empty list.
            switch (item.Name)
            {
                case CommandName.DoubleField:
                    cmd.Add(pParser.printDoubleField(item, row));
                    break;
                case CommandName.SingleField:
                    cmd.Add(pParser.printSingleField(item, row));
                    break;
                case CommandName.MobileField:
                    cmd.Add(pParser.printMobileField(item, row));
                    break;
                case CommandName.Barcode:
                    cmd.Add(pParser.printBarcode(item, row));
                    break;
                case CommandName.MobileBarcode:
                    cmd.Add(pParser.printMobileBarcode(item, row));
                    break;
                case CommandName.Line:
                    cmd.Add(pParser.printLine(item));
                    break;
                case CommandName.Logo:
                    cmd.Add(pParser.printLogo(item));
                    break;
                case CommandName.Cut:
                    cmd.Add(pParser.printCut(item));
                    break;
                case CommandName.Feed:
                    cmd.Add(pParser.printFeed(item));
                    break;
                case CommandName.ListField:
                    // A list field can produce several command strings, so they are all appended.
                    cmd.AddRange(pParser.printListField(item, row));
                    break;
            }
            return cmd;

        }
        /// <summary>
        /// Reports OK without checking anything; the folder check happens in Execute.
        /// </summary>
        public PrinterCheckType CheckPrinter()
        {
            return PrinterCheckType.OK;
        }
        public bool Dispenser
        {
            get
            {
                return false;
            }
        }

        public PrinterTypeEnum PrinterType
        {
          get { return pPrinterType; }
        }

        /// <summary>
        /// Stored for PrintFile; it must be called before Execute for the settings to reach the
        /// job.
        /// </summary>
        public void InitPageSettings(PageSettings pageSettings)
        {
          this.pPageSettings = pageSettings;
        }
    }
}
