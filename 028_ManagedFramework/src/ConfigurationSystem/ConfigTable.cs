/*
 * The DataTable base of all configuration tables, adding a subsystem and a category. AddUserType
 * builds each CbDataColumn from an IType, setting its native type and default value, and reports
 * duplicate names as MFException. SetValue checks the column exists and accepts the text, then
 * stores the converted value. The string indexer returns the column as a CbDataColumn.
 */
#region using

using System;
using ManagedFramework.Sys;
using ManagedFramework.Sys.DataTypes;

#endregion

namespace ManagedFramework.ConfigurationSystem
{
    /// <summary>
    /// Summary description for ConfigTable.
    /// </summary>

    public class ConfigTable : System.Data.DataTable
    {
        #region Constructors

        public ConfigTable()
        {
        }

        public ConfigTable(string name, string subsystem)
            : base(name)
        {
            // The name passed to base becomes TableName, which ConfigComponent writes into each
            // row's "Component" column.
            pSubSystem = subsystem;
        }

        #endregion

        #region Properties

        private string pCategory;
        private string pSubSystem;
        
        public string Subsystem
        {
            get { return pSubSystem; }
            set { pSubSystem = value; }
        }

        public string Category
        {
            get { return pCategory; }
            set { pCategory = value; }
        }
        
        public CbDataColumn this[string ColumnName]
        {
            // An unknown name gives null. A column not created by AddUserType makes the cast
            // throw.
            get { return (CbDataColumn) Columns[ColumnName]; }
        }

        #endregion

        #region Public Methods

        public virtual void SetValue(System.Data.DataRow row, string columnName, string value)
        {
            // Checks run in order: column exists, then value is valid, then conversion. Any
            // failure throws an MFException with category PARSER and leaves the row unchanged.
            if (!Columns.Contains(columnName))
            {
                throw new MFException(ExceptionCategory.PARSER, ExceptionDetail.NO_COLUMNAME, columnName);
            }

            var col = (CbDataColumn) Columns[columnName];
            if (!col.Type.IsValid(value))
            {
                throw new MFException(ExceptionCategory.PARSER, ExceptionDetail.DATA_NOT_VALID, columnName + " (" + value + ")");
            }

            // The value is converted by the type's EnumCode, so it matches the DataType that
            // AddUserType set from NativeType.
            row[columnName] = Utility.CustomConvert.FromString(col.Type.EnumCode, value);
        }

        //used in the readTableAccessValue
        public CbDataColumn AddUserType(string name, string defaultValue, IType type, AccessLevelEnum accessLevel, DisplayLevelEnum displayLevel)
        {
            var col = new CbDataColumn();

            col.ColumnName = name;
            col.AccessLevel = accessLevel;
            col.DisplayLevel = displayLevel;
            col.Type = type;
            // DataType is set before DefaultValue so the default is checked against the column's
            // type.
            col.DataType = type.NativeType;
            // In this overload the default comes from the given text, and the caption stays at
            // DataColumn's own default.
            col.DefaultValue = Utility.CustomConvert.FromString(type.EnumCode, defaultValue);

            try
            {
                Columns.Add(col);
            }
            catch (System.Data.DuplicateNameException)
            {
                // Columns.Add's DuplicateNameException is reported as an MFException naming the
                // column.
                throw new MFException(ExceptionCategory.PARSER, ExceptionDetail.DUPLICATE_NAME, col.ColumnName);
            }
            return col;
        }
        
        public CbDataColumn AddUserType(string name, IType type, AccessLevelEnum accessLevel, DisplayLevelEnum displayLevel, string category, string caption)
        {
            var col = new CbDataColumn();

            col.ColumnName = name;
            col.AccessLevel = accessLevel;
            col.DisplayLevel = displayLevel;
            col.Type = type;
            col.DataType = type.NativeType;
            // Here the default comes from the type itself, and an empty caption falls back to the
            // column name.
            col.DefaultValue = Utility.CustomConvert.FromString(type.EnumCode, type.Default);
            col.Category = category;
            if (string.IsNullOrEmpty(caption))
            {
                col.Caption = name;
            }
            else
            {
                col.Caption = caption;
            }

            try
            {
                Columns.Add(col);
            }
            catch (System.Data.DuplicateNameException)
            {
                throw new MFException(ExceptionCategory.PARSER, ExceptionDetail.DUPLICATE_NAME, col.ColumnName);
            }
            return col;
        }

        #endregion
    }
}
