/*
 * Holds the fixed 28-byte header written before each binary message body and exposes its fields as
 * properties. Bytes 0-4 carry the signature and version characters, byte 5 the flags, byte 6 the
 * message type and bytes 12-27 the client GUID; the other bytes stay zero here. A new header
 * starts with the signature and version filled in, while one read from a stream is checked for
 * signature and version range before any field is used. Callers set type, compression and client
 * ID, then WriteToStream copies all 28 bytes out.
 */
using System;
using System.IO;
using BranoMex.SDK.Exceptions;
using BranoMex.SDK.Helpers;

namespace BranoMex.SDK
{
  public class BinHeader
  {
    /// <summary>
    /// The client GUID ends exactly at this size: offset 12 + 16 bytes = 28.
    /// </summary>
    const int BIN_HEADER_SIZE = 28; // array size for binary header data
    const Byte BINMESSAGE_FLAG_COMPRESSED = 1;

    const int OFFSET_MESSAGE_FLAGS = 5;
    const int OFFSET_MESSAGE_TYPE = 6;
    const int OFFSET_CLIENTID = 12;

    const int MESSAGE_TYPE_MESSAGE = 0;
    const int MESSAGE_TYPE_EXCEPTION = 1;
    const int MESSAGE_TYPE_EVENT = 2;
    const int MESSAGE_TYPE_POLL = 128;
    const int MESSAGE_TYPE_POLLRESPONSE = 129;

    public const int MINIMUM_SUPPORTED_MESSAGE_VERSION = 107;
    public const int MAXIMUM_SUPPORTED_MESSAGE_VERSION = 107;

    byte[] fHeader;

    /// <summary>
    /// Only the first five bytes are set; flags, type byte (0, read back as Request) and client ID
    /// stay zero until assigned.
    /// </summary>
    public BinHeader()
    {
      fHeader = new byte[BIN_HEADER_SIZE];
      fHeader[0] = (byte)'R';
      fHeader[1] = (byte)'O';
      fHeader[2] = (byte)'1';
      fHeader[3] = (byte)'0';
      fHeader[4] = (byte)'7';
    }

    /// <summary>
    /// Copies at most 28 bytes, so 20 bytes of input leave bytes 20-27 zero; unlike ReadFromStream,
    /// nothing is validated here.
    /// </summary>
    public BinHeader(byte[] aData)
    {
      fHeader = new byte[BIN_HEADER_SIZE];
      Array.Copy(aData, fHeader, fHeader.Length > aData.Length ? aData.Length : fHeader.Length);
    }

    public void WriteToStream(Stream iStream)
    {
      iStream.Write(fHeader, 0, BIN_HEADER_SIZE);
    }

    public void ReadFromStream(Stream iStream)
    {
      int lReadBytes = iStream.Read(fHeader, 0, BIN_HEADER_SIZE);
      if (lReadBytes != BIN_HEADER_SIZE)
        BinHelpers.UnexpectedEndOfStream();
      // Signature is checked first, then the version must fall inside the supported range, each
      // failure throwing with its own text.
      if (!SignatureValid)
        throw new InvalidStreamException("Invalid BinMessage signature found\r\r" + BinHelpers.AnsiStringFromBuffer(fHeader), iStream);
      if (MessageVersion < MINIMUM_SUPPORTED_MESSAGE_VERSION)
        throw new InvalidStreamException("Unsupported BinMessage " + MessageVersion + " version found; at least " + MINIMUM_SUPPORTED_MESSAGE_VERSION + " or above is required.", iStream);
      if (MessageVersion > MAXIMUM_SUPPORTED_MESSAGE_VERSION)
        throw new InvalidStreamException("Unsupported BinMessage " + MessageVersion + " version found; " + MAXIMUM_SUPPORTED_MESSAGE_VERSION + " is the latest supported version.", iStream);
    }

