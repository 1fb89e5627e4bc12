/*
 * Talks to the scale returned by ScaleListByNumber(0) to create, read, list and delete stored
 * weighing records, and turns its semicolon-separated replies into EVDELIXWeight or
 * EVDELIXFileInfo objects. Each scale call returns a list: element 1 carries the data, and element
 * 0 is checked for "void" and, for listings, holds the page count. Single-record reads share
 * StoreRetValInEVDELIXWeight. The listing methods first fetch page 0, then fetch the remaining
 * pages and parse the joined buffer. Depending on the method, a failure becomes null, an
 * error-status record or a partial dictionary.
 */
using System;
using System.Collections.Generic;
using ScaleDefinition;
using System.Windows.Forms;
using CbCommunication;

namespace CbWeightViewer
{
  class EVDELIXWeightManager
  {
    private int DataChecksum { get; set; }

    public EVDELIXWeightManager()
    {
      DataChecksum = 0;
    }

    internal EVDELIXWeight EvdelixNew(string Scale, string Hold, string Wait)
    {
      EVDELIXWeight tmpEVDELIXWeight = new EVDELIXWeight();
      try
      {
        List<string> retVal = ScaleManager.Instance.ScaleListByNumber(0).EvdelixNew(Scale, Hold, Wait);
        // A "void" in either element means there is no record, so null is returned instead of an
        // error record; an exception, including a list that is too short, becomes EVDELIX_ERR_NEW
        // below.
        if (retVal[0] == "void" || retVal[1] == "void")
          return null;          

        StoreRetValInEVDELIXWeight(retVal[1], tmpEVDELIXWeight);
      }
      catch
      {
        tmpEVDELIXWeight.ClearSetError(EVDELIXWeightStatus.EVDELIX_ERR_NEW);
      }
      return tmpEVDELIXWeight;
    }

    internal EVDELIXWeight EvdelixGetLast()
    {
      EVDELIXWeight tmpEVDELIXWeight = new EVDELIXWeight();
      try
      {
        List<string> retVal = ScaleManager.Instance.ScaleListByNumber(0).EvdelixGetLast(string.Empty, string.Empty, string.Empty);
        if (retVal[0] == "void" || retVal[1] == "void")
          return null;          

        StoreRetValInEVDELIXWeight(retVal[1], tmpEVDELIXWeight);
      }
      catch
      {
        tmpEVDELIXWeight.ClearSetError(EVDELIXWeightStatus.EVDELIX_ERR_NEW);
      }
      return tmpEVDELIXWeight;
    }
    
    internal EVDELIXWeight EvdelixShowEvdelix(int id)
    {
      EVDELIXWeight tmpEVDELIXWeight = new EVDELIXWeight();
      try
      {
        List<string> retVal = ScaleManager.Instance.ScaleListByNumber(0).EvdelixShowEvdelix(id.ToString(), string.Empty, string.Empty);
        if (retVal[0] == "void" || retVal[1] == "void")
          return null;          

        StoreRetValInEVDELIXWeight(retVal[1], tmpEVDELIXWeight);
      }
      catch
      {
        // Only Status is changed here, so any fields parsed before the failing one keep their
        // values.
        tmpEVDELIXWeight.Status = EVDELIXWeightStatus.EVDELIX_ERR_SHOW_TABLE;
      }
      return tmpEVDELIXWeight;
    }

