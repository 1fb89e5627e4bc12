/*
 * Reads and writes rows of the ConfigPdf table, where each row holds PDF output, mail, FTP,
 * cleanup and print settings for one Instance. A row with a NULL Instance acts as the default
 * configuration. Every method builds its command through EntityBase.CreateCommand with the shared
 * Transaction property, so set that property before any call when the work must join an open
 * transaction. The two readers map columns into ConfigPdf objects in the same way. Create, Update
 * and Delete bind each argument as a parameter and turn null into DBNull.Value.
 */
namespace PluginSyneRia.DBStore.PluginSyneRia
{
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;

    /// <summary>
    /// Repository.
    /// </summary>
    public class ConfigPdfRepository
    {
        /// <summary>Repository transaction</summary>
		public SQLiteTransaction Transaction { get; set; }
		
		/// <summary>
		/// Returns every ConfigPdf row in table order, or null when the table is empty, so callers
		/// must test for null rather than for an empty list.
		/// </summary>
		public List<ConfigPdf> ToList()
		{
		List<ConfigPdf> result = new List<ConfigPdf>();

			// The command comes from EntityBase.CreateCommand(Transaction) and is disposed with
			// its reader when the loop ends.
			using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction))
			{
				cmd.CommandText = "SELECT * FROM ConfigPdf";
				using (SQLiteDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						ConfigPdf item = new ConfigPdf();
						// The NULL test uses the column position while the value is read by name,
						// so "SELECT *" must return Instance at 0 through param_PrintDriver at 13;
						// if the table's column order changes, the test checks the wrong column.
						item.Instance = dr.IsDBNull(0) ? (string) null : dr["Instance"] as string;
						item.param_FileName = dr.IsDBNull(1) ? (string) null : dr["param_FileName"] as string;
						item.MemoryDevice = dr.IsDBNull(2) ? (string) null : dr["MemoryDevice"] as string;
						// The direct cast unboxes the reader's object, so it only succeeds when
						// the reader yields a bool for Overwrite; any other stored type throws
						// InvalidCastException.
						item.Overwrite = dr.IsDBNull(3) ? (bool?) null : (bool?) dr["Overwrite"];
						item.param_MailTo = dr.IsDBNull(4) ? (string) null : dr["param_MailTo"] as string;
						item.param_MailCc = dr.IsDBNull(5) ? (string) null : dr["param_MailCc"] as string;
						item.param_MailBcc = dr.IsDBNull(6) ? (string) null : dr["param_MailBcc"] as string;
						item.param_EnableMail = dr.IsDBNull(7) ? (bool?) null : (bool?) dr["param_EnableMail"];
						item.param_Subject = dr.IsDBNull(8) ? (string) null : dr["param_Subject"] as string;
						item.param_Text = dr.IsDBNull(9) ? (string) null : dr["param_Text"] as string;
						item.param_EnableFtp = dr.IsDBNull(10) ? (bool?) null : (bool?) dr["param_EnableFtp"];
						item.param_HostFolder = dr.IsDBNull(11) ? (string) null : dr["param_HostFolder"] as string;
						// Unboxing to int? needs the reader to return an Int32 for this column; a
						// differently typed value makes the cast throw.
						item.param_DelTxPdfAfterDays = dr.IsDBNull(12) ? (int?) null : (int?) dr["param_DelTxPdfAfterDays"];
						item.param_PrintDriver = dr.IsDBNull(13) ? (string) null : dr["param_PrintDriver"] as string;
						result.Add(item);
					}
				}
			}

			// An empty result becomes null here, the same convention SelectByInstance uses.
			return result.Count>0?result:null;
		}

        /// <param name="Instance">Instance name</param>
        public List<ConfigPdf> SelectByInstance(string Instance)
        {
            // Returns the rows for one Instance, or null when none match; a null Instance selects
            // the default rows.
            List<ConfigPdf> result = new List<ConfigPdf>();

            using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction))
            {
                // A plain "=" comparison with NULL never matches in SQL, so a null Instance needs
                // its own "IS NULL" query to reach the default configuration.
                if (Instance != null)
                {
                    cmd.CommandText = "SELECT * FROM ConfigPdf WHERE Instance=@Instance";
                    cmd.Parameters.Add("@Instance", DbType.String).Value = Instance == null ? (object)DBNull.Value : Instance ;
                }
                else
                    cmd.CommandText = "SELECT * FROM ConfigPdf WHERE Instance IS NULL";
                
                // Rows are mapped exactly as in ToList, with the same column-position rule for the
                // NULL tests.
                using(SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ConfigPdf item = new ConfigPdf();
                        item.Instance = dr.IsDBNull(0) ? (string) null : dr["Instance"] as string;
                        item.param_FileName = dr.IsDBNull(1) ? (string) null : dr["param_FileName"] as string;
                        item.MemoryDevice = dr.IsDBNull(2) ? (string) null : dr["MemoryDevice"] as string;
                        item.Overwrite = dr.IsDBNull(3) ? (bool?) null : (bool?) dr["Overwrite"];
						item.param_MailTo = dr.IsDBNull(4) ? (string) null : dr["param_MailTo"] as string;
						item.param_MailCc = dr.IsDBNull(5) ? (string) null : dr["param_MailCc"] as string;
						item.param_MailBcc = dr.IsDBNull(6) ? (string) null : dr["param_MailBcc"] as string;
						item.param_EnableMail = dr.IsDBNull(7) ? (bool?) null : (bool?)dr["param_EnableMail"];
						item.param_Subject = dr.IsDBNull(8) ? (string) null : dr["param_Subject"] as string;
                        item.param_Text = dr.IsDBNull(9) ? (string) null : dr["param_Text"] as string;
                        item.param_EnableFtp = dr.IsDBNull(10) ? (bool?) null : (bool?) dr["param_EnableFtp"];
                        item.param_HostFolder = dr.IsDBNull(11) ? (string) null : dr["param_HostFolder"] as string;
                        item.param_DelTxPdfAfterDays = dr.IsDBNull(12) ? (int?) null : (int?) dr["param_DelTxPdfAfterDays"];
                        item.param_PrintDriver = dr.IsDBNull(13) ? (string) null : dr["param_PrintDriver"] as string;

                        result.Add( item );
                    }
                }
            }

            // An unknown instance returns null, not an empty list.
            return result.Count>0?result:null;
        }

        /// <param name="Instance">Instance name, null if this configuration is the default configuration.</param>
        /// <param name="param_FileName">Use id_purchase::str####::20170912.pdf to add a secuential number to the file name</param>
        /// <param name="MemoryDevice">Folder or memory storage</param>
        /// <param name="Overwrite">If True overwrite previous files with same name</param>
        /// <param name="param_MailTo">Email in To field</param>
        /// <param name="param_MailCc">Email in Cc field</param>
        /// <param name="param_MailBcc">Email in Bcc field</param>
        /// <param name="param_EnableMail">Set True to send generated pdf files by email</param>
        /// <param name="param_Subject">Email subject</param>
        /// <param name="param_Text">Email body text</param>
        /// <param name="param_EnableFtp">Set True to send generated pdf files to ftp server</param>
        /// <param name="param_HostFolder">Folder in ftp server</param>
        /// <param name="param_DelTxPdfAfterDays">Delete TxPdfFile and PdfFile after this days, if TxPdfFile has not been's sent properly, TxPdfFile and PdfFile will be whitout hours for 'param_DelTxPdfAfterDays'. O disable if Zero or null</param>
        /// <param name="param_PrintDriver">Set the printer driver where the document specification will be printed</param>
        public void Create(string Instance, string param_FileName, string MemoryDevice, bool? Overwrite, string param_MailTo, string param_MailCc, string param_MailBcc, bool? param_EnableMail, string param_Subject, string param_Text, bool? param_EnableFtp, string param_HostFolder, int? param_DelTxPdfAfterDays, string param_PrintDriver)
		{
            // The length checks run before any command is built, so an oversized value throws
            // ArgumentException and writes nothing. For example, a 31-character file name fails if
            // param_FileName_Max_Length is 30. Null values always pass. Only these seven strings
            // are checked; param_HostFolder and param_PrintDriver are bound as given.
            if ( param_FileName != null && param_FileName.Length > ConfigPdf.param_FileName_Max_Length )
                throw new ArgumentException( "Max length for param_FileName is 30" );
            if ( MemoryDevice != null && MemoryDevice.Length > ConfigPdf.MemoryDevice_Max_Length )
                throw new ArgumentException( "Max length for MemoryDevice is 50" );
			if ( param_MailTo != null && param_MailTo.Length > ConfigPdf.param_MailTo_Max_Length )
                throw new ArgumentException( "Max length for param_MailTo is 400" );
			if ( param_MailCc != null && param_MailCc.Length > ConfigPdf.param_MailCc_Max_Length )
                throw new ArgumentException( "Max length for param_MailCc is 400" );
			if ( param_MailBcc != null && param_MailBcc.Length > ConfigPdf.param_MailBcc_Max_Length )
                throw new ArgumentException( "Max length for param_MailBcc is 400" );
            if ( param_Subject != null && param_Subject.Length > ConfigPdf.param_Subject_Max_Length )
                throw new ArgumentException( "Max length for param_Subject is 100" );
            if ( param_Text != null && param_Text.Length > ConfigPdf.param_Text_Max_Length )
                throw new ArgumentException( "Max length for param_Text is 400" );

            // The insert does not look for an existing row with the same Instance, so whether a
            // duplicate is refused depends on the table's constraints.
            using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction))
            {
                cmd.CommandText = "INSERT INTO [ConfigPdf] (Instance, param_FileName, MemoryDevice, Overwrite, param_MailTo, param_MailCc, param_MailBcc, param_EnableMail, param_Subject, param_Text, param_EnableFtp, param_HostFolder, param_DelTxPdfAfterDays, param_PrintDriver) "+
                " VALUES (@Instance, @param_FileName, @MemoryDevice, @Overwrite, @param_MailTo, @param_MailCc, @param_MailBcc, @param_EnableMail, @param_Subject, @param_Text, @param_EnableFtp, @param_HostFolder, @param_DelTxPdfAfterDays, @param_PrintDriver)";

                // Each null reference or empty nullable is sent as DBNull.Value so the column
                // stores SQL NULL instead of the text "null" or a default value.
                cmd.Parameters.Add("@Instance", DbType.String).Value = Instance == null ? (object)DBNull.Value : Instance ;
                cmd.Parameters.Add("@param_FileName", DbType.String).Value = param_FileName == null ? (object)DBNull.Value : param_FileName ;
                cmd.Parameters.Add("@MemoryDevice", DbType.String).Value = MemoryDevice == null ? (object)DBNull.Value : MemoryDevice ;
                // A nullable that has a value is boxed as its underlying bool or int, matching the
                // DbType declared for the parameter.
                cmd.Parameters.Add("@Overwrite", DbType.Boolean).Value = Overwrite.HasValue ? (object)Overwrite : DBNull.Value ;
                cmd.Parameters.Add("@param_MailTo", DbType.String).Value = param_MailTo == null ? (object)DBNull.Value : param_MailTo ;
                cmd.Parameters.Add("@param_MailCc", DbType.String).Value = param_MailCc == null ? (object)DBNull.Value : param_MailCc ;
                cmd.Parameters.Add("@param_MailBcc", DbType.String).Value = param_MailBcc == null ? (object)DBNull.Value : param_MailBcc ;
                cmd.Parameters.Add("@param_EnableMail", DbType.Boolean).Value = param_EnableMail.HasValue ? (object)param_EnableMail : DBNull.Value ;
                cmd.Parameters.Add("@param_Subject", DbType.String).Value = param_Subject == null ? (object)DBNull.Value : param_Subject ;
                cmd.Parameters.Add("@param_Text", DbType.String).Value = param_Text == null ? (object)DBNull.Value : param_Text ;
                cmd.Parameters.Add("@param_EnableFtp", DbType.Boolean).Value = param_EnableFtp.HasValue ? (object)param_EnableFtp : DBNull.Value ;
                cmd.Parameters.Add("@param_HostFolder", DbType.String).Value = param_HostFolder == null ? (object)DBNull.Value : param_HostFolder ;
                cmd.Parameters.Add("@param_DelTxPdfAfterDays", DbType.Int32).Value = param_DelTxPdfAfterDays.HasValue ? (object)param_DelTxPdfAfterDays : DBNull.Value ;
                cmd.Parameters.Add("@param_PrintDriver", DbType.String).Value = param_PrintDriver == null ? (object)DBNull.Value : param_PrintDriver ;

                // The affected-row count is ignored; a failed insert surfaces only as an exception
                // from the provider.
                cmd.ExecuteNonQuery();
            }
        }

        /// <param name="item">ConfigPdf item with the specification to delete</param>
		public void Delete(ConfigPdf item)
		{

            // Only item.Instance is used to pick the rows; all other fields of item are ignored,
            // and a null item throws NullReferenceException when Instance is read.
            using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction) )
            {
				// "IS" compares NULL as equal to NULL, so a null item.Instance removes the
				// default row.
				cmd.CommandText = "DELETE FROM [ConfigPdf] WHERE Instance IS @Instance";

				// Every row whose Instance matches is removed, and no match is not an error
				// because the count from ExecuteNonQuery is discarded.
				cmd.Parameters.Add("@Instance", DbType.String).Value = item.Instance == null ? (object)DBNull.Value : item.Instance ;

				cmd.ExecuteNonQuery();
			}
		}

		/// <param name="item">ConfigPdf item with the new values to update</param>
		public void Update(ConfigPdf item)
		{
            // Overwrites all thirteen setting columns of every row whose Instance matches
            // item.Instance, so a null field in item clears that column to NULL rather than
            // leaving it unchanged.
            using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction))
            {
                // As in Delete, "IS" lets a null Instance match the default configuration row.
                cmd.CommandText = "UPDATE [ConfigPdf] SET param_FileName = @param_FileName, MemoryDevice = @MemoryDevice, Overwrite = @Overwrite, param_MailTo = @param_MailTo, param_MailCc = @param_MailCc, param_MailBcc = @param_MailBcc, param_EnableMail = @param_EnableMail, param_Subject = @param_Subject, param_Text = @param_Text, param_EnableFtp = @param_EnableFtp, param_HostFolder = @param_HostFolder, param_DelTxPdfAfterDays = @param_DelTxPdfAfterDays, param_PrintDriver = @param_PrintDriver WHERE Instance IS @Instance";

                // Instance is only the key here; it is never changed, so moving settings to
                // another instance needs a Delete and a Create.
                cmd.Parameters.Add("@Instance", DbType.String).Value = item.Instance == null ? (object)DBNull.Value : item.Instance ;
                cmd.Parameters.Add("@param_FileName", DbType.String).Value = item.param_FileName == null ? (object)DBNull.Value : item.param_FileName ;
                cmd.Parameters.Add("@MemoryDevice", DbType.String).Value = item.MemoryDevice == null ? (object)DBNull.Value : item.MemoryDevice ;
                cmd.Parameters.Add("@Overwrite", DbType.Boolean).Value = item.Overwrite.HasValue ? (object)item.Overwrite : DBNull.Value ;
                cmd.Parameters.Add("@param_MailTo", DbType.String).Value = item.param_MailTo == null ? (object)DBNull.Value : item.param_MailTo ;
                cmd.Parameters.Add("@param_MailCc", DbType.String).Value = item.param_MailCc == null ? (object)DBNull.Value : item.param_MailCc ;
                cmd.Parameters.Add("@param_MailBcc", DbType.String).Value = item.param_MailBcc == null ? (object)DBNull.Value : item.param_MailBcc ;
                cmd.Parameters.Add("@param_EnableMail", DbType.Boolean).Value = item.param_EnableMail.HasValue ? (object)item.param_EnableMail : DBNull.Value ;
                cmd.Parameters.Add("@param_Subject", DbType.String).Value = item.param_Subject == null ? (object)DBNull.Value : item.param_Subject ;
                cmd.Parameters.Add("@param_Text", DbType.String).Value = item.param_Text == null ? (object)DBNull.Value : item.param_Text ;
                cmd.Parameters.Add("@param_EnableFtp", DbType.Boolean).Value = item.param_EnableFtp.HasValue ? (object)item.param_EnableFtp : DBNull.Value ;
                cmd.Parameters.Add("@param_HostFolder", DbType.String).Value = item.param_HostFolder == null ? (object)DBNull.Value : item.param_HostFolder ;
                cmd.Parameters.Add("@param_DelTxPdfAfterDays", DbType.Int32).Value = item.param_DelTxPdfAfterDays.HasValue ? (object)item.param_DelTxPdfAfterDays : DBNull.Value ;
                cmd.Parameters.Add("@param_PrintDriver", DbType.String).Value = item.param_PrintDriver == null ? (object)DBNull.Value : item.param_PrintDriver ;

                // If no row matches, nothing changes and no exception is raised; unlike Create, no
                // length checks run first.
                cmd.ExecuteNonQuery();
            }
		}
    }
}
