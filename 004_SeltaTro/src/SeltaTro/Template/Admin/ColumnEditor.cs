/*
 * Edits one column's name, type and size as fields of a FieldsPanel, each field reading and
 * writing one property through its getter and setter; ColumnId is bound to no field.
 */
using System;
using System.Data;
using SeltaTro.Controls;
using SeltaTro.Template.Application;

namespace SeltaTro.Template.Admin
{
    /// <summary>A column of an application table: its name, type (DataTypes) and length.</summary>
    public class ColumnEditor : FieldsPanel
    {
        public ColumnEditor()
        {
            Caption = "Column";
            AddField("Name", () => ColumnName, v => ColumnName = v);
            // The type shows and stores the enum's number, not its name; the picker table offers
            // one row per DataTypes member with that number as Value.
            AddField("Type", () => DataType.ToString(), v => DataType = Convert.ToInt32(v), false, false, () =>
            {
                DataTable t = new DataTable("Types");
                t.Columns.Add("Caption", typeof(string));
                t.Columns.Add("Value", typeof(int));
                foreach (DataTypes d in Enum.GetValues(typeof(DataTypes))) t.Rows.Add(d.ToString(), (int)d);
                return t;
            });
            // The size goes through double first, so "12.0" is accepted; Convert.ToInt32 then
            // rounds, with halves going to even, so "12.5" becomes 12.
            AddField("Size", () => DataSize.ToString(), v => DataSize = Convert.ToInt32(Convert.ToDouble(v)), true);
        }

        public Guid ColumnId { get; set; }
        public string ColumnName { get; set; }
        public int DataType { get; set; }
        public int DataSize { get; set; }
    }
}
