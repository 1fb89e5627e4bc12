namespace SeltaTro.Template.Application
{
    /// <summary>The column types of an application's own tables, stored by number in [Columns].[DataType].</summary>
    public enum DataTypes { String, Guid, Boolean, Int, Double, DateTime, Image }
}
