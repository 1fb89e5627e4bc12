/*
 * Turns a stream of characters from a UniPort into card numbers. The DoCharacterReceived override
 * buffers characters between framing codes and, on a terminator, hands the buffer to
 * processCardInfo. That method picks a decoder by Model, fills SiteCode and AccessCode, and raises
 * OnCardScanned only when the access code is nonzero. Model should be set before characters
 * arrive, because it decides which control codes start and end a frame.
 */
using System;
using System.ComponentModel;
using CR = SeltaTro.Serial.CardReader;

namespace SeltaTro.Serial {
public class CardReader : UniPort {
  public delegate void CardScanned(object sender);
  /// <summary>
  /// Holds the characters collected since the last reset code. It starts as null, and appending to
  /// null yields just the new character. Decoding a frame does not clear it.
  /// </summary>
  private string data;
  public event CardScanned OnCardScanned;
  public ulong AccessCode { get; protected set; }
  public CardReaderModel Model { get; set; }
  /// <summary>
  /// False while a frame is being decoded, and characters received in that window are dropped. The
  /// finally in processCardInfo always restores it.
  /// </summary>
  private bool CanScan = true;
  public ulong SiteCode { get; protected set; }
  private System.ComponentModel.IContainer components = null;

  public CardReader() {
    InitializeComponent();
  }

  public CardReader(IContainer container) {
    container.Add(this);

    InitializeComponent();
  }

  protected override void Dispose(bool disposing) {
    if(disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent() {
    components = new System.ComponentModel.Container();
  }

  protected override void DoCharacterReceived(char c) {
    if(CanScan) {
      // 0x01 and 0x0A always start a fresh buffer, and carriage return always ends a frame. For
      // Deister, 0x02 starts a frame and 0x03 ends it. For other models, 0x02 ends a frame and
      // 0x03 is ignored. Every other character is appended.
      switch((int)c) {
        case 0x01: //TRES Card reader
        case 0x0a://new row, new scan
          data = string.Empty;
          break;
        case 0x02:
          if(Model == CardReaderModel.Deister) {
            data = string.Empty;
          } else {
            processCardInfo(data);
          }
          break;
        case 0x03:
          if(Model == CardReaderModel.Deister) {
            processCardInfo(data);
          }
          break;
        case 13:
          processCardInfo(data);
          break;
        default:
          data = data + c;
          break;
      }
    }
  }

  private ulong CardData(string Data) {
    // Only the first 12 hex characters (48 bits) are parsed, so the trailing characters of a
    // 14-character HID frame are dropped.
    string temp = Data.Substring(0, 12);
    ulong card_data = Convert.ToUInt64(temp, 16);
    return card_data;
  }

  protected virtual ulong DecodeAccessCode(string Data) {
    if(Data.Length == 14) {//14 chars is 56 bits
      ulong card_data = CardData(Data);
      // The access code is bits 1 to 16 of the 48-bit value; bit 0 is shifted away.
      card_data >>= 1;
      card_data &= 0xFFFF;
      return card_data;
    }
    return 0;
  }

  protected virtual ulong DecodeSiteCode(string Data) {
    if(Data.Length == 14) {//14 chars is 56 bits
      ulong card_data = CardData(Data);
      // The site code is bits 17 to 20 of the same 48-bit value.
      card_data >>= 17;
      card_data &= 0x0F;//only the Sitecode bits
      return card_data;
    }
    return 0;
  }

  private void processDeister(string RFIDCode) {
    SiteCode = 0;
    if(RFIDCode.Length < 12) { AccessCode = 0; return; }

    // Keeps the 8 hex characters from index 4 (32 bits), and bits 7 to 22 of that value become the
    // access code. Deister frames never set a site code.
    RFIDCode = RFIDCode.Substring(4, 8);
    System.Diagnostics.Trace.WriteLine(string.Format("Deister: {0}", RFIDCode));
    ulong RFIDvalue = Convert.ToUInt64(RFIDCode, 16);
    RFIDvalue >>= 7;
    System.Diagnostics.Trace.WriteLine(string.Format("RFID value: {0}", RFIDvalue));
    AccessCode = RFIDvalue & 0xFFFF;
    System.Diagnostics.Trace.WriteLine(string.Format("Access Code: {0}", AccessCode));
  }

  private void processPatriot(string text) {
    SiteCode = 0;
    if(text.Length < 22) { AccessCode = 0; return; }
    // Takes hex characters 18 to 21 and keeps only their low 12 bits, so "1ABC" gives 0xABC =
    // 2748.
    string bytes = text.Substring(18, 4);
    System.Diagnostics.Trace.WriteLine(string.Format("bytes: {0}", bytes));
    ulong val = UInt64.Parse(bytes, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowHexSpecifier);
    ulong mask = 0x0FFF;// 12 bits
    AccessCode = val & mask;
    System.Diagnostics.Trace.WriteLine(string.Format("Access Code: {0}", AccessCode));
  }

  private void processCardInfo(string RFIDcode) {
    try {
      if(string.IsNullOrEmpty(RFIDcode)) {
        System.Diagnostics.Trace.WriteLine("Empty RFID string");
        return;
      }

      CanScan = false;
      System.Diagnostics.Trace.WriteLine(RFIDcode);

        // Simple and the default case parse the frame as decimal, and the default keeps only the
        // low 16 bits. A non-numeric frame throws out of this method after CanScan is reset.
        switch(Model) {
          case CardReaderModel.TRES:
            SiteCode = 0;
            AccessCode = GetTag(RFIDcode);
            break;
          case CardReaderModel.HID:
            SiteCode = DecodeSiteCode(RFIDcode);
            AccessCode = DecodeAccessCode(RFIDcode);
            break;
          case CardReaderModel.Deister:
            processDeister(RFIDcode);
            break;
          case CardReaderModel.Simple:
            SiteCode = 0;
            AccessCode = Convert.ToUInt64(RFIDcode);
            break;
            case CardReaderModel.Patriot:
            processPatriot(RFIDcode);
            break;
          default:
            SiteCode = 0;
            AccessCode = Convert.ToUInt64(RFIDcode) & 0xFFFF;
            break;
        }

      // A zero result raises no event, whether it comes from a rejected frame length or a real
      // zero.
      if(AccessCode != 0) DoCardScanned();
    }
    finally {
      CanScan = true;
    }
  }

  private ulong GetTag(string Data) {
    if(Data.Length != 24)//12 bytes, 24 hex chars
      return 0;

    // Takes five hex characters from index 4 (20 bits), shifts right by 3 and cuts to 16 bits. For
    // example, "12345" gives 0x12345 >> 3 = 0x2468 = 9320.
    string temp = Data.Substring(4, 5);
    ulong card_data = Convert.ToUInt64(temp, 16);

    ulong t2 = card_data >> 3;
    t2 &= 0xFFFF;
    return t2;
  }

  /// <summary>
  /// Handler exceptions are logged and swallowed, so a failing subscriber cannot break the receive
  /// path.
  /// </summary>
  protected virtual void DoCardScanned() {
    try {
      if(OnCardScanned != null)
        OnCardScanned(this);
    }
    catch(System.Exception e) { System.Diagnostics.Trace.WriteLine(e.ToString()); }
  }
}
}
