/*
 * Declares table metadata for a manager, most of it read-only; only TextHeader can be set, and
 * captions and data-source items are looked up by a string key.
 */
using System;
using System.Collections.Generic;

namespace DBLib.DataManager
{
  public interface IManager
  {
    String TableName { get; }
    
    String TableKey { get; }
    
    String TextHeader { get; set;}

    Boolean HasOwnTable { get; }

    Boolean AvailableOnPC { get; }

    Boolean ReadOnly { get; }

    List<String> FieldList { get; }

    String GetCaption(String key);

    ExtendedCaption GetExtendedCaption(String key);

    Dictionary<String, DataSourceItem> GetDataSourceItems(String bindingDataMember);
  }
}
