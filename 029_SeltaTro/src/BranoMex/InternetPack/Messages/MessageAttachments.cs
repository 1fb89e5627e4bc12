using System;
using System.Collections;
using System.IO;

namespace BranoMex.InternetPack.Messages
{
  /// <summary>
  /// A collection of all <see cref="BranoMex.InternetPack.Messages.MessageAttachment" />-objects of a single <see cref="BranoMex.InternetPack.Messages.Message"/>
  /// </summary>
  public class MessageAttachments
  {
    /// <summary>
    /// Internal so that other types in this assembly can work with the list directly. Items added
    /// that way bypass the Add overloads.
    /// </summary>
    internal ArrayList fItems = new ArrayList();

    /// <summary>
    /// Gets the number of items
    /// </summary>
    public int Count
    {
      get { return fItems.Count; }
    }

    /// <summary>
    /// Gets a certain list item by number
    /// </summary>
    public MessageAttachment this[int itemno]
    {
      // An index outside 0..Count-1 throws from ArrayList.
      get { return (MessageAttachment)fItems[itemno]; }
    }

    /// <summary>
    /// Removes all attachements 
    /// </summary>
    /// <remarks>If attachment object owns their data, free these objects</remarks>
    public void Clear()
    {
      // Disposing each item first closes the streams of attachments that own their data. Those
      // streams are no longer reachable once the list is emptied.
      foreach (Object aObj in fItems)
      {
        if (aObj is IDisposable)
          ((IDisposable)aObj).Dispose();
      }

      fItems.Clear();
    }

    /// <summary>
    /// Adds an attachment.
    /// </summary>
    /// <returns>A <see cref="MessageAttachment"/>.</returns>
    public MessageAttachment Add()
    {
      // The new attachment has no filename or data, and OwnsData is false.
      MessageAttachment loItem;

      loItem = new MessageAttachment();
      fItems.Add(loItem);
      return loItem;
    }

    /// <summary>
    /// Adds an attachment by filename.
    /// </summary>
    /// <param name="Name">The filename.</param>
    /// <returns>A <see cref="MessageAttachment"/>.</returns>
    public MessageAttachment Add(String Name)
    {
      MessageAttachment loItem;

      loItem = new MessageAttachment();
      loItem.Filename = Name;
      fItems.Add(loItem);
      return loItem;
    }

    /// <summary>
    /// Adds an attachment by filename.
    /// </summary>
    /// <param name="Name">The filename.</param>
    /// <param name="Data">A <see cref="System.IO.Stream" /> object containing the data, or null.</param>
    /// <param name="OwnsData">The attachment owns the data stream.</param>
    /// <returns>A <see cref="MessageAttachment"/>.</returns>
    public MessageAttachment Add(String Name, Stream Data, bool OwnsData)
    {
      MessageAttachment loItem;

      // OwnsData decides whether Clear closes Data later. If it is false, the caller must close
      // the stream itself.
      loItem = new MessageAttachment();
      loItem.Filename = Name;
      loItem.Data = Data;
      loItem.OwnsData = OwnsData;
      fItems.Add(loItem);
      return loItem;
    }
  }
}
