// Stand-in for Microsoft SQL Server (stubs/SqlServer): OPENDATASOURCE to an Excel workbook
// (Microsoft.Jet.OLEDB.4.0, "Excel 5.0"): reads a sheet into a temporary table, or appends rows.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn
{
    public static class Excel
    {
        public static string LoadSheet(Interpreter ip, Session s, OpenDataSourceTable t, out List<ColumnMeta> cols)
        {
            throw new SqlError(7399, "OLE DB provider 'Microsoft.Jet.OLEDB.4.0' reported an error: reading workbooks is not available.");
        }

        public static long InsertInto(Interpreter ip, Session s, OpenDataSourceTable t, InsertStmt ins)
        {
            throw new SqlError(7399, "OLE DB provider 'Microsoft.Jet.OLEDB.4.0' reported an error: writing workbooks is not available.");
        }
    }
}
