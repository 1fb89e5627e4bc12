/*
 * Static factories that build a ROSessionManager_Proxy and return it as IROSessionManager, either
 * from a message and client channel or from a remote service.
 */
namespace BranoMex.SDK.Server.MasterServer {
    
    
    public class CoROSessionManager {
        
        public static IROSessionManager Create(IMessage aMessage, IClientChannel aClientChannel) {
            return new ROSessionManager_Proxy(aMessage, aClientChannel) as IROSessionManager;
        }
        
        public static IROSessionManager Create(IRemoteService aRemoteService) {
            return new ROSessionManager_Proxy(aRemoteService) as IROSessionManager;
        }
    }
}
