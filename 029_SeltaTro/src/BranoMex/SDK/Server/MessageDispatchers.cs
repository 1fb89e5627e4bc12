/*
 * Keeps server dispatchers in an ArrayList and finds them by position, by lowercased name, or as
 * the one to use by default. fList points at the instance itself, so the typed Add overloads and
 * the int indexer work on the same base list that enumeration and Count read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Security.Permissions;

namespace BranoMex.SDK.Server
{
  public class MessageDispatchers : ArrayList
  {
    private bool fAllowMultipleDispatchers;
    private ArrayList fList;
    
    public MessageDispatchers(bool aAllowMultipleDispatchers)
    {
      fList = this;
      fAllowMultipleDispatchers = aAllowMultipleDispatchers;
    }

    public MessageDispatcher this[string aName]
    {
      get
      {
        // The key is lowercased and compared exactly with each Name in list order, so the first
        // match wins and null means nothing matched.
        string str = aName.ToLower();
        foreach (MessageDispatcher aDispatcher in this)
        {
          if (aDispatcher.Name == str)
            return aDispatcher;
        }
        return null;
      }
    }

    [Browsable(false)]
    public MessageDispatcher DefaultDispatcher
    {
      get
      {
        // A single dispatcher is returned even when its Default is false. With several, the first
        // flagged Default wins, otherwise index 0, and an empty list throws.
        if (Count == 1)
          return this[0];
        else if (Count > 1)
        {
          foreach (MessageDispatcher aDispatcher in this)
          {
            if (aDispatcher.Default)
              return aDispatcher;
          }
          return this[0];
        }
        else 
        	throw new Exception("No dispatchers configured for this server."); 
      }
    }

    [Browsable(false)]
    protected internal bool AllowMultipleDispatchers
    {
      get { return fAllowMultipleDispatchers; }
    }

    public MessageDispatcher this[int aIndex]
    {
      get { return ((MessageDispatcher) fList[aIndex]); }
    }

    public void Add(MessageDispatcher aMessageDispatcher)
    {
      fList.Add(aMessageDispatcher);
    }

    public void Add(string aName, IMessage aMessage)
    {
      fList.Add(new MessageDispatcher(aName, aMessage));
    }
  }
}
