/*
 * Holds one stored weighing record as read from the scale: an ID, a device, four weight entries
 * with a Counter of how many are used, a time text, checksum values and a status.
 * EVDELIXWeightManager fills it through the internal setters. The two constructors and
 * ClearSetError give either a default shape or an error shape with null weights. ToString writes
 * every field as one semicolon-separated line, and ToXML writes only successful records, using
 * Counter to decide how many weight elements appear.
 */
using System;
using System.Text;
using ScaleDefinition;

namespace CbWeightViewer
{
  class EVDELIXWeight: IMPPWeight
  {
    private int pID;
    public int ID 
    {
      get { return pID; }
      internal set { pID = value; }
    }

    private EVDELIXWeightInfo pWeight1;
    public EVDELIXWeightInfo Weight1 
    {
      get { return pWeight1; }
      internal set { pWeight1 = value; }
    }

    private EVDELIXWeightInfo pWeight2;
    public EVDELIXWeightInfo Weight2 
    {
      get { return pWeight2; }
      internal set { pWeight2 = value; }
    }

    private EVDELIXWeightInfo pWeight3;
    public EVDELIXWeightInfo Weight3 
    {
      get { return pWeight3; }
      internal set { pWeight3 = value; }
    }

    private EVDELIXWeightInfo pWeight4;
    public EVDELIXWeightInfo Weight4 
    {
      get { return pWeight4; }
      internal set { pWeight4 = value; }
    }

    private string pDevice;
    public string Device 
    {
      get { return pDevice; }
      internal set { pDevice = value; }
    }

    private EVDELIXWeightStatus pStatus;
    public EVDELIXWeightStatus Status 
    {
      get { return pStatus; }
      internal set { pStatus = value; }
    }

    private string pTimeString;
    public string TimeString 
    {
      get { return pTimeString; }
      internal set { pTimeString = value; }
    }

    /// <summary>
    /// Number of weight entries in use; ToXML always emits Weight1, and emits Weight2, Weight3 and
    /// Weight4 only once Counter reaches 2, 3 and 4.
    /// </summary>
    private int pCounter;
    public int Counter 
    {
      get { return pCounter; }
      internal set { pCounter = value; }
    }

    /// <summary>
    /// The parser fills this from a hexadecimal field, so "1A" becomes 26.
    /// </summary>
    private int pCheckSum;
    public int CheckSum 
    {
      get { return pCheckSum; }
      internal set { pCheckSum = value; }
    }

    private bool pCheckSumData;
    public bool CheckSumData 
    { 
      get { return pCheckSumData; }
      internal set { pCheckSumData = value; }
    }

    private bool pCheckSumInfo;
    public bool CheckSumInfo 
    { 
      get { return pCheckSumInfo; }
      internal set { pCheckSumInfo = value; }
    }

    public EVDELIXWeight()
    {
      Weight1 = new EVDELIXWeightInfo();
      Weight2 = new EVDELIXWeightInfo();
      Weight3 = new EVDELIXWeightInfo();
      Weight4 = new EVDELIXWeightInfo();

      // Keeps ID -1 and status EVDELIX_ERR_SHOW_TABLE until a successful parse overwrites them. The
      // four weight objects are never null here.
      ID = -1;
      // Device starts as MetroVersionManager.SerialNumber and is replaced by field 1 when a reply
      // is parsed.
      Device = MetroVersionManager.SerialNumber;
      Status = EVDELIXWeightStatus.EVDELIX_ERR_SHOW_TABLE;
      Counter = 0;
      CheckSum = 0;
      CheckSumInfo = false;
      CheckSumData = false;
    }

    /// <summary>
    /// Builds an error result with null weights. ToString then falls back to the error line, and
    /// ToXML returns an empty string unless the status is EVDELIX_SUCCESS.
    /// </summary>
    public EVDELIXWeight(int EvdelixID, EVDELIXWeightStatus error)
    {
      Weight1 = null;
      Weight2 = null;
      Weight3 = null;
      Weight4 = null;
      ID = EvdelixID;
      Device = MetroVersionManager.SerialNumber;
      TimeString = string.Empty;
      Status = error;
      Counter = 0;
      CheckSum = 0;
      CheckSumInfo = false;
      CheckSumData = false;
    }

    public override string ToString()
    {
      string retStr;

      // With null weights, as after the error constructor or ClearSetError, the GetString calls
      // throw, and the catch writes the fallback line instead.
      try
      {
        retStr = string.Format(
          "{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11};{12}"
          , pID, pDevice, pWeight1.GetString(), 
          pWeight2.GetString(), pWeight3.GetString(), 
          pWeight4.GetString(), pCounter, pTimeString, 
          pCheckSum, pCheckSumData, pCheckSumInfo, pStatus, (int)pStatus);
      }
      catch 
      {
        // The fallback always reports S_NULL_POINTER, by name and by number, whatever Status
        // currently holds.
        retStr = 
          ";;;;;;;;;;;;;;;;;;;;;;;;;;;" + EVDELIXWeightStatus.S_NULL_POINTER +";" + 
          (int)EVDELIXWeightStatus.S_NULL_POINTER;
      }

      return retStr;
    }

    /// <summary>
    /// Turns a partly parsed or default record into an error result by resetting the other fields
    /// and nulling the weights; CheckSum is left at its current value.
    /// </summary>
    public void ClearSetError(EVDELIXWeightStatus error)
    {
      Status = error;
      pID = -1;
      pDevice = string.Empty;
      pWeight1 = null;
      pWeight2 = null;
      pWeight3 = null;
      pWeight4 = null;
      pCounter = 0;
      pTimeString = string.Empty;
      pCheckSumData = false;
      pCheckSumInfo = false;
    }

    public string ToXML()
    {
      // The status gate matters because error records have null weights, and the Trim calls below
      // dereference them.
      if (Status != EVDELIXWeightStatus.EVDELIX_SUCCESS)
        return string.Empty;

      string xml = string.Format(
          "<EVDELIX ID=\"{0}\"  Device=\"{1}\" Time=\"{2}\" Counter=\"{3}\">",
          ID, Device, TimeString, Counter);          
      xml += 
        string.Format("<Weight Scale=\"{0}\" Net=\"{1}\" Tare=\"{2}\"/>",
        Weight1.Scale, Weight1.Net.Trim(), Weight1.Tare.Trim());
      // Example: Counter 3 yields Weight1, Weight2 and Weight3 elements, while Counter 0 or 1
      // still yields Weight1 alone.
      if (Counter > 1)
        xml += 
          string.Format("<Weight Scale=\"{0}\" Net=\"{1}\" Tare=\"{2}\"/>",
          Weight2.Scale, Weight2.Net.Trim(), Weight2.Tare.Trim());
      if (Counter > 2)
        xml += 
          string.Format("<Weight Scale=\"{0}\" Net=\"{1}\" Tare=\"{2}\"/>",
          Weight3.Scale, Weight3.Net.Trim(), Weight3.Tare.Trim());
      if (Counter > 3)
        xml += 
          string.Format("<Weight Scale=\"{0}\" Net=\"{1}\" Tare=\"{2}\"/>",
          Weight4.Scale, Weight4.Net.Trim(), Weight4.Tare.Trim());      
      xml += "</EVDELIX>";
      return xml;
    }
  }
}
