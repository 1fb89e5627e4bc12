/*
 * Declares a typed manager for EditableObject items that combines table metadata from IManager
 * with load events from IDataLoader. Most operations take an IDbCommand, so a caller can run
 * several of them on one command. The exceptions are the single-argument Insert and Update
 * overloads, SaveEmpty and Create.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DBLib.DataManager
{
  public interface IDataManager<T> : IManager, IDataLoader where T : DesignPatterns.EditableObject
  {
    Int32 Insert(T item);

    Int32 Insert(T item, IDbCommand command);

    Int32 Update(T item);

    Int32 Update(T item, IDbCommand command);

    void SaveEmpty(T item);

    Int32 Delete(T item, IDbCommand command);

    Int32 Delete(String filter, IDbCommand command);

    Int32 Print(String sortBy, Boolean ascending, String where, IDbCommand command);

    Int32 Print(T item, IDbCommand command);
 
    Int32 Count(String where, IDbCommand command);

    Int32 LastSize { get; }

    /// <summary>
    /// Pages results: startIndex is Int64 while itemNumber is Int32, and sortBy, ascending and
    /// where shape the page.
    /// </summary>
    List<T> Select(Int64 startIndex, Int32 itemNumber, String sortBy, Boolean ascending, String where, IDbCommand command);

    T Create();

    T Current { get; set; }

    void SetCurrent(T item, IDbCommand command);

    /// <summary>
    /// The position is nullable, so callers must handle a null result.
    /// </summary>
    Int32? GetPosition(T item, String sortBy, Boolean ascending, String where, IDbCommand command);
    
    String Filter { get; set; }

    DBLib.DispatcherConnection ConnectionManager { get; }
  }
}
