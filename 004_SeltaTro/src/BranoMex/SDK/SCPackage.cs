/*
 * Carries a package id and its payload bytes. On the server side the channel worker builds an
 * SCEventPackage for each send, and on the client side an SCOutgoingPackage. On an Ack or NoAck it
 * sets State and NoAckError and signals Event for the sender.
 */
using System;

namespace BranoMex.SDK {
  public class SCPackage {
    private int             fId;    // unique id
    private byte[]          fData;

    public int Id {
      get { return fId; }
      set { fId = value; }
    }

    public byte[] Data {
      get { return fData; }
      set { fData = value; }
    }

    public SCPackage() {
    }
  }


  public class SCOutgoingPackage : SCPackage {
    private SCAckState  fState;
    private int         fNoAckError;
    /// <summary>
    /// Stays null unless the sender waits for an acknowledgement, and readers check for null before
    /// signalling it.
    /// </summary>
    private CFHelpers.EventHandle fEvent = null;

    public SCAckState State {
      get { return fState; }
      set { fState = value; }
    }

    public int NoAckError {
      get { return fNoAckError; }
      set { fNoAckError = value; }
    }

    public CFHelpers.EventHandle Event {
      get { return fEvent; }
      set { fEvent = value; }
    }

    public SCOutgoingPackage() : base() {
    }
  }


  public class SCEventPackage : SCOutgoingPackage {
    private DateTime  fTime;

    public DateTime Time {
      get { return fTime; }
      set { fTime = value; }
    }

    public SCEventPackage() : base() {
    }
  }
}
