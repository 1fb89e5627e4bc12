/*
 * Stores the e-mail client settings and the test-message settings in an embedded SQLite database
 * named emailconfig in the configuration folder, with one row per table. Construction registers
 * the connection and creates any missing table with a seeded 'SingleInstance' row. The select
 * methods read that row, and the Update methods rewrite it by its Instance key. Each query runs in
 * a try block whose finally closes the command through the connection manager, so a failed
 * statement still releases it.
 */
namespace EMail
{
    using System;
    using System.Data;
    using EMail.Configuration;
    using DBLib;
    using System.Data.SQLite;
    using Log;
    using EMail.Test;

    internal class Repository
    {
        #region [ Variables ]

        readonly DispatcherConnection pConnectionManager;

        #endregion

        #region [ Constructor ]

        /// <summary>
        /// Errors from registering the connection or creating tables are shown through the log and
        /// not rethrown.
        /// </summary>
        public Repository()
        {
            try
            {
                this.pConnectionManager = DispatcherManager.Instance.AddConnection("emailconfig", ConnectionTypeEnum.SQLITE_EMBED, Path.EnvironmentInfo.Instance.ConfigFolder + "emailconfig");
                this.CreateTable();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// One command object is reused for the existence checks and for the CREATE and INSERT
        /// statements.
        /// </summary>
        private void CreateTable()
        {
            IDbCommand statment = null;
            try
            {
                statment = this.pConnectionManager.CreateCommand();

                // Create Table ConfigEmailClient
                if (InfoSchema.ExistsTable(statment, "ConfigEmailClient") == false)
                {
                    // The column sizes repeat the max-length constants in ConfigEmailClient;
                    // param_Security gets 30 characters.
                    statment.CommandText = @"CREATE TABLE [ConfigEmailClient] (Instance NVARCHAR(20) PRIMARY KEY NOT NULL, param_Host NVARCHAR(100), param_Port INT, param_FromMail NVARCHAR(100), param_FromName NVARCHAR(100), param_User NVARCHAR(100), param_Password NVARCHAR(100), param_Security NVARCHAR(30))";
                    statment.ExecuteNonQuery();

                    // The seed row is needed because Update only issues UPDATE. Without a
                    // 'SingleInstance' row the update would change zero rows and
                    // SelectConfigInstance would return null. The port starts at 25 and security
                    // at None, so SendMail would connect on 25 without authenticating.
                    statment.CommandText = @"INSERT INTO [ConfigEmailClient] (Instance, param_Host, param_Port, param_FromMail, param_FromName, param_User, param_Password, param_Security) VALUES ('SingleInstance', '', 25, '', '', '', '', 'None')";
                    statment.ExecuteNonQuery();
                }

                // Create Table ConfigEmailTest
                if (InfoSchema.ExistsTable(statment, "ConfigEmailTest") == false)
                {
                    // The test table is checked on its own, so a database that already has the
                    // client table still gains this one.
                    statment.CommandText = @"CREATE TABLE [ConfigEmailTest] (Instance NVARCHAR(20) PRIMARY KEY NOT NULL, param_To NVARCHAR(200), param_Cc NVARCHAR(200), param_Bcc NVARCHAR(200), param_Subject NVARCHAR(200), param_Text NVARCHAR(1000))";
                    statment.ExecuteNonQuery();

                    statment.CommandText = @"INSERT INTO [ConfigEmailTest] (Instance, param_To, param_Cc, param_Bcc, param_Subject, param_Text)  VALUES ('SingleInstance', '', '', '', '', '')";
                    statment.ExecuteNonQuery();
                }
            }
            finally
            {
                this.pConnectionManager.Close(statment);
            }
        }

        public void Update(ConfigEmailClient item)
        {
            // Only a SQLiteCommand is used; any other command type makes the method return without
            // writing.
            var command = this.pConnectionManager.CreateCommand() as SQLiteCommand;
            if (command == null) return;

            try
            {
                // The WHERE clause matches item.Instance, so an object whose Instance differs from
                // the stored key updates nothing and raises no error.
                command.CommandText = "UPDATE [ConfigEmailClient] SET param_Host = @param_Host, param_Port = @param_Port, param_FromMail = @param_FromMail, param_FromName = @param_FromName, param_User = @param_User, param_Password = @param_Password, param_Security = @param_Security WHERE Instance = @Instance";

                command.Parameters.Add("@Instance", DbType.String);
                // A null property is sent as DBNull, so the column becomes NULL; for example, a
                // null param_User clears the stored user name.
                command.Parameters["@Instance"].Value = item.Instance != null ? item.Instance : (object)DBNull.Value;

                command.Parameters.Add("@param_Host", DbType.String);
                command.Parameters["@param_Host"].Value = item.param_Host != null ? item.param_Host : (object)DBNull.Value;

                command.Parameters.Add("@param_Port", DbType.Int32);
                // HasValue decides between the port number and NULL; a NULL read back later gives
                // a null port, which SendMail replaces with 25.
                command.Parameters["@param_Port"].Value = item.param_Port.HasValue ? item.param_Port : (object)DBNull.Value;

                command.Parameters.Add("@param_FromMail", DbType.String);
                command.Parameters["@param_FromMail"].Value = item.param_FromMail != null ? item.param_FromMail : (object)DBNull.Value;

                command.Parameters.Add("@param_FromName", DbType.String);
                command.Parameters["@param_FromName"].Value = item.param_FromName != null ? item.param_FromName : (object)DBNull.Value;

                command.Parameters.Add("@param_User", DbType.String);
                command.Parameters["@param_User"].Value = item.param_User != null ? item.param_User : (object)DBNull.Value;

                command.Parameters.Add("@param_Password", DbType.String);
                command.Parameters["@param_Password"].Value = item.param_Password != null ? item.param_Password : (object)DBNull.Value;

                command.Parameters.Add("@param_Security", DbType.String);
                command.Parameters["@param_Security"].Value = item.param_Security != null ? item.param_Security : (object)DBNull.Value;

                // The number of affected rows is not checked.
                command.ExecuteNonQuery();
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }
        }

        /// <summary>
        /// Returns the first 'SingleInstance' row, or null when there is none; the loop runs at
        /// most once because it returns on the first row.
        /// </summary>
        public ConfigEmailClient SelectConfigInstance()
        {
            IDbCommand command = this.pConnectionManager.CreateCommand();
            try
            {
                command.CommandText = "SELECT * FROM ConfigEmailClient WHERE Instance = 'SingleInstance'";
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // IsDBNull checks column ordinals 0 to 7, which depend on the column order
                        // in the CREATE TABLE statement, while the values are read by name. The
                        // initializer runs the length-checking setters, so a stored value that is
                        // too long throws here.
                        return new ConfigEmailClient()
                        {
                            Instance = reader.IsDBNull(0) ? null : reader["Instance"] as string,
                            param_Host = reader.IsDBNull(1) ? null : reader["param_Host"] as string,
                            param_Port = reader.IsDBNull(2) ? (int?)null : (int)reader["param_Port"],
                            param_FromMail = reader.IsDBNull(3) ? null : reader["param_FromMail"] as string,
                            param_FromName = reader.IsDBNull(4) ? null : reader["param_FromName"] as string,
                            param_User = reader.IsDBNull(5) ? null : reader["param_User"] as string,
                            param_Password = reader.IsDBNull(6) ? null : reader["param_Password"] as string,
                            param_Security = reader.IsDBNull(7) ? null : reader["param_Security"] as string,
                        };
                    }
                }
            }
            finally
            {
                // This also runs after the reader is disposed when the method returns from inside
                // the loop.
                this.pConnectionManager.Close(command);
            }

            return null;
        }