    public int MessageVersion
    {
      // Treats bytes 2-4 as ASCII digits: '1','0','7' gives 1*100 + 0*10 + 7 = 107; non-digit
      // bytes give arbitrary, even negative, values that fail the range check.
      get { return (fHeader[2] - '0') * 100 + (fHeader[3] - '0') * (10) + (fHeader[4] - '0'); }
    }

    public Boolean Compressed
    {
      get { return ((fHeader[OFFSET_MESSAGE_FLAGS] & BINMESSAGE_FLAG_COMPRESSED) == BINMESSAGE_FLAG_COMPRESSED); }

      // Assigns the whole flags byte, so any other bits in it are cleared rather than kept.
      set
      {
        if (value)
        {
          fHeader[OFFSET_MESSAGE_FLAGS] = BINMESSAGE_FLAG_COMPRESSED;
        }
        else
        {
          fHeader[OFFSET_MESSAGE_FLAGS] = 0;
        }
      }
    }

    public bool SignatureValid
    {
      get
      {
        // Only the first two bytes make the signature; the version digits are judged separately by
        // VersionValid.
        return fHeader[0] == (byte)'R' && fHeader[1] == (byte)'O';
      }
    }

    public bool VersionValid
    {
      get
      {
        int lVersionNumeric = MessageVersion;
        return lVersionNumeric >= MINIMUM_SUPPORTED_MESSAGE_VERSION && lVersionNumeric <= MAXIMUM_SUPPORTED_MESSAGE_VERSION;
      }
    }

    public bool HeaderValid
    {
      get
      {
        return SignatureValid && VersionValid;
      }
    }

    public MessageType MessageType
    {
      get
      {
        // Any type byte outside the five known values throws instead of falling back to a default.
        switch (fHeader[OFFSET_MESSAGE_TYPE])
        {
          case MESSAGE_TYPE_MESSAGE:
            return MessageType.Request;
          case MESSAGE_TYPE_EXCEPTION:
            return MessageType.Exception;
          case MESSAGE_TYPE_EVENT:
            return MessageType.Event;
          case MESSAGE_TYPE_POLL:
            return MessageType.Poll;
          case MESSAGE_TYPE_POLLRESPONSE:
            return MessageType.PollResponse;
          default:
            throw new Exception(string.Format("Invalid or unspported Message Type '{0}'.", fHeader[OFFSET_MESSAGE_TYPE]));
        }
      }
      set
      {
        switch (value)
        {
          case MessageType.Request:
          // Request and Response share byte 0, so a Response header reads back as Request.
          case MessageType.Response:
            fHeader[OFFSET_MESSAGE_TYPE] = MESSAGE_TYPE_MESSAGE;
            break;
          case MessageType.Exception:
            fHeader[OFFSET_MESSAGE_TYPE] = MESSAGE_TYPE_EXCEPTION;
            break;
          case MessageType.Event:
            fHeader[OFFSET_MESSAGE_TYPE] = MESSAGE_TYPE_EVENT;
            break;
          case MessageType.Poll:
            fHeader[OFFSET_MESSAGE_TYPE] = MESSAGE_TYPE_POLL;
            break;
          case MessageType.PollResponse:
            fHeader[OFFSET_MESSAGE_TYPE] = MESSAGE_TYPE_POLLRESPONSE;
            break;
          default:
            throw new Exception(string.Format("Invalid or unspported Message Type '{0}'.", value));
        }
      }
    }

    public Guid ClientID
    {
      get
      {
        byte[] a = new byte[16];
        // Takes bytes 12-27 in the same order the setter stores ToByteArray, so an assigned Guid
        // reads back unchanged.
        BinHelpers.CopyBuffer(fHeader, a, OFFSET_CLIENTID, 0, 16);
        return new Guid(a);
      }

      set
      {
        BinHelpers.CopyBuffer(value.ToByteArray(), fHeader, 0, OFFSET_CLIENTID, 16);
      }
    }

  }
}
