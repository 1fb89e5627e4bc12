/*
 * Holds one repository object per table, SentFile, SentFileOptions and WeighingExport, all created
 * together in the constructor; Config builds one instance and exposes it as ConfigRepository, and
 * the setters are private.
 */
namespace CSV.DBStore
{
  internal class DataRepository 
  {
    public DataRepository()
    {
      this.SentFile = new CSV.DBStore.SentFile.SentFileRepository();
      this.SentFileOptions = new CSV.DBStore.SentFileOptions.SentFileOptionsRepository();
      this.WeighingExport = new CSV.DBStore.WeighingExport.WeighingExportRepository();
    }

    public CSV.DBStore.SentFile.SentFileRepository SentFile { get; private set; }
    public CSV.DBStore.SentFileOptions.SentFileOptionsRepository SentFileOptions { get; private set; }
    public CSV.DBStore.WeighingExport.WeighingExportRepository WeighingExport { get; private set; }
  }
}
