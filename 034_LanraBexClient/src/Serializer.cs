using LanraBex.Client.Net;
using LanraBex.Shared.Commands;
using LanraBex.Shared.Data.Serialization;

namespace LanraBex.Client
{
    /// <summary>
    /// Client side of LanraBex.Shared.Serializer: the same XML helpers, and a UMF command sent
    /// and its reply read as a ResultOperation.
    /// </summary>
    public static class Serializer
    {
        public static string SerializeClass<T>(object data)
        {
            return LanraBex.Shared.Serializer.SerializeClass<T>(data);
        }

        public static T DeSerializeObejctByString<T>(string SerialXML)
        {
            return LanraBex.Shared.Serializer.DeSerializeObejctByString<T>(SerialXML);
        }

        public static ResultOperation DeserializeCommand(UMFCommand command, string alias, NetSocket NetClient)
        {
            return DeSerializeObejctByString<ResultOperation>(NetClient.GetResposeFromUMF(CommandManager.GetUMFCommandSyntax(command, alias).UMFSyntax));
        }
    }
}
