using System;
using System.IO;
using BranoMex.SDK;
using BranoMex.SDK.Types;

namespace SeltaTro.Utility
{
  #region Client
  public class FileServiceClient {

    #region Connect/Disconnect

    private static BranoMex.SDK.IpHttpClientChannel lClientChannel = null;



    #endregion

    #region Service Implementation

    private static IFileService lService;
    static string _Host;
    public static string URL { get { return string.Format("http://{0}:{1}/bin",Host, Port); } }
    public static string Host
    {
        get { return _Host; }
        set { _Host = value; }
    }

    static int _Port;
    public static int Port
    {
        get { return _Port; }
        set { _Port = value; }
    }

    public static void Connect()
    {
        // An existing channel is reused, so changes to Host or Port take effect only after
        // Disconnect.
        if (lClientChannel == null)
        {

            lClientChannel = new BranoMex.SDK.IpHttpClientChannel();

            lClientChannel.TargetUrl = URL;
            lService = CoFileService.Create(new BranoMex.SDK.BinMessage(), lClientChannel);
        }
    }
    public static void Disconnect()
    {

        // Also works when not connected; in that case it only clears the fields.
        if (lClientChannel != null)
            lClientChannel.Dispose();
        lService = null;
        lClientChannel = null;
    }
    	public static TFileInfo[] GetDirectory( String SearchPath)
	{
        // Exceptions from Connect or from the service call reach the caller after Disconnect has
        // run.
        try
        {
            Connect();
            return lService.GetDirectory( SearchPath);
        }
        finally
        {
            Disconnect();
        }
	}

	public static void GetFile( String RemoteFilename, String LocalFilename)
	{
        try
        {
            Connect();
            BranoMex.SDK.Types.Binary lData = lService.GetFile( RemoteFilename);
            // A null result writes no local file; otherwise FileMode.Create replaces any existing
            // file.
            if (lData != null)
            {
                using (System.IO.FileStream lStream = new System.IO.FileStream(LocalFilename, FileMode.Create, FileAccess.Write))
                {
                    lData.SaveToStream(lStream);
                    lStream.Flush();
                    lStream.Close();
                }
            }
        }
        finally
        {
            Disconnect();
        }

	}

	public static void PutFile( String RemoteFilename, String LocalFilename)
	{
        try
        {
            // The whole local file is read into memory before connecting.
            BranoMex.SDK.Types.Binary data = new BranoMex.SDK.Types.Binary();

            using (System.IO.FileStream fs = new System.IO.FileStream(LocalFilename, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // 5242880 bytes is 5 × 1024 × 1024. The throw happens before Connect, and the
                // finally block still runs Disconnect.
                if (fs.Length > 5242880)
                    throw new Exception("File is too large; this simple example only suppors files of 5MB or less.\r\nTo transfer larger files, it would be recommended to transfer parts of the file in separate chunks.");
                BranoMex.SDK.Helpers.StreamHelpers.CopyFromStreamToStream(fs, data);
            }
            Connect();
            lService.PutFile( RemoteFilename, data);
        }
        finally
        {
            Disconnect();
        }

	}

	public static Boolean DirectoryExists( String Directory)
	{
        try
        {
            Connect();
            return lService.DirectoryExists( Directory);
        }
        finally
        {
            Disconnect();
        }

	}

	public static void CreateDirectory( String Directory)
	{
        try
        {
            Connect();
            lService.CreateDirectory( Directory);
        }
        finally
        {
            Disconnect();
        }

	}

	public static void DeleteDirectory( String Directory)
	{
        try
        {
            Connect();
            lService.DeleteDirectory( Directory);
        }
        finally
        {
            Disconnect();
        }
	}

	public static Boolean FileExists( String Filename)
	{
        try
        {
            Connect();
            return lService.FileExists( Filename);
        }
        finally
        {
            Disconnect();
        }
	}

	public static void DeleteFile( String Filename)
	{
        try
        {
            Connect();
            lService.DeleteFile( Filename);
        }
        finally
        {
            Disconnect();
        }
	}
    #endregion
  }

  #endregion
}
