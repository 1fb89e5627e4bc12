/*
 * Maps rows of the SentFile table to SentFile objects and writes them back, using commands from
 * EntityBase on the shared connection. Every call enlists in the Transaction property when it is
 * set, so a caller can group several calls and commit them together. Readers feed createItem,
 * which copies five columns through Utility conversions. The three queries return null rather than
 * an empty list when nothing matches. Create does not supply Id, while Update and Delete find the
 * row by item.Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBLib;
using System.Data.SQLite;

namespace CSV.DBStore.SentFile
{
	/// <summary>
	/// Represents SentFile_ repository.
	/// </summary>
	internal class SentFileRepository
    {
		
		/// <summary>
		/// Gets or sets the transaction.
		/// </summary>
		/// <value>
		/// The transaction.
		/// </value>
		public SQLiteTransaction Transaction { get; set; }
		
		/// <summary>
		/// Creates the SentFile_ repository item.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <returns></returns>
		static SentFile createItem(IDataReader reader)
		{
			var item = new SentFile();
			// Columns are read by name, so the column order of SELECT * does not matter, but a
			// renamed or missing column makes the reader indexer fail.
			item.Id = Utility.GetIntField(reader["Id"]);
			item.FileName = Utility.GetStringField(reader["FileName"]);
			item.SentDate = Utility.GetStringField(reader["SentDate"]);
			item.SentByMail = Utility.GetBoolField(reader["SentByMail"]);
			item.SentByFtp = Utility.GetBoolField(reader["SentByFtp"]);
			return item;
		}
		
		/// <summary>
		/// Returns all SentFile_ items as list.
		/// </summary>
		/// <returns></returns>
		public List<SentFile> ToList()
		{
			var result = new List<SentFile>();
			using (var command = EntityBase.CreateCommand(Transaction))
			{
				command.CommandText = "SELECT * FROM SentFile";
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
						result.Add(createItem(reader));
				}
			}
            // An empty table yields null, not an empty list, so callers must check for null before
            // enumerating.
            if (result.Count <= 0)
                return null;
			return result;
		}
		
		public IEnumerable<SentFile> SelectBySent(bool sent)
		{
			var result = new List<SentFile>();
			using (var command = EntityBase.CreateCommand(Transaction))
			{
				// Both columns are bound to the same value. sent=true matches only rows sent by
				// both mail and FTP, and sent=false matches only rows sent by neither. A row with
				// SentByMail=true and SentByFtp=false, or with NULL in either column, matches for
				// neither argument.
				command.CommandText = "SELECT * FROM SentFile WHERE SentByMail = @SentByMail AND SentByFtp = @SentByFtp";
				command.Parameters.Add("@SentByMail", DbType.Boolean);
				command.Parameters["@SentByMail"].Value = sent;
				command.Parameters.Add("@SentByFtp", DbType.Boolean);
				command.Parameters["@SentByFtp"].Value = sent;
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
						result.Add(createItem(reader));
				}
			}
            // As in ToList, no match gives null.
            if (result.Count <= 0)
                      return null;
			return result;
		}
		
		public IEnumerable<SentFile> SelectBySentFtp(bool sent)
		{
			var result = new List<SentFile>();
			using (var command = EntityBase.CreateCommand(Transaction))
			{
				// Only the FTP flag is tested. Rows with NULL in SentByFtp compare as unknown and
				// are returned for neither true nor false.
				command.CommandText = "SELECT * FROM SentFile WHERE SentByFtp = @SentByFtp";
				command.Parameters.Add("@SentByFtp", DbType.Boolean);
				command.Parameters["@SentByFtp"].Value = sent;
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
						result.Add(createItem(reader));
				}
			}
            if (result.Count <= 0)
                return null;
			return result;
		}
		
		/// <summary>
		/// Creates new record in database.
		/// </summary>
		/// <param name="fileName">fileName</param>
		/// <param name="sentDate">sentDate</param>
		/// <param name="sentByMail">sentByMail</param>
		/// <param name="sentByFtp">sentByFtp</param>
		public void Create(string FileName, string SentDate, bool? SentByMail, bool? SentByFtp)
		{
			using (var command = EntityBase.CreateCommand(Transaction))
			{
				command.CommandText = @"INSERT INTO [SentFile] (FileName, SentDate, SentByMail, SentByFtp) 
					VALUES (@FileName, @SentDate, @SentByMail, @SentByFtp)";
				command.Parameters.Add("@FileName", DbType.String);
				// C# nulls are stored as SQL NULL through DBNull. A NULL SentByMail or SentByFtp
				// then keeps that row out of SelectBySent and SelectBySentFtp for both argument
				// values.
				command.Parameters["@FileName"].Value = FileName == null ? (object)DBNull.Value : (object)FileName;
				command.Parameters.Add("@SentDate", DbType.String);
				command.Parameters["@SentDate"].Value = SentDate == null ? (object)DBNull.Value : (object)SentDate;
				command.Parameters.Add("@SentByMail", DbType.Boolean);
				command.Parameters["@SentByMail"].Value = SentByMail == null ? (object)DBNull.Value : (object)SentByMail;
				command.Parameters.Add("@SentByFtp", DbType.Boolean);
				command.Parameters["@SentByFtp"].Value = SentByFtp == null ? (object)DBNull.Value : (object)SentByFtp;
				command.ExecuteNonQuery();
			}
		}
		
		/// <summary>
		/// Updates record in database.
		/// </summary>
		/// <param name="item">Record to update.</param>
		public void Update(SentFile item)
		{
			using (var command = EntityBase.CreateCommand(Transaction))
			{
				command.CommandText = @"UPDATE [SentFile] SET
					FileName = @FileName, 
					SentDate = @SentDate, 
					SentByMail = @SentByMail, 
					SentByFtp = @SentByFtp
					WHERE Id = @Id";
				// Parameters bind by name, so adding @Id before the others does not matter. If no
				// row has item.Id, zero rows change without an error, because the affected-row
				// count is discarded.
				command.Parameters.Add("@Id", DbType.Int32);
				command.Parameters["@Id"].Value = item.Id;
				command.Parameters.Add("@FileName", DbType.String);
				command.Parameters["@FileName"].Value = item.FileName == null ? (object)DBNull.Value : (object)item.FileName;
				command.Parameters.Add("@SentDate", DbType.String);
				command.Parameters["@SentDate"].Value = item.SentDate == null ? (object)DBNull.Value : (object)item.SentDate;
				command.Parameters.Add("@SentByMail", DbType.Boolean);
				command.Parameters["@SentByMail"].Value = item.SentByMail == null ? (object)DBNull.Value : (object)item.SentByMail;
				command.Parameters.Add("@SentByFtp", DbType.Boolean);
				command.Parameters["@SentByFtp"].Value = item.SentByFtp == null ? (object)DBNull.Value : (object)item.SentByFtp;
				command.ExecuteNonQuery();
			}
		}
		
		/// <summary>
		/// Deletes record from database.
		/// </summary>
		/// <param name="item">Record to delete.</param>
		public void Delete(SentFile item)
		{
			using (var command = EntityBase.CreateCommand(Transaction))
			{
				// Deleting an Id that does not exist affects nothing and raises no error.
				command.CommandText = @"DELETE FROM [SentFile] WHERE Id = @Id";
				command.Parameters.Add("@Id", DbType.Int32);
				command.Parameters["@Id"].Value = item.Id;
				command.ExecuteNonQuery();
			}
		}
	}
}
