/*
 * An FTP error that carries a numeric reply code, which is 500 unless a constructor taking a code
 * sets it. ToString gives the code, a space and the message as one reply line, such as 550 File
 * not found. FtpTransferThread writes that line back to the client.
 */
using System;

namespace BranoMex.InternetPack.Ftp
{
  [Serializable]
  public class FtpException : ApplicationException
  {
    private int fCode;
    public int Code
    {
      get { return fCode; }
    }
    public override string ToString()
    {
      return String.Format("{0} {1}", fCode, Message);
    }
    public FtpException()
    {
      fCode = 500;
    }
    public FtpException(string message)
      : base(message)
    {
      fCode = 500;
    }
    public FtpException(string message, Exception e)
      : base(message, e)
    {
      fCode = 500;
    }
    public FtpException(int intCode, string message)
      : this(message)
    {
      fCode = intCode;
    }
    public FtpException(string message, int intCode)
      : this(message)
    {
      fCode = intCode;
    }
    public FtpException(string message, int intCode, Exception e)
      : this(message, e)
    {
      fCode = intCode;
    }
  }
}
