/*
 * Declares progress and completion callbacks for a data load that a caller can stop; progress
 * carries an index and an item count.
 */
using System;

namespace DBLib.DataManager
{
  public delegate void DataLoadingHandler(Int32 index, Int32 itemsNumber);
  public delegate void EndDataLoadingHandler(Object result);

  public interface IDataLoader
  {
    event DataLoadingHandler DataLoading;
    event EndDataLoadingHandler EndDataLoading;

    void StopDataLoading();
  }
}
