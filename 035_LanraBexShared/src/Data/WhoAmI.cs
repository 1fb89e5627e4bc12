/*
 * Reports an IP, an IAmType value and extra data.
 */
namespace LanraBex.Shared.Data
{
    public class WhoAmI
    {
        public string MyIP { get; set; }
        public IAmType MyType { get; set; }
        public string extendedData { get; set; }
    }
}
