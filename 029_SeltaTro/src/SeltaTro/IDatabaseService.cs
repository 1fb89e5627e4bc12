using BranoMex.SDK;
using BranoMex.SDK.Types;

namespace SeltaTro
{
	/// <summary>
	/// Client view of the remote database service. Method and parameter names travel on the wire
	/// and must match the server.
	/// </summary>
	public interface IDatabaseService
	{
		#region AppendRecord
		/// <summary>
		/// <para>Append the values to the table of the database.</para>
		/// </summary>
		/// <param name="Catalog">The name of the database</param>
		/// <param name="TableName">The table name of the database</param>
		/// <param name="Values">values to be appended to the table</param>
		/// <returns>ServerResponse object</returns>
		ServerResponse AppendRecord(string Catalog, string TableName, Parameter[] Values);
		#endregion
		#region ApplyUpdates
		/// <summary>
		/// <para>Apply the specified updates of table to the database.</para>
		/// </summary>
		/// <param name="Catalog">The name of the database</param>
		/// <param name="Table">The updated data</param>
		/// <returns>ServerResponse object</returns>
		ServerResponse ApplyUpdates(string Catalog, Binary Table);
		#endregion
		#region DeleteRecords
		/// <summary>
		/// <para>Delete the specified records from the table of the database.</para>
		/// </summary>
		/// <param name="Catalog">The name of the database</param>
		/// <param name="TableName">The table name of the database</param>
		/// <param name="Params">The criteria of the deletion of records</param>
		/// <returns>ServerResponse object</returns>
		ServerResponse DeleteRecords(string Catalog, string TableName, Parameter[] Params);
		#endregion
		#region ExecQuery
		/// <summary>
		/// <para>Execute the specified SQL query command to get the data from the database in XML string.</para>
		/// </summary>
		/// <param name="Catalog">The name of the database</param>
		/// <param name="sql">The SQL statement to be executed</param>
		/// <returns>Data in XML string if success, empty string otherwise</returns>
		string ExecQuery(string Catalog, string sql);
		#endregion
		#region ExecSQL
		/// <summary>
		/// <para>Execute the specified SQL command against the database.</para>
		/// </summary>
		/// <param name="Catalog">The name of the database</param>
		/// <param name="sql">The SQL statement to be executed</param>
		/// <param name="Params">The additional parameters for running the SQL statement</param>
		/// <returns>ServerResponse object</returns>
		ServerResponse ExecSQL(string Catalog, string sql, Parameter[] Params);
		#endregion
		#region GetData
		/// <summary>
		/// <para>Get the data from the database using the specified Query Command.</para>
		/// </summary>
		/// <param name="Catalog">The name of the database</param>
		/// <param name="sql">The SQL statement to be executed</param>
		/// <returns>Data in XML string if success, empty string otherwise</returns>
		string GetData(string Catalog, string sql);
		#endregion
		#region GetRecords
		/// <summary>
		/// <para>Get the data with the specified sql string from the database.</para>
		/// </summary>
		/// <param name="Catalog">The name of the database</param>
		/// <param name="sql">The SQL statement to be executed</param>
		/// <param name="Params">The additional parameters for running the SQL statement</param>
		/// <returns>ServerResponse object</returns>
		ServerResponse GetRecords(string Catalog, string sql, Parameter[] Params);
		#endregion
		#region GetSchema
		/// <summary>
		/// <para>Get the database schema structure.</para>
		/// </summary>
		/// <param name="Catalog">The name of the database</param>
		/// <returns>ServerResponse object</returns>
		ServerResponse GetSchema(string Catalog);
		#endregion
		#region GetTableNames
		/// <summary>
		/// <para>Get the names of the tables in the database.</para>
		/// </summary>
		/// <param name="Catalog">The name of the database</param>
		/// <returns>XML string of the table names</returns>
		string GetTableNames(string Catalog);
		#endregion
		#region GetTableSchema
		/// <summary>
		/// <para>Get the schema structure of the specified table.</para>
		/// </summary>
		/// <param name="Catalog">The name of the database</param>
		/// <param name="TableName">The table name of the database</param>
		/// <returns>XML string of the table schema</returns>
		string GetTableSchema(string Catalog, string TableName);
		#endregion
		#region Ping
		/// <summary>
		/// <para>Ping database to test the database connection.</para>
		/// </summary>
		/// <returns>True if success, False otherwise</returns>
		bool Ping();
		#endregion
		#region UpdateRecords
		/// <summary>
		/// <para>Update the specified values into the table of database</para>
		/// </summary>
		/// <param name="Catalog">The name of the database</param>
		/// <param name="TableName">The table name of the database</param>
		/// <param name="Values">The values to be updated</param>
		/// <param name="Keys">The criteria of the updating</param>
		/// <returns>ServerResponse object</returns>
		ServerResponse UpdateRecords(string Catalog, string TableName, Parameter[] Values, Parameter[] Keys);
		#endregion

		/// <summary>
		/// Sends Data as an ANSI string tagged with DataType and returns the server's string reply.
		/// </summary>
		string AppendUpdate(string Catalog, string DataType, string Data);


		/// <summary>
		/// Takes the same argument shape as AppendUpdate and returns the server's string reply.
		/// </summary>
		string DeleteObject(string Catalog, string DataType, string Data);

		/// <summary>
		/// Returns the server's reply as a string. Keys is streamed as a Parameter array.
		/// </summary>
		string GetObjects(string Catalog, string DataType, Parameter[] Keys);
	}
}
