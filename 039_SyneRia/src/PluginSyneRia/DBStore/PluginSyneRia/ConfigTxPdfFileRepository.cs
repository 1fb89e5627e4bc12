/*
 * Stores and queries records in the TxPdfFile table, which track a PDF file name, a sent date and
 * whether the file went out by mail and by FTP. The read methods map each row into a
 * ConfigTxPdfFile and return null instead of an empty list. The Select methods filter on the flags
 * by comparing them with the text "True" or "False". Every command comes from
 * EntityBase.CreateCommand with the shared Transaction property, which must be set before any call
 * when the work is to run inside a transaction.
 */
namespace PluginSyneRia.DBStore.PluginSyneRia
{
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using DBLib;

    /// <summary>
    /// Repository for Pdf File.
    /// </summary>
    public class ConfigTxPdfFileRepository
    {
        /// <summary>Repository transaction</summary>
		public SQLiteTransaction Transaction { get; set; }
		
		/// <summary>
		/// Returns all TxPdfFile rows, or null when there are none.
		/// </summary>
		public List<ConfigTxPdfFile> ToList()
		{
		List<ConfigTxPdfFile> result = new List<ConfigTxPdfFile>();

			using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction))
			{
				cmd.CommandText = "SELECT * FROM TxPdfFile";
				using (SQLiteDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						ConfigTxPdfFile item = new ConfigTxPdfFile();
						// Convert.ToInt32 accepts the integer type the reader returns for Id and
						// narrows it to Int32.
						item.Id = Convert.ToInt32(dr["Id"]);
						item.PdfFileName = Utility.GetStringField(dr["PdfFileName"]);
						item.SentDate = Utility.GetStringField(dr["SentDate"]);
						item.SentByMail = Utility.GetBoolField(dr["SentByMail"]);
						item.SentByFtp = Utility.GetBoolField(dr["SentByFtp"]);

						result.Add( item );
					}
				}
			}

			// An empty table yields null here, as it does in each Select method.
			return result.Count>0?result:null;
		}

        public List<ConfigTxPdfFile> SelectBySent(Boolean Sent)
        {
            List<ConfigTxPdfFile> result = new List<ConfigTxPdfFile>();

            using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction))
            {
                // Formatting a Boolean gives "True" or "False", so the query compares both flag
                // columns with that text; a row matches only when both flags hold the same text,
                // and a row with a NULL flag matches neither true nor false.
                cmd.CommandText = string.Format("SELECT * FROM TxPdfFile WHERE SentByMail='{0}' AND SentByFtp='{0}'", Sent);

                using(SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ConfigTxPdfFile item = new ConfigTxPdfFile();
                        item.Id = Convert.ToInt32(dr["Id"]);
                        item.PdfFileName = Utility.GetStringField(dr["PdfFileName"]);
                        item.SentDate = Utility.GetStringField(dr["SentDate"]);
                        item.SentByMail = Utility.GetBoolField(dr["SentByMail"]);
                        item.SentByFtp = Utility.GetBoolField(dr["SentByFtp"]);

                        result.Add( item );
                    }
                }
            }

            return result.Count>0?result:null;
        }
        
        public List<ConfigTxPdfFile> SelectBySentFtp(Boolean Sent)
        {
            List<ConfigTxPdfFile> result = new List<ConfigTxPdfFile>();

            using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction))
            {
                // Filters on the FTP flag alone; the mail flag of the returned rows can be
                // anything, including NULL.
                cmd.CommandText = string.Format("SELECT * FROM TxPdfFile WHERE SentByFtp='{0}'", Sent);

                using(SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ConfigTxPdfFile item = new ConfigTxPdfFile();
                        item.Id = Convert.ToInt32(dr["Id"]);
                        item.PdfFileName = Utility.GetStringField(dr["PdfFileName"]);
                        item.SentDate = Utility.GetStringField(dr["SentDate"]);
                        item.SentByMail = Utility.GetBoolField(dr["SentByMail"]);
                        item.SentByFtp = Utility.GetBoolField(dr["SentByFtp"]);

                        result.Add( item );
                    }
                }
            }

            return result.Count>0?result:null;
        }
        
        public List<ConfigTxPdfFile> SelectBySentMail(Boolean Sent)
        {
            List<ConfigTxPdfFile> result = new List<ConfigTxPdfFile>();

            using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction))
            {
                // Filters on the mail flag alone, with the same text comparison, so rows whose
                // SentByMail is NULL never appear for either value of Sent.
                cmd.CommandText = string.Format("SELECT * FROM TxPdfFile WHERE SentByMail='{0}'", Sent);

                using(SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ConfigTxPdfFile item = new ConfigTxPdfFile();
                        item.Id = Convert.ToInt32(dr["Id"]);
                        item.PdfFileName = Utility.GetStringField(dr["PdfFileName"]);
                        item.SentDate = Utility.GetStringField(dr["SentDate"]);
                        item.SentByMail = Utility.GetBoolField(dr["SentByMail"]);
                        item.SentByFtp = Utility.GetBoolField(dr["SentByFtp"]);

                        result.Add( item );
                    }
                }
            }

            return result.Count>0?result:null;
        }
        
		
        /// <param name="PdfFileName">Address Pdf File Name</param>
        /// <param name="SentDate">Address Tx Sent date</param>
        /// <param name="SentByMail">Address Sent True or NULL</param>
        /// <param name="SentByFtp">Address Sent True or NULL</param>
		public void Create(string PdfFileName, string SentDate, bool? SentByMail, bool? SentByFtp)
		{
            // Id is not supplied, so the new row's Id is left for the table to assign.
            using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction))
            {
                cmd.CommandText = "INSERT INTO [TxPdfFile] (PdfFileName, SentDate, SentByMail, SentByFtp) VALUES (@PdfFileName, @SentDate, @SentByMail, @SentByFtp)";

                // Each value goes through Utility.GetValue and then Convert.ToString and is bound
                // as DbType.String, so even the flags are written as text, the form the Select
                // methods compare against.
                cmd.Parameters.Add("@PdfFileName", DbType.String).Value = Convert.ToString(Utility.GetValue(PdfFileName));
                cmd.Parameters.Add("@SentDate", DbType.String).Value = Convert.ToString(Utility.GetValue(SentDate));
                cmd.Parameters.Add("@SentByMail", DbType.String).Value = Convert.ToString(Utility.GetValue(SentByMail));
                cmd.Parameters.Add("@SentByFtp", DbType.String).Value = Convert.ToString(Utility.GetValue(SentByFtp));
                
                cmd.ExecuteNonQuery();
            }
		}

		
        /// <param name="item">ConfigTxPdfFile item with the new values to update</param>
		public void Update(ConfigTxPdfFile item)
		{
            // Rewrites all four data columns of the rows whose Id equals item.Id; a record that
            // was never read back from the table still has Id 0.
            using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction))
            {
                cmd.CommandText = "UPDATE [TxPdfFile] SET PdfFileName = @PdfFileName, SentDate = @SentDate, SentByMail = @SentByMail, SentByFtp = @SentByFtp WHERE Id = @Id";

                // The Id is bound as text like the other values, and the affected-row count is
                // ignored, so an Id that matches nothing changes nothing without raising an error.
                cmd.Parameters.Add("@Id", DbType.String).Value = Convert.ToString(Utility.GetValue(item.Id));
                cmd.Parameters.Add("@PdfFileName", DbType.String).Value = Convert.ToString(Utility.GetValue(item.PdfFileName));
                cmd.Parameters.Add("@SentDate", DbType.String).Value = Convert.ToString(Utility.GetValue(item.SentDate));
                cmd.Parameters.Add("@SentByMail", DbType.String).Value = Convert.ToString(Utility.GetValue(item.SentByMail));
                cmd.Parameters.Add("@SentByFtp", DbType.String).Value = Convert.ToString(Utility.GetValue(item.SentByFtp));
                
                cmd.ExecuteNonQuery();
            }
		}

		
        /// <param name="item">ConfigTxPdfFile item with the specification to delete</param>
		public void Delete(ConfigTxPdfFile item)
		{

            using (SQLiteCommand cmd = EntityBase.CreateCommand(Transaction) )
            {
				// Only item.Id is used; the value from Utility.GetIntField is formatted straight
				// into the statement, and the rows with that Id are removed.
				cmd.CommandText = string.Format("DELETE FROM [TxPdfFile] WHERE Id = {0}", Utility.GetIntField(item.Id));
				cmd.ExecuteNonQuery();
			}
		}
    }
}
