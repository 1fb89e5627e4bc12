/*
 * Reads interface data from iphlpapi to get the device MAC address. It also finds the first
 * non-loopback IPv4 address through DNS. MakeStats gets the table size, then fetches each
 * interface row with GetIfEntry. PrivToPub copies each row into IFROW_HELPER. GetMACByte returns
 * the first non-loopback adapter's address, and GetMACString formats it as hex.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace Start
{
  public static class NetworkInfo
  {
    /// <summary>
    /// The managed copy of MIB_IFROW, with counters as int and octet totals as formatted strings.
    /// </summary>
    private struct IFROW_HELPER
    {
      public string Name;
      public int Index;
      public int Type;
      public int Mtu;
      public int Speed;
      public int PhysAddrLen;
      public byte[] PhysAddr;
      public int AdminStatus;
      public int OperStatus;
      public int LastChange;
      public int InOctets;
      public int InUcastPkts;
      public int InNUcastPkts;
      public int InDiscards;
      public int InErrors;
      public int InUnknownProtos;
      public int OutOctets;
      public int OutUcastPkts;
      public int OutNUcastPkts;
      public int OutDiscards;
      public int OutErrors;
      public int OutQLen;
      public string Description;
      public string InMegs;
      public string OutMegs;
    }

    /// <summary>
    /// The layout must match the native row: a 256-character Unicode name, a 6-byte physical
    /// address and a 256-byte description buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct MIB_IFROW
    {
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
      public string wszName;
      public uint dwIndex;
      public uint dwType;
      public uint dwMtu;
      public uint dwSpeed;
      public uint dwPhysAddrLen;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
      public byte[] bPhysAddr;
      public uint dwAdminStatus;
      public uint dwOperStatus;
      public uint dwLastChange;
      public uint dwInOctets;
      public uint dwInUcastPkts;
      public uint dwInNUcastPkts;
      public uint dwInDiscards;
      public uint dwInErrors;
      public uint dwInUnknownProtos;
      public uint dwOutOctets;
      public uint dwOutUcastPkts;
      public uint dwOutNUcastPkts;
      public uint dwOutDiscards;
      public uint dwOutErrors;
      public uint dwOutQLen;
      public uint dwDescrLen;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
      public byte[] bDescr;
    }

    [DllImport("iphlpapi")]
    private static extern int GetIfEntry(ref MIB_IFROW pIfRow);

    [DllImport("iphlpapi")]
    private static extern int GetIfTable(ref byte pIfRowTable, ref int pdwSize, int bOrder);

    /// <summary>
    /// Convert.ToInt32 throws OverflowException for any field it converts above int.MaxValue;
    /// the inbound counters and OutOctets wrap instead.
    /// </summary>
    [DebuggerStepThrough]
    private static IFROW_HELPER PrivToPub(MIB_IFROW pri)
    {
      IFROW_HELPER row = new IFROW_HELPER();
      row.Name = pri.wszName.Trim();
      row.Index = Convert.ToInt32(pri.dwIndex);
      row.Type = Convert.ToInt32(pri.dwType);
      row.Mtu = Convert.ToInt32(pri.dwMtu);
      row.Speed = Convert.ToInt32(pri.dwSpeed);
      row.PhysAddrLen = Convert.ToInt32(pri.dwPhysAddrLen);
      row.PhysAddr = pri.bPhysAddr;
      row.AdminStatus = Convert.ToInt32(pri.dwAdminStatus);
      row.OperStatus = Convert.ToInt32(pri.dwOperStatus);
      row.LastChange = Convert.ToInt32(pri.dwLastChange);
      row.InOctets = unchecked((int)pri.dwInOctets);
      row.InUcastPkts = unchecked((int)pri.dwInUcastPkts);
      row.InNUcastPkts = unchecked((int)pri.dwInNUcastPkts);
      row.InDiscards = unchecked((int)pri.dwInDiscards);
      row.InErrors = unchecked((int)pri.dwInErrors);
      row.InUnknownProtos = unchecked((int)pri.dwInUnknownProtos);
      row.OutOctets = unchecked((int)pri.dwOutOctets);
      row.OutUcastPkts = Convert.ToInt32(pri.dwOutUcastPkts);
      row.OutNUcastPkts = Convert.ToInt32(pri.dwOutNUcastPkts);
      row.OutDiscards = Convert.ToInt32(pri.dwOutDiscards);
      row.OutErrors = Convert.ToInt32(pri.dwOutErrors);
      row.OutQLen = Convert.ToInt32(pri.dwOutQLen);
      // Only the first dwDescrLen bytes are decoded as ASCII; the remaining buffer is ignored.
      row.Description = Encoding.ASCII.GetString(pri.bDescr, 0, Convert.ToInt32(pri.dwDescrLen));
      // ToMegs gets the raw unsigned counters, so these strings never show the wrapped values.
      row.InMegs = ToMegs(pri.dwInOctets);
      row.OutMegs = ToMegs(pri.dwOutOctets);
      return row;
    }

    [DebuggerStepThrough]
    private static string ToMegs(long lSize)
    {
      string unit = " B";
      // Up to 1000 stays in bytes. Above that, the value is divided by 1000 and rounded. For
      // example, 2600 becomes 3 and gives "3 KB".
      if (lSize > 1000L)
      {
        unit = " KB";
        lSize = (long)Math.Round(lSize / 1000d);
      }
      // The "###,###" format shows no digits for zero, so 0 gives only " B". Group separators
      // follow the current culture.
      return lSize.ToString("###,###") + unit;
    }

    private static void MakeStats(bool IgnoreLoopBack, out List<IFROW_HELPER> adapters)
    {
      int size = 0;
      byte probe = 0;
      // The first call passes a zero size so that the call reports the buffer size it needs.
      GetIfTable(ref probe, ref size, 0);
      byte[] table = new byte[size];
      GetIfTable(ref table[0], ref size, 0);
      // The entry count is taken from the first byte of the table. Rows are then fetched one by
      // one, by index from 1.
      int count = table[0];
      adapters = new List<IFROW_HELPER>(count);
      for (int index = 1; index <= count; index++)
      {
        MIB_IFROW entry = new MIB_IFROW();
        entry.dwIndex = Convert.ToUInt32(index);
        GetIfEntry(ref entry);
        IFROW_HELPER adapter = PrivToPub(entry);
        if (IgnoreLoopBack)
        {
          // The check is case-sensitive and runs against the ASCII description only.
          if (adapter.Description.IndexOf("Loopback") < 0)
          {
            adapters.Add(adapter);
          }
        }
        else
        {
          adapters.Add(adapter);
        }
      }
    }

    /// <summary>
    /// Each byte becomes two uppercase hex digits with no separators. For example, 0A 1B gives
    /// "0A1B".
    /// </summary>
    public static string GetMACString()
    {
      byte[] mac = GetMACByte();
      string result = string.Empty;
      for (int i = 0; i < mac.Length; i++)
      {
        result += mac[i].ToString("X2");
      }
      return result;
    }

    public static byte[] GetMACByte()
    {
      List<IFROW_HELPER> adapters;
      MakeStats(true, out adapters);
      // This is the first adapter left after the loopback filter. An empty list throws
      // ArgumentOutOfRangeException.
      return adapters[0].PhysAddr;
    }

    public static string LocalIpAddress
    {
      get
      {
        IPAddress[] addresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
        if (addresses == null)
        {
          return string.Empty;
        }
        foreach (IPAddress address in addresses)
        {
          string text = address.ToString();
          if (text != "127.0.0.1" && address.AddressFamily == AddressFamily.InterNetwork)
          {
            return text;
          }
        }
        return string.Empty;
      }
    }
  }
}
