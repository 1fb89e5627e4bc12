/*
 * Reads and writes the card-encoding row in the Cards table by building SQL text on the command it
 * is given. Create and Update write every column in a single statement and return the number of
 * rows affected. GetItem maps a reader row back to an object by column name. CreateTable defines
 * the schema that these statements and the mapping assume, so column names must stay identical in
 * all four places.
 */
using System;
using System.Data;
using DBLib;

namespace DoubleWeighingCatalogue.CardEncoding.Configuration
{
    public class CardEncodingCfgRepository : InstanceRepository<CardEncodingCfg>
    {
        public override String TableName { get { return "Cards"; } }

        internal CardEncodingCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
            
        }

        /// <summary>
        /// A null item does nothing and returns 0. CodeType is limited to 50 characters to fit its
        /// NVARCHAR(50) column, and this check runs before the command text is set. The
        /// placeholders for text and flag values are quoted, while the integer values for check
        /// code, start and timeout are not.
        /// </summary>
        public override Int32 Create(CardEncodingCfg item, IDbCommand command)
        {
            if (item == null)
                return 0;

            if (item.CodeType != null && item.CodeType.Length > 50)
    			throw new ArgumentException("Max length for CodeType is 50");

            command.CommandText = String.Format("INSERT INTO [{0}] (Instance, CodeType, InitialCheckCode, NeutralRange, NeutralFrom," +
                " Timeout, NeutralLength, AutoWeighing, LinkType, CreateInputWeighing)" + " VALUES ('{1}', '{2}', {3}, '{4}', {5}, {6}, '{7}', '{8}', '{9}', '{10}')",
                Utility.GetValue(TableName),
                Utility.GetValue(item.Instance),
                Utility.GetValue(item.CodeType),
                Utility.GetValue(item.InitialCheckCode),
                Utility.GetValue(item.NeutralRange),
                Utility.GetValue(item.NeutralFrom),
                Utility.GetValue(item.Timeout),
                Utility.GetValue(item.NeutralLength),
                Utility.GetValue(item.AutoWeighing),
                Utility.GetValue(item.LinkType),
                Utility.GetValue(item.CreateInputWeighing));

            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Each field is read through a typed helper; the column names here must match the schema
        /// in CreateTable.
        /// </summary>
        protected override CardEncodingCfg GetItem(IDataReader reader)
        {

            return new CardEncodingCfg()
            {
                Instance = GetStringField(reader["Instance"]),
                CodeType = GetStringField(reader["CodeType"]),
                InitialCheckCode = GetIntField(reader["InitialCheckCode"]),
                NeutralRange = GetBoolField(reader["NeutralRange"]),
                NeutralFrom = GetIntField(reader["NeutralFrom"]),
                Timeout = GetIntField(reader["Timeout"]),
                NeutralLength = GetIntField(reader["NeutralLength"]),
                AutoWeighing = GetBoolField(reader["AutoWeighing"]),
                LinkType = GetStringField(reader["LinkType"]),
                 CreateInputWeighing = GetBoolField(reader["CreateInputWeighing"])
            };
        }

        /// <summary>
        /// Rewrites every column except Instance, which selects the row. It returns the number of
        /// rows changed, so 0 means no row has that Instance.
        /// </summary>
        public override Int32 Update(CardEncodingCfg item, IDbCommand command)
        {
            command.CommandText = String.Format("UPDATE [{0}] SET "
                + "CodeType = '{1}', InitialCheckCode = {2}, NeutralRange = '{3}', " +
                "NeutralFrom = {4}, Timeout = {5}, NeutralLength = '{6}', AutoWeighing = '{7}', LinkType = '{8}', CreateInputWeighing = '{9}' "
                + "WHERE Instance = '{10}'",
                Utility.GetValue(TableName),
                Utility.GetValue(item.CodeType),
                Utility.GetValue(item.InitialCheckCode),
                Utility.GetValue(item.NeutralRange),
                Utility.GetValue(item.NeutralFrom),
                Utility.GetValue(item.Timeout),
                Utility.GetValue(item.NeutralLength),
                Utility.GetValue(item.AutoWeighing),
                Utility.GetValue(item.LinkType),
                Utility.GetValue(item.CreateInputWeighing),
                Utility.GetValue(item.Instance));

            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns 0 without running any query.
        /// </summary>
        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }
        /// <summary>
        /// Instance is the primary key, matching TableKey in the manager. AutoWeighing and
        /// CreateInputWeighing are NOT NULL, and the default row satisfies this by setting both to
        /// false. LinkType allows 20 characters, enough for the longest stored link value, which
        /// has 12.
        /// </summary>
        protected override int CreateTable(IDbCommand command)
        {
            command.CommandText = String.Format("CREATE TABLE [{0}]" + 
                "(Instance NVARCHAR(50) PRIMARY KEY NOT NULL, CodeType NVARCHAR(50), InitialCheckCode INT, NeutralRange NVARCHAR(50), NeutralFrom INT, Timeout INT, NeutralLength INT, AutoWeighing BIT NOT NULL, LinkType NVARCHAR(20), CreateInputWeighing BIT NOT NULL)",
                Utility.GetValue(TableName));
            return command.ExecuteNonQuery();
        }
    }
}