        /// <summary>
        /// Follows the same pattern as the client Update, for the five test-message columns.
        /// </summary>
        public void Update(ConfigEmailTest item)
        {
            var command = this.pConnectionManager.CreateCommand() as SQLiteCommand;
            if (command == null) return;

            try
            {
                command.CommandText = "UPDATE [ConfigEmailTest] SET param_To = @param_To, param_Cc = @param_Cc, param_Bcc = @param_Bcc, param_Subject = @param_Subject, param_Text = @param_Text WHERE Instance = @Instance";

                command.Parameters.Add("@Instance", DbType.String);
                command.Parameters["@Instance"].Value = item.Instance != null ? item.Instance : (object)DBNull.Value;

                command.Parameters.Add("@param_To", DbType.String);
                command.Parameters["@param_To"].Value = item.param_To != null ? item.param_To : (object)DBNull.Value;

                command.Parameters.Add("@param_Cc", DbType.String);
                command.Parameters["@param_Cc"].Value = item.param_Cc != null ? item.param_Cc : (object)DBNull.Value;

                command.Parameters.Add("@param_Bcc", DbType.String);
                command.Parameters["@param_Bcc"].Value = item.param_Bcc != null ? item.param_Bcc : (object)DBNull.Value;

                command.Parameters.Add("@param_Subject", DbType.String);
                command.Parameters["@param_Subject"].Value = item.param_Subject != null ? item.param_Subject : (object)DBNull.Value;

                command.Parameters.Add("@param_Text", DbType.String);
                command.Parameters["@param_Text"].Value = item.param_Text != null ? item.param_Text : (object)DBNull.Value;

                command.ExecuteNonQuery();
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }
        }

        public ConfigEmailTest SelectTestInstance()
        {
            IDbCommand command = this.pConnectionManager.CreateCommand();
            try
            {
                command.CommandText = "SELECT * FROM ConfigEmailTest WHERE Instance = 'SingleInstance'";
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Ordinals 0 to 5 follow the column order of the ConfigEmailTest CREATE
                        // TABLE statement.
                        return new ConfigEmailTest()
                        {
                            Instance = reader.IsDBNull(0) ? null : reader["Instance"] as string,
                            param_To = reader.IsDBNull(1) ? null : reader["param_To"] as string,
                            param_Cc = reader.IsDBNull(2) ? null : reader["param_Cc"] as string,
                            param_Bcc = reader.IsDBNull(3) ? null : reader["param_Bcc"] as string,
                            param_Subject = reader.IsDBNull(4) ? null : reader["param_Subject"] as string,
                            param_Text = reader.IsDBNull(5) ? null : reader["param_Text"] as string,
                        };
                    }
                }
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }

            // Reached only when no 'SingleInstance' row exists.
            return null;
        }

        #endregion
    }
}
