/*
 * Holds the connection settings as plain properties that store and return values unchanged, with
 * no range or null checks; ConfigForm edits one instance between BeginEdit and either EndEdit or
 * CancelEdit, which Config inherits.
 */
using System;
using DesignPatterns;

namespace FtpClient.Config {
  public class Config : EditableObject {
    string pHost;
    public string Host {
      get { return pHost; }
      set { pHost = value; }
    }

    Int32 pPort;
    public Int32 Port {
      get { return pPort; }
      set { pPort = value; }
    }

    string pUserName;
    public string UserName {
      get { return pUserName; }
      set { pUserName = value; }
    }
    
    string pPassword;
    public string Password {
      get { return pPassword; }
      set { pPassword = value; }
    }

    string pProtocol;
    public string Protocol {
      get { return pProtocol; }
      set { pProtocol = value; }
    }
  }
}
