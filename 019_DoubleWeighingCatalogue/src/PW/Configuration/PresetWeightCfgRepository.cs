/*
 * Maps the preset weight settings object to and from the PresetWeight table. Columns and Values
 * list the fields in the same order, so Insert and Update pair each column with its value, while
 * GetItem reads the columns back by name. Values rejects over-long layout names before any SQL
 * runs. CreateTable defines the table, and CheckTable returns 0 without reading anything.
 */
using System;
using System.Data;
using DBLib;

namespace DoubleWeighingCatalogue.PW.Configuration
{
    /// <summary>
    /// Repository of the preset weight (PW) settings row, keyed by Instance.
    /// </summary>
    public class PresetWeightCfgRepository : InstanceRepository<PresetWeightCfg>
    {
        /// <summary>
        /// Position matters: entry n here is written with entry n of the Values array, so adding a
        /// field means changing this list, Values, GetItem and CreateTable together.
        /// </summary>
        private static readonly string[] Columns = { "Instance", "Enabled", "PrintEnabled", "MainPrinterTicketLayoutIN", "MainPrinterTicketLayoutOUT", "SecondaryPrinterTicketLayoutIN", "SecondaryPrinterTicketLayoutOUT", "TicketCopiesNumberIN", "TicketCopiesNumberOUT", "BlockNegativeWeighings" };

        /// <summary>
        /// Internal; the data manager's Init is what creates it.
        /// </summary>
        internal PresetWeightCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Same name as in the CREATE TABLE statement and the data manager.
        /// </summary>
        public override string TableName
        {
            get { return "PresetWeight"; }
        }

        /// <summary>
        /// The layout names must fit their 40-character columns.
        /// </summary>
        private static object[] Values(PresetWeightCfg item)
        {
            // Only the four layout fields are checked, and a null layout passes.
            foreach (string layout in new[] { item.MainPrinterTicketLayoutIN, item.MainPrinterTicketLayoutOUT, item.SecondaryPrinterTicketLayoutIN, item.SecondaryPrinterTicketLayoutOUT })
            {
                // A name one character longer than Layout_Max_Length throws; a name exactly that
                // long passes.
                if (layout != null && layout.Length > PresetWeightCfg.Layout_Max_Length)
                {
                    // Thrown before Insert or Update runs, so nothing is written for the row.
                    throw new ArgumentException(Localization.Resource.txt_MaxLengthPrinterLayoutNameExceeded);
                }
            }
            // Same order as Columns; the tenth value fills BlockNegativeWeighings.
            return new object[] { item.Instance, item.Enabled, item.PrintEnabled, item.MainPrinterTicketLayoutIN, item.MainPrinterTicketLayoutOUT, item.SecondaryPrinterTicketLayoutIN, item.SecondaryPrinterTicketLayoutOUT, item.TicketCopiesNumberIN, item.TicketCopiesNumberOUT, item.BlockNegativeWeighings };
        }

        public override int Create(PresetWeightCfg item, IDbCommand command)
        {
            // With a null item or command nothing is written and 0 is returned, the same as a zero
            // row count.
            if ((item == null) || (command == null)) return 0;
            return SqlCommands.Insert(command, TableName, Columns, Values(item));
        }

        public override int Update(PresetWeightCfg item, IDbCommand command)
        {
            if ((item == null) || (command == null)) return 0;
            // Instance is both written and used as the WHERE key, so the key column keeps its
            // value.
            return SqlCommands.Update(command, TableName, Columns, Values(item), "Instance", item.Instance);
        }

        /// <summary>
        /// Reads each column by name, so the column order of the query does not matter; converting
        /// each field is left to the base class helpers.
        /// </summary>
        protected override PresetWeightCfg GetItem(IDataReader reader)
        {
            PresetWeightCfg item = new PresetWeightCfg();
            item.Instance = GetStringField(reader["Instance"]);
            item.Enabled = GetBoolField(reader["Enabled"]);
            item.PrintEnabled = GetStringField(reader["PrintEnabled"]);
            item.MainPrinterTicketLayoutIN = GetStringField(reader["MainPrinterTicketLayoutIN"]);
            item.MainPrinterTicketLayoutOUT = GetStringField(reader["MainPrinterTicketLayoutOUT"]);
            item.SecondaryPrinterTicketLayoutIN = GetStringField(reader["SecondaryPrinterTicketLayoutIN"]);
            item.SecondaryPrinterTicketLayoutOUT = GetStringField(reader["SecondaryPrinterTicketLayoutOUT"]);
            item.TicketCopiesNumberIN = GetIntField(reader["TicketCopiesNumberIN"]);
            item.TicketCopiesNumberOUT = GetIntField(reader["TicketCopiesNumberOUT"]);
            item.BlockNegativeWeighings = GetBoolField(reader["BlockNegativeWeighings"]);
            return item;
        }

        /// <summary>
        /// Returns 0 without reading the table.
        /// </summary>
        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            // A null command gives 0 and runs nothing.
            if (command == null) return 0;
            // Instance is the 20-character primary key, so each row needs a distinct Instance; the
            // text columns hold up to 40 characters.
            command.CommandText = "CREATE TABLE [PresetWeight](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, " +
                "Enabled BIT, PrintEnabled NVARCHAR(40), MainPrinterTicketLayoutIN NVARCHAR(40), MainPrinterTicketLayoutOUT NVARCHAR(40), SecondaryPrinterTicketLayoutIN NVARCHAR(40), SecondaryPrinterTicketLayoutOUT NVARCHAR(40), TicketCopiesNumberIN INT, TicketCopiesNumberOUT INT, BlockNegativeWeighings BIT)";
            // Passes on what ExecuteNonQuery returns.
            return command.ExecuteNonQuery();
        }
    }
}
