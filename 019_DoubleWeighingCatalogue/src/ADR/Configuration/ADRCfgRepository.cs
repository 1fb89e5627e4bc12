/*
 * Stores and reads the ADR settings through DBLib, mapping each ADRCfg property to a column of the
 * ADR table. Create and Update build their value list through Values, which rejects over-long
 * layout names before any SQL runs, and pass it with Columns to SqlCommands. GetItem maps a reader
 * row back to a new ADRCfg. Columns, Values, GetItem and the CREATE TABLE statement all list the
 * same fields.
 */
using System;
using System.Data;
using DBLib;

namespace DoubleWeighingCatalogue.ADR.Configuration
{
    /// <summary>
    /// Repository of the automatic data recall (ADR) settings row, keyed by Instance.
    /// </summary>
    public class ADRCfgRepository : InstanceRepository<ADRCfg>
    {
        /// <summary>
        /// Order must match the array returned by Values position for position, since both go to
        /// SqlCommands together; adding a column means editing Columns, Values, GetItem and
        /// CreateTable.
        /// </summary>
        private static readonly string[] Columns = { "Instance", "Enabled", "PrintEnabled", "MainPrinterTicketLayoutIN", "MainPrinterTicketLayoutOUT", "SecondaryPrinterTicketLayoutIN", "SecondaryPrinterTicketLayoutOUT", "TicketCopiesNumberIN", "TicketCopiesNumberOUT", "AlphanumericCode", "PlateCode" };

        internal ADRCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        public override string TableName
        {
            get { return "ADR"; }
        }

        /// <summary>
        /// The layout names must fit their 40-character columns.
        /// </summary>
        private static object[] Values(ADRCfg item)
        {
            // Null layouts pass; with Layout_Max_Length 40, a name of 41 characters throws, so
            // Create and Update fail before touching the command.
            foreach (string layout in new[] { item.MainPrinterTicketLayoutIN, item.MainPrinterTicketLayoutOUT, item.SecondaryPrinterTicketLayoutIN, item.SecondaryPrinterTicketLayoutOUT })
            {
                if (layout != null && layout.Length > ADRCfg.Layout_Max_Length)
                {
                    throw new ArgumentException(Localization.Resource.txt_MaxLengthPrinterLayoutNameExceeded);
                }
            }
            return new object[] { item.Instance, item.Enabled, item.PrintEnabled, item.MainPrinterTicketLayoutIN, item.MainPrinterTicketLayoutOUT, item.SecondaryPrinterTicketLayoutIN, item.SecondaryPrinterTicketLayoutOUT, item.TicketCopiesNumberIN, item.TicketCopiesNumberOUT, item.AlphanumericCode, item.PlateCode };
        }

        public override int Create(ADRCfg item, IDbCommand command)
        {
            // A null item or command returns 0 rows affected instead of throwing.
            if ((item == null) || (command == null)) return 0;
            return SqlCommands.Insert(command, TableName, Columns, Values(item));
        }

        public override int Update(ADRCfg item, IDbCommand command)
        {
            if ((item == null) || (command == null)) return 0;
            // The row is matched on Instance, which is also among the written columns.
            return SqlCommands.Update(command, TableName, Columns, Values(item), "Instance", item.Instance);
        }

        protected override ADRCfg GetItem(IDataReader reader)
        {
            ADRCfg item = new ADRCfg();
            item.Instance = GetStringField(reader["Instance"]);
            item.Enabled = GetBoolField(reader["Enabled"]);
            // PrintEnabled is kept as a string, unlike the BIT columns read with GetBoolField.
            item.PrintEnabled = GetStringField(reader["PrintEnabled"]);
            item.MainPrinterTicketLayoutIN = GetStringField(reader["MainPrinterTicketLayoutIN"]);
            item.MainPrinterTicketLayoutOUT = GetStringField(reader["MainPrinterTicketLayoutOUT"]);
            item.SecondaryPrinterTicketLayoutIN = GetStringField(reader["SecondaryPrinterTicketLayoutIN"]);
            item.SecondaryPrinterTicketLayoutOUT = GetStringField(reader["SecondaryPrinterTicketLayoutOUT"]);
            item.TicketCopiesNumberIN = GetIntField(reader["TicketCopiesNumberIN"]);
            item.TicketCopiesNumberOUT = GetIntField(reader["TicketCopiesNumberOUT"]);
            item.AlphanumericCode = GetBoolField(reader["AlphanumericCode"]);
            item.PlateCode = GetBoolField(reader["PlateCode"]);
            return item;
        }

        protected override int CheckTable(IDbCommand command)
        {
            // Reports 0 without querying the table.
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            if (command == null) return 0;
            // Column widths follow the model: Instance is 20 characters and the primary key, and
            // layout names are 40, matching the limit checked in Values.
            command.CommandText = "CREATE TABLE [ADR](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, " +
                "Enabled BIT, PrintEnabled NVARCHAR(40), MainPrinterTicketLayoutIN NVARCHAR(40), MainPrinterTicketLayoutOUT NVARCHAR(40), SecondaryPrinterTicketLayoutIN NVARCHAR(40), SecondaryPrinterTicketLayoutOUT NVARCHAR(40), TicketCopiesNumberIN INT, TicketCopiesNumberOUT INT, AlphanumericCode BIT, PlateCode BIT)";
            return command.ExecuteNonQuery();
        }
    }
}
