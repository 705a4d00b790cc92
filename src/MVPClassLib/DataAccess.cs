/*
 * Runs parameterised SQL against PostgreSQL through Npgsql, using a connection string built from
 * two app settings.
 */
using System.Data;
using System.Web.Configuration;
using Npgsql;

namespace MVPClassLib.DataAccess;

public class DataAccess
{
    private readonly string connectionString;

    public DataAccess(string serverKey, string credentialKey)
    {
        connectionString = WebConfigurationManager.AppSettings[serverKey] + ";"
            + WebConfigurationManager.AppSettings[credentialKey];
    }

    // Runs the statement with the values as @p0, @p1, ... and returns its rows.
    public DataTable Execute(string sql, params object[] values)
    {
        using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
        using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
        {
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i]);
            connection.Open();
            DataTable rows = new DataTable();
            // The reader is read to the end before the using blocks dispose the connection, so the
            // returned table stays usable.
            rows.Load(command.ExecuteReader());
            return rows;
        }
    }
}
