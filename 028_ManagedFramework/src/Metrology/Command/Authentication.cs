/*
 * Forwards a client's authentication data to the local "Core.Authentication" command, tagged with
 * the sender's IP address.
 */
using System;
using ManagedFramework.Command;
using ManagedFramework.Sys;
using Log;
using ManagedFramework.Annotations;

namespace ManagedFramework.Metrology.Command {
    [UsedImplicitly]
    class Authentication : IParameterCommand<string>, IExecuteCommands {

        public string Execute(string senderIP, string args) {
            try {
                // Strips the Data wrapper and puts an IpAddress element first. Failures come back
                // as message text rather than being thrown.
                args = args.Replace("<Data>", "").Replace("</Data>", "");
                string lCmd = "<IpAddress Value=\"" + senderIP + "\" />" + args;
                return Application.Instance.Command("localhost", "UMF", "Core.Authentication", lCmd);
            } catch (Exception ex) {
                return ex.Message;
            }
        }

        /// <summary>
        /// Only the form that takes arguments is supported.
        /// </summary>
        public string Execute(string senderIP) {
            throw new NotSupportedException();
        }

        public void SetDefalutParameters(string args) {
            throw new NotSupportedException();
        }
    }
}
