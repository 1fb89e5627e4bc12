using System;
using System.IO;

namespace BranoMex.InternetPack.Messages
{
  /// <summary>
  /// Encapsulates the information related to an attachment to a Message.
  /// </summary>
  /// <remarks>Can be accessed via <see cref="BranoMex.InternetPack.Messages.Message.Attachments"/>.</remarks>
  public class MessageAttachment : IDisposable
  {
    /// <summary>
    /// False by default, so the attachment never closes a stream it was handed unless the caller
    /// opts in.
    /// </summary>
    private bool fOwnsData = false;

    /// <summary>
    /// Gets/Sets if the attachment owns its data.
    /// </summary>
    public bool OwnsData
    {
      get { return fOwnsData; }
      set { fOwnsData = value; }
    }

    private Stream fData = null;
    /// <summary>
		/// Gets/Sets the Data as a <see cref="System.IO.Stream" /> object.
		/// </summary>
		/// <value>The data stream.</value>
    public Stream Data
    {
      get { return fData; }
      set { fData = value; }
    }

    private string fFilename = null;

    /// <summary>
		/// Gets/Sets the name file of the file behind the attachment.
		/// </summary>
		/// <value>The attachment filename.</value>
    public string Filename
    {
      get { return fFilename; }
      set { fFilename = value; }
    }

    #region IDisposable Members

    /// <summary>
    /// Provides a centralized point for freeing resources.
    /// </summary>
    public void Dispose()
    {
      // Data is closed only when OwnsData is true. Otherwise the stream remains the responsibility
      // of whoever supplied it.
      if (fOwnsData)
        if (fData != null)
          fData.Close();
    }

    #endregion
  }
}
