/*
 * Enum type reporting the name Link and the Link type code.
 */
namespace ManagedFramework.Sys.DataTypes
{
    public class LinkType : EnumType
    {
        public LinkType()
        {
            Name = "Link";
            EnumCode = CB_EnumType.Link;
        }
    }
}
