/*
 * Adds CSV export and import, each returning a nullable Boolean, to a loader that reports
 * progress.
 */
using DBLib.DataManager;
using System;

namespace DBLib.CSV
{
  public interface ICSVManager : IDataLoader
  {
    Boolean? ExportCSV(String root);
    
    Boolean? ImportCSV(String csvFileName);

    Boolean? ExportCSV(String root, String filter);
  }
}
