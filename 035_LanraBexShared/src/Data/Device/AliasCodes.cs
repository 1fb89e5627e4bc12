/*
 * Alias data reported by a device, tagged AliasReceived. Each AliasCode pairs an instance with an
 * alias, and the class also keeps aliases as a list of strings and as a single string.
 */
using System.Collections.Generic;

namespace LanraBex.Shared.Data.Device
{
    public class AliasCode
    {
        public string Instance { get; set; }
        public string Alias { get; set; }
    }
    public class AliasCodes : LanraBexEvent
    {
        public List<AliasCode> Aliases { get; set; }
        public List<string> lstAliasCodes { get; set; }
        public string AliasString { get; set; }
        public AliasCodes()
        {
            EventType = LanraBexEventType.AliasReceived;
        }
    }
}
