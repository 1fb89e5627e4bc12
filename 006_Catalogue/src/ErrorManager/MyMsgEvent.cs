/*
 * Event data carrying one text message, fixed once the constructor sets it.
 */
using System;
using System.Media;

namespace Catalogue.ErrorManager {
    public class MyMsgEvent : EventArgs {

        public string Message { get; private set; }

        public MyMsgEvent( string message ) {
            Message = message;
        }
    }
}