    internal Dictionary<int, EVDELIXWeight> EvdelixShowDate(DateTime day)
    {
      Dictionary<int, EVDELIXWeight> weights = new Dictionary<int, EVDELIXWeight>();
      try
      {

        string date = day.ToString("yyyy-MM-dd");
        List<string> retVal = ScaleManager.Instance.ScaleListByNumber(0).EvdelixShowDate(date, "0", string.Empty);
        if (retVal[0] == "void" || retVal[1] == "void")
          return weights;          

        string[] stringSeparator = new string[] { ";" };
        // The first field of element 0 in the page-0 reply is the number of further pages; pages 1
        // through that number are appended to the page-0 data.
        int rows = Convert.ToInt32(retVal[0].Split(stringSeparator, StringSplitOptions.None)[0]);
        string totalBuf = retVal[1];
        for (int o = 1; o <= rows; o++)
        {
          retVal = ScaleManager.Instance.ScaleListByNumber(0).EvdelixShowDate(date, o.ToString(), string.Empty);
          // A page answering "void" is skipped, and the remaining pages are still fetched.
          if (retVal[0] == "void" || retVal[1] == "void")
            continue;
          totalBuf = totalBuf + retVal[1];
          // DoEvents lets the window repaint and handle input between the scale calls.
          Application.DoEvents();
        }
        int error = -1;
        string[] weightStrings = totalBuf.Split(stringSeparator, StringSplitOptions.None);
        // The buffer is read as pairs of an ID and a second field that this method skips; stopping
        // at Length - 1 drops the empty piece after a trailing separator. Example: "5;x;7;y;"
        // splits into five pieces and yields IDs 5 and 7.
        for (int i = 0; i < weightStrings.Length - 1; i += 2)
        {
          // These entries carry only an ID and a success status; their weights keep the empty
          // default objects.
          EVDELIXWeight tmpEVDELIXWeight = new EVDELIXWeight();
          tmpEVDELIXWeight.ID = Convert.ToInt32(weightStrings[i]);
          tmpEVDELIXWeight.Status = EVDELIXWeightStatus.EVDELIX_SUCCESS;
          if (!weights.ContainsKey(tmpEVDELIXWeight.ID))
          {
            weights.Add(tmpEVDELIXWeight.ID, tmpEVDELIXWeight);
          }
          else
          {
            // Repeated IDs get negative keys counting down from -1, so IDs 5, 5, 5 end up under
            // keys 5, -1 and -2.
            weights.Add(error--, tmpEVDELIXWeight);
          }
        }
      }
      catch
      {
        // On a parse error, every entry already added is marked EVDELIX_ERR_SHOW_TABLE, and the
        // partial dictionary is still returned.
        foreach (EVDELIXWeight tmpEVDELIXWeight in weights.Values)       
        {
          tmpEVDELIXWeight.Status = EVDELIXWeightStatus.EVDELIX_ERR_SHOW_TABLE;
        }
      }
      return weights;
    }

    internal string EvdelixDelete(int days)
    {
      try
      {
        // Requests below 180 are raised to 180, so a value of 30 is sent as "180".
        if (days < 180)
          days = 180;
        List<string> retVal = ScaleManager.Instance.ScaleListByNumber(0).EvdelixDelete(days.ToString(), string.Empty, string.Empty);
        if (retVal[0] == "void" || retVal[1] == "void")
          return null;
        
        // The data element is passed back as it is; null covers both a "void" reply and any
        // exception.
        return retVal[1];
      }
      catch
      {
        return null;
      }
    }

    internal Dictionary<int, EVDELIXFileInfo> EvdelixShowDele(int days)
    {
      Dictionary<int, EVDELIXFileInfo> info = new Dictionary<int, EVDELIXFileInfo>();
      try
      {
        // Uses the same lower bound of 180 as EvdelixDelete.
        if (days < 180)
          days = 180;
        List<string> retVal = ScaleManager.Instance.ScaleListByNumber(0).EvdelixShowDele(days.ToString(),
          "0", string.Empty);
        if (retVal[0] == "void" || retVal[1] == "void")
          return info;
        
        string[] seps = new string[] { ";" };
        int rows = Convert.ToInt32(retVal[0].Split(seps, StringSplitOptions.None)[0]);
        string totBuf = retVal[1];
        for (int o = 1; o <= rows; o++)
        {
          retVal = ScaleManager.Instance.ScaleListByNumber(0).EvdelixShowDele(days.ToString(), o.ToString(), string.Empty);
          if (retVal[0] == "void" || retVal[1] == "void")
            continue;

          totBuf = totBuf + retVal[1];
          Application.DoEvents();
        }
        string[] evdelixInfos = totBuf.Split(seps, StringSplitOptions.None);
        EVDELIXFileInfo tmpEVDELIXInfo;
        int counter = 1;
        // Each triple of From, To and Date becomes an entry keyed 1, 2, 3 in reply order; for
        // example, "1;10;a;11;20;b;" gives keys 1 and 2.
        for (int i = 0; i < evdelixInfos.Length - 1; i += 3)
        {
          tmpEVDELIXInfo = new EVDELIXFileInfo();
          tmpEVDELIXInfo.From = Convert.ToInt32(evdelixInfos[i]);
          tmpEVDELIXInfo.To = Convert.ToInt32(evdelixInfos[i + 1]);
          tmpEVDELIXInfo.Date = evdelixInfos[i + 2];

          info.Add(counter++, tmpEVDELIXInfo);          
        }
      }
      catch
      {
      
      }
      // Any exception, such as a non-numeric page count or field, ends parsing and returns the
      // entries added so far.
      return info;
    }

