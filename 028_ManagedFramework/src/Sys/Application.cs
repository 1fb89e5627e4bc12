using System;
using System.Collections.Generic;

using ManagedFramework.ClientServer;
using ManagedFramework.ClientProtocol;

namespace ManagedFramework.Sys
{
    /// <summary>
    /// 클라이언트 어플리케이션이 상위어플리케이션에 명령을 전송할 수 있도록 한다.
    /// 또한, 서버 어플리케이션이 상위어플리케이션을 Start 시킬 수 있도록 한다.
    /// </summary>
    public class Application
    {
        #region Singleton Instance

        /// <summary>
        /// Created once in the static constructor, so every caller shares the same instance.
        /// </summary>
        static readonly Application instance;

        static Application()
        {
            instance = new Application();
        }

        /// <summary>
        /// 인스턴스
        /// </summary>
        public static Application Instance
        {
            get
            {
                return instance;
            }
        }
        
        #endregion

        /// <summary>
        /// 상위 어플리케이션을 시작하도록 명령한다.
        /// </summary>
        public string Start()
        {
            Start cmd = new Start();
            // The start request always goes to the local "UMF" subsystem with no command name.
            return SendCommand("localhost", "UMF", "Start", cmd, cmd.CreateCommand("localhost", null));
        }
        
        /// <summary>
        /// UMF Service 를 통해서
        /// 자신의 플러그인을 시작하도록 명령한다.
        /// </summary>
        public object PluginStart()
        {
            PluginStart cmd = new PluginStart();
            return SendCommand("localhost", "UMF", "PluginStart", cmd, cmd.CreateCommand("localhost", null));
        }
        
        /// <summary>
        /// 특정 Command 1을 특정 Node의 특정 Subsystem 에 전송한다.
        /// </summary>
        public string Command(string nodeName, string subsystem, string commandName)
        {
            // Local nodes go through CommandAnonymous with null XML data; remote nodes build a
            // command with only the name.
            if (Path.NetInfo.IsLocal(nodeName))
            {
                return CommandAnonymous(nodeName, subsystem, commandName, null);
            }
            else
            {
                ClientProtocol.Command cmd = new ClientProtocol.Command();
                return SendCommand(nodeName, subsystem, commandName, cmd, cmd.CreateCommand(nodeName, commandName));
            }
        }
        
        /// <summary>
        /// 특정 Command 2을 특정 Node의 특정 Subsystem 에 전송한다.
        /// </summary>
        public string Command(string nodeName, string subsystem, string commandName, string xmlData)
        {
            // Same local/remote split as the overload above, but the XML data is passed on both
            // paths.
            if (Path.NetInfo.IsLocal(nodeName))
            {
                return CommandAnonymous(nodeName, subsystem, commandName, xmlData);
            }
            else
            {
                ClientProtocol.Command cmd = new ClientProtocol.Command();
                return SendCommand(nodeName, subsystem, commandName, cmd, cmd.CreateCommand(nodeName, commandName, xmlData));
            }
        }

        /// <summary>
        /// Sends to any node without the local check; xmlData may be null.
        /// </summary>
        public string CommandAnonymous(string nodeName, string subsystem, string commandName, string xmlData)
        {
            ClientProtocol.Command cmd = new ClientProtocol.Command();
            return SendCommand(nodeName, subsystem, commandName, cmd, cmd.CreateCommand(nodeName, commandName, xmlData));
        }

        /// <summary>
        /// ConnectionManager 를 통해서 명령을 전송한다.
        /// 전송이 실패하면 연결을 제거하고 MFException 을 던진다.
        /// </summary>
        private string SendCommand(string nodeName, string subsystem, string commandName, IProtocolManager protocol, string request)
        {
            try
            {
                return ConnectionManager.Instance.Send(nodeName, subsystem, protocol, request);
            }
            catch (Exception e)
            {
                // The cached connection is dropped so the next send opens a new one instead of
                // reusing a failed one.
                ConnectionManager.Instance.Remove(nodeName, subsystem);

                MFException ex = new MFException(ExceptionCategory.AppCommandExecution, e.Message);
                // The original stack trace is copied so the wrapped exception still points to
                // where the send failed.
                ex.StackTrace = e.StackTrace;
                throw ex;
            }
        }
    }
}
