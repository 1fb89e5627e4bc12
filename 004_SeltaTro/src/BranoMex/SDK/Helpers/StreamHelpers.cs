/*
 * Converts between streams, byte arrays and ANSI strings, and copies bytes between streams. The
 * string methods turn bytes into text through BinHelpers. The copy overloads, the file save and
 * the sized read into a new stream all run through the counted CopyFromStreamToStream loop.
 */
using System;
using System.IO;

namespace BranoMex.SDK.Helpers {
  public class StreamHelpers {
    /// <summary>
    /// Upper bound for the copy buffer; a smaller positive count shrinks the buffer to exactly that
    /// size.
    /// </summary>
    public static int BUFFER_SIZE = 262144;
    /// <summary>
    /// Rewinds first, so the whole stream is read whatever its position; the stream must support
    /// seeking and is left after the bytes read.
    /// </summary>
    public static byte[] StreamToBuffer(Stream iStream) {
      iStream.Seek(0, SeekOrigin.Begin);
      byte[] lBytes = new byte[iStream.Length];
      iStream.Read(lBytes, 0, lBytes.Length);
      return lBytes;
    }

    /// <summary>
    /// Passing true rewinds again after reading, so the caller can reuse the stream from its start.
    /// </summary>
    public static byte[] StreamToBuffer(Stream iStream, Boolean iResetStream) {
      byte[] result = StreamToBuffer(iStream);
      if (iResetStream) iStream.Seek(0, SeekOrigin.Begin);
      return result;
    }

    public static String StreamToString(Stream iStream) {
      byte[] buffer = StreamToBuffer(iStream);
      return BranoMex.SDK.Helpers.BinHelpers.AnsiStringFromBuffer(buffer);
    }

    /// <summary>
    /// Reads only from the current position to the end, without rewinding.
    /// </summary>
    public static String RestOfStreamToString(Stream aStream) {
      byte[] buffer = new byte[aStream.Length - aStream.Position];
      aStream.Read(buffer, 0, buffer.Length);

      return BranoMex.SDK.Helpers.BinHelpers.AnsiStringFromBuffer(buffer);
    }

    public static void WriteAnsiStringToStream(string aString, Stream aStream)
    {
        byte[] buffer = BranoMex.SDK.Helpers.BinHelpers.StringToAnsiStringBuffer(aString);
        aStream.Write(buffer, 0, buffer.Length);
    }

    public static long CopyFromStreamToStream(Stream source, Stream destination, long count) {
      if (null == source)
        throw new ArgumentNullException("source");

      if (null == destination)
        throw new ArgumentNullException("destination");

      // A zero count copies nothing and never touches either stream.
      if (count == 0)
        return 0;

      // A positive count copies exactly that many bytes; a negative count, as the two-argument
      // overload passes, copies until Read returns 0.
      bool unlimited = count > 0;

      int bufferSize = unlimited && count < BUFFER_SIZE ? (int)count : BUFFER_SIZE;
      byte[] buffer = new byte[bufferSize];

      long totalBytes = 0;
      long bytesCopied = 0;
      int bytes;
      // Each read asks for at most the bytes still owed, e.g. count 600000 reads 262144, 262144,
      // then 75712.
      while ((bytes = source.Read(buffer, 0, unlimited ? (int)Math.Min(bufferSize, count - bytesCopied) : bufferSize)) > 0)
      {
        totalBytes += bytes;
        int bytesToWrite;
        if (unlimited && totalBytes > count)
          bytesToWrite = bytes - (int)(totalBytes - count);
        else
          bytesToWrite = bytes;

        destination.Write(buffer, 0, bytesToWrite);
        bytesCopied += bytesToWrite;

        if (unlimited && bytesCopied == count)
          break;
      }

      // Reached when the source ended before count bytes arrived; negative counts never raise
      // this.
      if (unlimited && count != bytesCopied)
        throw new Exception(string.Format("Too few bytes read from stream ({0} expected but {1} read)", count, bytesCopied));

      return bytesCopied;
    }

    public static Stream ReadFromStreamToNewStream(Stream aSourceStream, long aSize)
    {
      MemoryStream destinationStream = new MemoryStream();
      CopyFromStreamToStream(aSourceStream, destinationStream, aSize);
      // Rewound so the caller reads the copied bytes from the start.
      destinationStream.Seek(0, SeekOrigin.Begin);
      return destinationStream;
    }

    public static long CopyFromStreamToStream(Stream iSourceStream, Stream iDestinationStream) {
        return CopyFromStreamToStream(iSourceStream, iDestinationStream, -1);
    }
    
    /// <summary>
    /// Writes the full stream from its start, overwriting any existing file, then restores the
    /// position it had on entry.
    /// </summary>
    public static void SaveStreamToFile (Stream iStream, string iFilename) {
      long originalPosition = iStream.Position;
      iStream.Seek(0, SeekOrigin.Begin);
      using (FileStream fs = new FileStream(iFilename, FileMode.Create)) {
        StreamHelpers.CopyFromStreamToStream(iStream, fs);
      }
      iStream.Seek(originalPosition, SeekOrigin.Begin);
    }
  }
}