    internal bool GetScaleName(int scaleNbr, out string scale)
    {
      scale = null;
      List<string> scaleNameList = ScaleManager.Instance.ScaleNameList;
      // scaleNbr counts from 1: with three names, 3 reads index 2 and 4 returns false.
      if ((scaleNameList.Count <= 0) || (scaleNameList.Count < scaleNbr))
      {
        return false;
      }
      scale = scaleNameList[scaleNbr - 1];
      return true;
    }

    internal bool StoreRetValInEVDELIXWeight(string retVal, EVDELIXWeight tmpEVDELIXWeight)
    {
      // The reply needs at least 32 fields; fewer fields, or a non-numeric one where a number is
      // parsed, throws to the caller, and the method otherwise returns true.
      string[] retValStr = retVal.Split(new char[] { ';' });      
      tmpEVDELIXWeight.ID = Convert.ToInt32(retValStr[0]);
      tmpEVDELIXWeight.Device = retValStr[1];
      // Each weight takes six consecutive fields, starting at indexes 2, 8, 14 and 20.
      tmpEVDELIXWeight.Weight1 = new EVDELIXWeightInfo(retValStr[2], retValStr[3], retValStr[4],
        retValStr[5], retValStr[6], retValStr[7]);
      tmpEVDELIXWeight.Weight2 = new EVDELIXWeightInfo(retValStr[8], retValStr[9], retValStr[10],
        retValStr[11], retValStr[12], retValStr[13]);
      tmpEVDELIXWeight.Weight3 = new EVDELIXWeightInfo(retValStr[14], retValStr[15], retValStr[16],
        retValStr[17], retValStr[18], retValStr[19]);
      tmpEVDELIXWeight.Weight4 = new EVDELIXWeightInfo(retValStr[20], retValStr[21], retValStr[22],
        retValStr[23], retValStr[24], retValStr[25]);
      tmpEVDELIXWeight.Counter = Convert.ToInt32(retValStr[26]);
      // Field 27 needs at least 14 characters laid out as yyyyMMddHHmmss and becomes "yyyy/MM/dd
      // HH:mm:ss"; shorter text throws.
      tmpEVDELIXWeight.TimeString = retValStr[27].Substring(0, 4) + "/" +
                                     retValStr[27].Substring(4, 2) + "/" +
                                     retValStr[27].Substring(6, 2) + " " +
                                     retValStr[27].Substring(8, 2) + ":" +
                                     retValStr[27].Substring(10, 2) + ":" +
                                     retValStr[27].Substring(12, 2);
      tmpEVDELIXWeight.CheckSum = Convert.ToInt32(retValStr[28], 16);
      tmpEVDELIXWeight.CheckSumData = (Convert.ToInt32(retValStr[29]) != 0);
      tmpEVDELIXWeight.CheckSumInfo = (Convert.ToInt32(retValStr[30]) != 0);
      // The numeric field is cast directly to the status enum, and the cast accepts any integer.
      tmpEVDELIXWeight.Status = (EVDELIXWeightStatus)Convert.ToInt32(retValStr[31]);
      return true;
    }
  }

  /// <summary>
  /// Holds one From, To and Date triple parsed by EvdelixShowDele.
  /// </summary>
  class EVDELIXFileInfo
  {
    public string Date { get; set; }
    public int From { get; set; }
    public int To { get ; set ; }

    public EVDELIXFileInfo() 
    {
    }
  }
}
