/*
 * Creates the plugin's SQLite file with its four tables, and asks for newer columns on existing
 * tables. On a fresh install CreateDatabase must run before anything opens EntityBase.Connection,
 * because that connection refuses to open a missing file.
 */
using System.Data.SQLite;
using DBLib;
using System.Windows.Forms;
namespace TransmissionManager.DBStore.PluginTransmissionManager
{
    public static class DatabaseFile
    {
        public static void CreateDatabase()
        {
            // The empty file must exist first: the shared connection string sets
            // FailIfMissing=True, so getting Connection on the next line would throw without it.
            SQLiteConnection.CreateFile(EntityBase.SqlFullName);
            // One transaction covers all four CREATE TABLE statements; if any of them throws, the
            // using block disposes the uncommitted transaction, which rolls it back, so no partial
            // schema is left behind.
            using (SQLiteTransaction tran = EntityBase.Connection.BeginTransaction())
            {
                using (SQLiteCommand cmd = EntityBase.CreateCommand(tran))
                {
                    // Column sizes here match the Max_Length constants in ConfigEvdelix, so change
                    // both together.
                    cmd.CommandText = @"CREATE TABLE [ConfigEvdelix](Instance NVARCHAR(50) PRIMARY KEY NOT NULL, param_TipoRisposta NVARCHAR(50), param_NumeroTerminale INT, param_MemorizzaTara BIT, param_RichiestaPesatura NVARCHAR(50), param_TrasmissioneDati NVARCHAR(50), Transmission NVARCHAR(50), param_EscludiACKNACK BIT, param_AbilitaSelBil BIT)";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = @"CREATE TABLE [Network](Instance NVARCHAR(50) PRIMARY KEY NOT NULL, param_Scale NVARCHAR(15), param_Port INT, param_Sleep INT, param_MaxConnections INT, param_StringName NVARCHAR(50), param_Protocol NVARCHAR(50), param_Checksum BIT, param_DecimalSeparator NVARCHAR(10), param_CheckStableWeight BIT, param_TimeoutBrametro NVARCHAR(6), param_InputTelecontr NVARCHAR(10), param_XI10_response NVARCHAR(50), param_SuspendTxFromInput BIT, param_idModbusSlave INT, param_modbusLittleEndian BIT, param_modbusSwitchFloat BIT, param_WeighVar INT, param_PfisterBrightness NVARCHAR(10), param_PfisterTimeout INT)";
                    cmd.ExecuteNonQuery();

                    // Serial stores param_Port as NVARCHAR(5), whereas Network stores it as INT.
                    cmd.CommandText = @"CREATE TABLE [Serial](Instance NVARCHAR(50) PRIMARY KEY NOT NULL, param_Scale NVARCHAR(15), param_Port NVARCHAR(5), param_Sleep INT, param_StringName NVARCHAR(50), param_Protocol NVARCHAR(50), param_Checksum BIT, param_DecimalSeparator NVARCHAR(10), param_TimeoutBrametro NVARCHAR(6), param_CheckStableWeight BIT, param_InputTelecontr NVARCHAR(10), param_XI10_response NVARCHAR(50), param_SuspendTxFromInput BIT, param_idModbusSlave INT, param_modbusLittleEndian BIT, param_modbusSwitchFloat BIT, param_WeighVar INT, param_PfisterBrightness NVARCHAR(10), param_PfisterTimeout INT)";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = @"CREATE TABLE [TerminalNumber](Instance NVARCHAR(50) PRIMARY KEY NOT NULL, param_TerminalNumber INT, param_ProgressivoBrametro NVARCHAR(6))";
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                }
            }
        }

        internal static void CheckTables()
        {
            using (SQLiteCommand cmd = EntityBase.Connection.CreateCommand())
            {
                // Column names come from nameof, so renaming a property changes the column these
                // calls ask for. The same columns already appear in CreateDatabase, so keep both
                // lists in step when adding one.
                InfoSchema.AddColumn(cmd, "ConfigEvdelix", nameof(ConfigEvdelix.param_AbilitaSelBil), "BIT DEFAULT('0')");
                // The Serial table reuses NetworkObject's property names because both tables name
                // these columns identically.
                InfoSchema.AddColumn(cmd, "Serial", nameof(NetworkObject.param_WeighVar), "INT");
                InfoSchema.AddColumn(cmd, "Serial", nameof(NetworkObject.param_PfisterBrightness), "NVARCHAR(10)");
                InfoSchema.AddColumn(cmd, "Serial", nameof(NetworkObject.param_PfisterTimeout), "INT");
                InfoSchema.AddColumn(cmd, "Network", nameof(NetworkObject.param_WeighVar), "INT");
                InfoSchema.AddColumn(cmd, "Network", nameof(NetworkObject.param_PfisterBrightness), "NVARCHAR(10)");
                InfoSchema.AddColumn(cmd, "Network", nameof(NetworkObject.param_PfisterTimeout), "INT");
            }
        }
    }
}
