/*
 * Keeps a table that maps server addresses to integer keys reported by the local service.
 * Authenticate clears the table, makes sure local command authentication has succeeded, requests
 * the list of registered keys, and parses its Node elements into the table.
 * SubscribeToAutenticationEvents registers HandleAddAccount, so later event payloads add or update
 * entries without clearing the table. Both paths fill the same dictionary through
 * fillServerKeyList.
 */
using System;
using System.Collections.Generic;
using CbCommunication;
using Log;
using ManagedFramework.ClientProtocol;
using ManagedFramework.ClientServer;
using ManagedFramework.Protocol;
using ManagedFramework.Sys;
using ManagedFramework.Utility;

namespace ManagedFramework.Metrology {
    class AuthenticationManager {
        /// <summary>
        /// Maps address to key. A duplicate address overwrites the earlier key, and entries are
        /// removed only by the Clear in Authenticate.
        /// </summary>
        private readonly Dictionary<string, int> pServerKeyList = new Dictionary<string, int>();

        private static readonly AuthenticationManager instance;

        static AuthenticationManager() {
            instance = new AuthenticationManager();
        }

        public static AuthenticationManager Instance {
            get {
                return instance;
            }
        }


        internal void SubscribeToAutenticationEvents() {
            // sottoscrizione agli eventi di autenticazione
            EventExecutive.Instance.Unsubscribe("localhost", "UMF", "CORE.Authentication", HandleAddAccount);
            string lSubResult = EventExecutive.Instance.Subscribe("localhost", "UMF", "CORE.Authentication", HandleAddAccount);

            // Only network and execution errors are logged. Any other error type is ignored.
            switch (ReplyParser.Instance.Error(lSubResult)) {
                case ReplyParser.ErrorType.None:
                    break;

                case ReplyParser.ErrorType.Network:
				case ReplyParser.ErrorType.Execution:
                    LogFile.StoreMessage(lSubResult, DebugLVL.Always);
                    break;
            }
        }

        internal void Authenticate() {
			pServerKeyList.Clear();

            // aggiunta dell'autenticazione del meta server
            if (!LocalCommandManager.Authenticated && !LocalCommandManager.Authenticate()) {
                LogFile.StoreMessage("NativeFramework authentication failed!", DebugLVL.Always);
                return;
            }

            // richista delle chiavi registrate
            GetLocalAuthenticationList lCommand = new GetLocalAuthenticationList();
            string lReply = ConnectionManager.Instance.Send("localhost", "UMF", lCommand, lCommand.CreateCommand("localhost", null));

            switch (ReplyParser.Instance.Error(lReply)) {
                case ReplyParser.ErrorType.Network:
				case ReplyParser.ErrorType.Execution:
                    LogFile.StoreMessage(lReply, DebugLVL.Always);
                    break;

                case ReplyParser.ErrorType.None:
                default:

                    // A fixed 17-character prefix and 18-character suffix are cut off so that only
                    // the inner XML is parsed. Every result that is not a network or execution
                    // error ends up here.
                    string lStrippedReply = lReply.Remove(0, 17);
                    string lData = lStrippedReply.Remove(lStrippedReply.Length - 18, 18);
                    fillServerKeyList(lData);
                    break;
            }
        }

        private void fillServerKeyList(string text) {
            if (string.IsNullOrEmpty(text))
                return;

            using (Xml lXml = new Xml()) {
                try {
                    using (System.Xml.XmlReader lXmlData = lXml.CreateStringReader(text)) {

                        // The loop stops at the first sibling not named Node. Skip moves past the
                        // current element together with its children.
                        lXmlData.ReadToFollowing("Node");
                        while (lXmlData.LocalName == "Node") {
                            string lAddr = lXmlData.GetAttribute("Address");
                            string lKey = lXmlData.GetAttribute("Key");
                            // A missing Key converts to 0. A non-numeric one throws
                            // FormatException, which is caught below, so parsing stops and the
                            // entries already read are kept.
                            if (pServerKeyList.ContainsKey(lAddr))
                                pServerKeyList[lAddr] = Convert.ToInt32(lKey);
                            else
                                pServerKeyList.Add(lAddr, Convert.ToInt32(lKey));
                            lXmlData.Skip();
                        }
                    }
                } catch (Exception ex) {
                    LogFile.StoreError(ex);
                }
            }
        }

        private void HandleAddAccount(object sender, ObjectEventArgs e) {
            if (e.Argument == null)
                return;

            // Wrapping the payload in a Text root lets several sibling Node elements parse as one
            // document.
            fillServerKeyList("<Text>" + e.Argument + "</Text>");
        }
    }
}
