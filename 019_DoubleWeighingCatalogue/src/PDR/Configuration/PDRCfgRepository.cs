/*
 * Maps PDRCfg records to the PDR table by writing SQL text into the IDbCommand it is given. Create
 * and Update check the layout name lengths, then format every field through Utility.GetValue into
 * a single statement. GetItem reads one row back into a new PDRCfg. CreateTable defines the schema
 * for a new database, and CheckTable adds the BlockNegativeWeighings column when an existing table
 * lacks it. The column list, the PDRCfg length constants and the NOT NULL bit columns all have to
 * stay in step with one another.
 */
using System;
using System.Data;
using DBLib;
using DesignPatterns;

namespace DoubleWeighingCatalogue.PDR.Configuration
{
    public class PDRCfgRepository : InstanceRepository<PDRCfg>
    {
        internal PDRCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }
 
        public override string TableName
        {
            get { return "PDR"; }
        }

        public override int Create(PDRCfg item, IDbCommand command)
        {
            // A missing item or command affects no rows and returns 0, which is not an error.
            if ((item == null) || (command == null)) return 0;

            // The two checks match the NVARCHAR(40) layout columns and throw a localized
            // ArgumentException before any SQL is built; null names pass.
            if ((item.MainPrinterWeighingTicketLayout != null)
                && (item.MainPrinterWeighingTicketLayout.Length > PDRCfg.MainPrinterWeighingTicketLayout_Max_Length))
            {
                throw new ArgumentException(Localization.Resource.txt_MaxLengthPrinterLayoutNameExceeded);
            }

            if ((item.SecondaryPrinterWeighingTicketLayout != null)
                && (item.SecondaryPrinterWeighingTicketLayout.Length > PDRCfg.SecondaryPrinterWeighingTicketLayout_Max_Length))
            {
                throw new ArgumentException(Localization.Resource.txt_MaxLengthPrinterLayoutNameExceeded);
            }

            // The placeholder numbers follow the argument order. Only {2}, TicketCopiesNumber, is
            // left unquoted because it is an INT column, and every other value goes inside single
            // quotes.
            command.CommandText = String.Format(
                   "INSERT INTO [PDR] (Instance, Enabled, TicketCopiesNumber, PrintDateTime, PrintBuilderRow, PrintBarcode, MainPrinterWeighingTicketLayout, SecondaryPrinterWeighingTicketLayout, PrintLogo, AlphanumericCode, PlateCode, BlockNegativeWeighings) VALUES ('{0}', '{1}', {2}, '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}')",
                   Utility.GetValue((item.Instance)),
                   Utility.GetValue(item.Enabled),
                   Utility.GetValue(item.TicketCopiesNumber),
                   Utility.GetValue(item.PrintDateTime),
                   Utility.GetValue(item.PrintBuilderRow),
                   Utility.GetValue(item.PrintBarcode),
                   Utility.GetValue(item.MainPrinterWeighingTicketLayout),
                   Utility.GetValue(item.SecondaryPrinterWeighingTicketLayout),
                   Utility.GetValue(item.PrintLogo),
                   Utility.GetValue(item.AlphanumericCode),
                   Utility.GetValue(item.PlateCode),
                   Utility.GetValue(item.BlockNegativeWeighings));
            // Returns the number of rows inserted.
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Builds a fresh PDRCfg for each row. Instance is set through its setter, so a stored key
        /// longer than 20 characters would throw here.
        /// </summary>
        protected override PDRCfg GetItem(IDataReader reader)
        {
            PDRCfg item = new PDRCfg();
            item.Instance = GetStringField(reader["Instance"]);
            item.Enabled = GetBoolField(reader["Enabled"]);
            item.TicketCopiesNumber = GetIntField(reader["TicketCopiesNumber"]);
            item.PrintDateTime = GetBoolField(reader["PrintDateTime"]);
            item.PrintLogo = GetBoolField(reader["PrintLogo"]);
            item.PrintBuilderRow = GetBoolField(reader["PrintBuilderRow"]);
            item.PrintBarcode = GetBoolField(reader["PrintBarcode"]);
            item.AlphanumericCode = GetBoolField(reader["AlphanumericCode"]);
            item.PlateCode = GetBoolField(reader["PlateCode"]);
            item.MainPrinterWeighingTicketLayout = GetStringField(reader["MainPrinterWeighingTicketLayout"]);
            item.SecondaryPrinterWeighingTicketLayout = GetStringField(reader["SecondaryPrinterWeighingTicketLayout"]);
            // Alone among the columns, a null here is turned into false. This matters for a column
            // that CheckTable can add to a table that already exists.
            item.BlockNegativeWeighings = GetBoolField(reader["BlockNegativeWeighings"]) ?? false;

            return item;
        }

        /// <summary>
        /// Applies the same guards and length checks as Create before building any SQL.
        /// </summary>
        public override int Update(PDRCfg item, IDbCommand command)
        {
            if ((item == null) || (command == null)) return 0;

            if ((item.MainPrinterWeighingTicketLayout != null)
                && (item.MainPrinterWeighingTicketLayout.Length > PDRCfg.MainPrinterWeighingTicketLayout_Max_Length))
            {
                throw new ArgumentException(Localization.Resource.txt_MaxLengthPrinterLayoutNameExceeded);
            }

            if ((item.SecondaryPrinterWeighingTicketLayout != null)
                && (item.SecondaryPrinterWeighingTicketLayout.Length > PDRCfg.SecondaryPrinterWeighingTicketLayout_Max_Length))
            {
                throw new ArgumentException(Localization.Resource.txt_MaxLengthPrinterLayoutNameExceeded);
            }

            // The key {0} appears only in the WHERE clause, so Instance itself is never changed.
            // If no row matches, zero rows are updated and no error is raised.
            command.CommandText = String.Format(
                "UPDATE [PDR] SET Enabled = '{1}', TicketCopiesNumber = {2}, PrintDateTime = '{3}', PrintBuilderRow = '{4}', PrintBarcode = '{5}', MainPrinterWeighingTicketLayout = '{6}', SecondaryPrinterWeighingTicketLayout = '{7}', PrintLogo = '{8}', AlphanumericCode = '{9}', PlateCode = '{10}', BlockNegativeWeighings = '{11}' WHERE Instance = '{0}'",
                Utility.GetValue(item.Instance),
                Utility.GetValue(item.Enabled),
                Utility.GetValue(item.TicketCopiesNumber),
                Utility.GetValue(item.PrintDateTime),
                Utility.GetValue(item.PrintBuilderRow),
                Utility.GetValue(item.PrintBarcode),
                Utility.GetValue(item.MainPrinterWeighingTicketLayout),
                Utility.GetValue(item.SecondaryPrinterWeighingTicketLayout),
                Utility.GetValue(item.PrintLogo),
                Utility.GetValue(item.AlphanumericCode),
                Utility.GetValue(item.PlateCode),
                Utility.GetValue(item.BlockNegativeWeighings));
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs against an existing table; it only adds the BlockNegativeWeighings BIT column when
        /// that column is missing, and reports 1 regardless.
        /// </summary>
        protected override int CheckTable(IDbCommand command)
        {           
            if (command == null) return 0;

            // Aggiunge il campo BlockNegativeWeighings nel caso non esistesse
            DBLib.InfoSchema.AddColumn(command, TableName, "BlockNegativeWeighings", "BIT");

            return 1;
        }

 
        protected override int CreateTable(IDbCommand command)
        {            
            if (command == null) return 0;

            // The key length of 20 and the layout length of 40 match the PDRCfg constants. Every
            // flag column is NOT NULL bit, so a record saved with a null flag fails to insert.
            command.CommandText = @"CREATE TABLE [PDR](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, Enabled BIT NOT NULL, TicketCopiesNumber INT, PrintDateTime BIT NOT NULL, PrintBuilderRow BIT NOT NULL, PrintBarcode BIT NOT NULL, MainPrinterWeighingTicketLayout NVARCHAR(40), SecondaryPrinterWeighingTicketLayout NVARCHAR(40), PrintLogo BIT NOT NULL, AlphanumericCode BIT NOT NULL, PlateCode BIT NOT NULL, BlockNegativeWeighings BIT NOT NULL)";
            return command.ExecuteNonQuery();
        }        
    }
}
