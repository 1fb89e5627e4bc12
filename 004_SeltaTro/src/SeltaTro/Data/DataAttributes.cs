using System;

namespace SeltaTro.Data
{
    /// <summary>The length of a string column of a business object (50 when not given).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class Size : Attribute
    {
        public Size(int MaxLength) { this.MaxLength = MaxLength; }
        public int MaxLength { get; private set; }
    }

    /// <summary>The columns that identify a row of a business object when data is imported.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class ImportKey : Attribute
    {
        public ImportKey(params string[] Keys) { this.Keys = Keys; }
        public string[] Keys { get; private set; }
    }

    /// <summary>A property shown as a column of a DataView list, at ColumnIndex, headed Caption (or the property name).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class VisibleInListView : Attribute
    {
        public VisibleInListView(int ColumnIndex) { this.ColumnIndex = ColumnIndex; }
        public VisibleInListView(int ColumnIndex, string Caption) : this(ColumnIndex) { this.Caption = Caption; }
        public int ColumnIndex { get; set; }
        public string Caption { get; set; } = string.Empty;
        public string MappingName { get; set; }
        public int Width { get; set; }
        public string DataFormat { get; set; } = string.Empty;
    }

    /// <summary>A business object that is marked inactive instead of being deleted; lists leave inactive ones out.</summary>
    public class DifferedDeleteObject : SimpleObject
    {
        public DifferedDeleteObject(Session session) : base(session) { Active = true; }
        public DifferedDeleteObject(Session session, System.Data.DataRow row) : base(session, row) { }

        public bool Active { get; set; }

        public override void Delete()
        {
            Active = false;
            Save();
        }
    }
}
