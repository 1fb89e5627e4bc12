/*
 * Names one message format a server can dispatch to, and carries the Enabled and Default flags.
 * MessageDispatchers.DefaultDispatcher reads Default. Enabled starts true through the
 * parameterless constructor, which every other constructor chains to.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;

namespace BranoMex.SDK.Server
{
  public class MessageDispatcher
  {
    private IMessage fMessage;
    private bool fEnabled;
    private bool fDefault;
    private string fName;

    public MessageDispatcher() { fEnabled = true; }
    public MessageDispatcher(string aName, IMessage aMessage) : this() { 
    	this.fMessage = aMessage;
    	// The name is stored in lowercase because MessageDispatchers looks names up by lowercasing
    	// the key and comparing exactly.
    	this.fName = aName.ToLower(); 
    }
    
    public MessageDispatcher(string aName, IMessage aMessage, bool aEnabled, bool aDefault) : this(aName, aMessage) { 
    	this.fEnabled = aEnabled;
    	this.fDefault = aDefault;
    }

    [RefreshProperties(RefreshProperties.Repaint)]
    public IMessage Message
    {
      get { return fMessage; }
      set { 
      	fMessage = value;
        // A dispatcher built without a name takes the message's DefaultDispatcherName when a
        // message is assigned, and a name that is already set is kept.
        if (fName == null && fMessage != null) fName = fMessage.DefaultDispatcherName;
      }
    }

    [DefaultValue(true)]
    public bool Enabled
    {
      get { return fEnabled; }
      set { fEnabled = value; }
    }

    [DefaultValue(false)]
    public bool Default
    {
      get { return fDefault; }
      set { fDefault = value; }
    }

    public string Name
    {
      get { return fName; }
      set { fName = value; }
    }

		public override string ToString ()
    {
      if (fName != null && fName != "")
        return fName;
      else
        return base.ToString();
    }

  }
}
