// Stand-in for Microsoft SQL Server (stubs/SqlServer): what the stand-in knows of each database's
// tables, views and procedures, kept in the SQLite file beside the data (tables __tsql_objects and
// __tsql_columns), so SQL Server types survive SQLite's loose typing.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class ColumnMeta
    {
        public string Name;
        public SqlType Type;
        public bool Nullable = true;
        public bool Identity;
        public long Seed = 1, Increment = 1;
        public string DefaultSql;    // T-SQL text of the default, or null
        public string ComputedSql;   // T-SQL text of a computed column, or null
        public ColumnMeta Clone() => (ColumnMeta)MemberwiseClone();
    }

    public sealed class ObjectMeta
    {
        public long Id;
        public string Name;
        public string Type;          // U table, V view, P procedure, FN function
        public string Definition;
        public List<ColumnMeta> Columns = new List<ColumnMeta>();
        public bool IsTemp;
        public ColumnMeta Column(string name) => Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        public ColumnMeta IdentityColumn => Columns.FirstOrDefault(c => c.Identity);
    }

    public sealed class Catalog
    {
        public readonly Dictionary<string, ObjectMeta> Objects = new Dictionary<string, ObjectMeta>(StringComparer.OrdinalIgnoreCase);
        public long SchemaVersion = -1, UserVersion = -1;

        public const string Setup = @"
CREATE TABLE IF NOT EXISTS __tsql_objects(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL COLLATE NOCASE UNIQUE, type TEXT NOT NULL, definition TEXT, created TEXT);
CREATE TABLE IF NOT EXISTS __tsql_columns(object_id INTEGER NOT NULL, colid INTEGER NOT NULL, name TEXT NOT NULL COLLATE NOCASE, type TEXT NOT NULL, nullable INTEGER NOT NULL DEFAULT 1, is_identity INTEGER NOT NULL DEFAULT 0, seed INTEGER, incr INTEGER, default_sql TEXT, computed_sql TEXT, PRIMARY KEY(object_id, colid));
";

        /// <summary>Reloads from the database when its schema or the stand-in's records changed.</summary>
        public static Catalog Load(SqliteConnection con, Catalog cached)
        {
            long sv, uv;
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = "PRAGMA schema_version";
                sv = (long)cmd.ExecuteScalar();
                cmd.CommandText = "PRAGMA user_version";
                uv = (long)cmd.ExecuteScalar();
            }
            if (cached != null && cached.SchemaVersion == sv && cached.UserVersion == uv) return cached;
            var c = new Catalog { SchemaVersion = sv, UserVersion = uv };
            var byId = new Dictionary<long, ObjectMeta>();
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = "SELECT id, name, type, definition FROM __tsql_objects";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var o = new ObjectMeta { Id = r.GetInt64(0), Name = r.GetString(1), Type = r.GetString(2), Definition = r.IsDBNull(3) ? null : r.GetString(3) };
                        c.Objects[o.Name] = o;
                        byId[o.Id] = o;
                    }
                cmd.CommandText = "SELECT object_id, name, type, nullable, is_identity, seed, incr, default_sql, computed_sql FROM __tsql_columns ORDER BY object_id, colid";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        if (!byId.TryGetValue(r.GetInt64(0), out var o)) continue;
                        o.Columns.Add(new ColumnMeta
                        {
                            Name = r.GetString(1),
                            Type = SqlType.Parse(r.GetString(2)),
                            Nullable = r.GetInt64(3) != 0,
                            Identity = r.GetInt64(4) != 0,
                            Seed = r.IsDBNull(5) ? 1 : r.GetInt64(5),
                            Increment = r.IsDBNull(6) ? 1 : r.GetInt64(6),
                            DefaultSql = r.IsDBNull(7) ? null : r.GetString(7),
                            ComputedSql = r.IsDBNull(8) ? null : r.GetString(8),
                        });
                    }
            }
            return c;
        }

        public ObjectMeta Find(string name)
        {
            if (name == null) return null;
            Objects.TryGetValue(name, out var o);
            if (o == null && SystemViews.TryGetValue(name, out var sv)) return sv;
            return o;
        }

        /// <summary>Records an object and its columns (replacing an earlier one of the name).</summary>
        public static long Save(SqliteConnection con, SqliteTransaction tx, string name, string type, string definition, IList<ColumnMeta> cols)
        {
            long id = 0;
            using (var cmd = con.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = "SELECT id FROM __tsql_objects WHERE name = @n";
                cmd.Parameters.AddWithValue("@n", name);
                var existing = cmd.ExecuteScalar();
                if (existing != null)
                {
                    id = (long)existing;
                    cmd.CommandText = "UPDATE __tsql_objects SET type=@t, definition=@d, name=@n WHERE id=@id; DELETE FROM __tsql_columns WHERE object_id=@id";
                }
                else
                {
                    cmd.CommandText = "INSERT INTO __tsql_objects(name, type, definition, created) VALUES(@n, @t, @d, @c); SELECT last_insert_rowid()";
                    cmd.Parameters.AddWithValue("@c", DateTime.Now.ToString(Conv.DateFormat));
                }
                cmd.Parameters.AddWithValue("@t", type);
                cmd.Parameters.AddWithValue("@d", (object)definition ?? DBNull.Value);
                if (existing != null)
                {
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                }
                else id = (long)cmd.ExecuteScalar();
            }
            if (cols != null)
            {
                int colid = 1;
                foreach (var col in cols)
                {
                    using var cmd = con.CreateCommand();
                    cmd.Transaction = tx;
                    cmd.CommandText = "INSERT INTO __tsql_columns(object_id, colid, name, type, nullable, is_identity, seed, incr, default_sql, computed_sql) VALUES(@o,@i,@n,@t,@nu,@id,@s,@inc,@d,@c)";
                    cmd.Parameters.AddWithValue("@o", id);
                    cmd.Parameters.AddWithValue("@i", colid++);
                    cmd.Parameters.AddWithValue("@n", col.Name);
                    cmd.Parameters.AddWithValue("@t", (col.Type ?? SqlType.VarChar8000).ToString());
                    cmd.Parameters.AddWithValue("@nu", col.Nullable ? 1 : 0);
                    cmd.Parameters.AddWithValue("@id", col.Identity ? 1 : 0);
                    cmd.Parameters.AddWithValue("@s", col.Seed);
                    cmd.Parameters.AddWithValue("@inc", col.Increment);
                    cmd.Parameters.AddWithValue("@d", (object)col.DefaultSql ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@c", (object)col.ComputedSql ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
            }
            Touch(con, tx);
            return id;
        }

        public static void Remove(SqliteConnection con, SqliteTransaction tx, string name)
        {
            using var cmd = con.CreateCommand();
            cmd.Transaction = tx;
            cmd.CommandText = "DELETE FROM __tsql_columns WHERE object_id IN (SELECT id FROM __tsql_objects WHERE name=@n); DELETE FROM __tsql_objects WHERE name=@n";
            cmd.Parameters.AddWithValue("@n", name);
            cmd.ExecuteNonQuery();
            Touch(con, tx);
        }

        public static void Touch(SqliteConnection con, SqliteTransaction tx)
        {
            using var cmd = con.CreateCommand();
            cmd.Transaction = tx;
            cmd.CommandText = "PRAGMA user_version";
            long v = (long)cmd.ExecuteScalar();
            cmd.CommandText = "PRAGMA user_version = " + ((v + 1) % 2000000000);
            cmd.ExecuteNonQuery();
        }

        // ---------- system views (sysobjects, syscolumns, sys.*, INFORMATION_SCHEMA.*) ----------
        public static readonly Dictionary<string, ObjectMeta> SystemViews = new Dictionary<string, ObjectMeta>(StringComparer.OrdinalIgnoreCase);

        static void Sys(string name, string sql, params (string n, SqlType t)[] cols)
        {
            var o = new ObjectMeta { Id = -1, Name = name, Type = "V", Definition = sql };
            foreach (var c in cols) o.Columns.Add(new ColumnMeta { Name = c.n, Type = c.t });
            SystemViews[name] = o;
        }

        static Catalog()
        {
            var nv = SqlType.NVarChar(128);
            var ch2 = new SqlType(TK.Char, 2);
            Sys("sysobjects",
                "SELECT name, id, CASE type WHEN 'FN' THEN 'FN' ELSE type END AS xtype, 1 AS uid, CASE type WHEN 'FN' THEN 'FN' ELSE type END AS type, created AS crdate, 0 AS parent_obj FROM __tsql_objects",
                ("name", nv), ("id", SqlType.Int), ("xtype", ch2), ("uid", SqlType.SmallInt), ("type", ch2), ("crdate", SqlType.DateTime), ("parent_obj", SqlType.Int));
            // Length, precision and scale are always 0 here, and xtype is 0 for every type. SQL
            // Server fills these from each column's declared type.
            Sys("syscolumns",
                "SELECT c.name, c.object_id AS id, c.colid, 0 AS xtype, 0 AS length, 0 AS prec, 0 AS scale, c.nullable AS isnullable, c.type AS typename FROM __tsql_columns c",
                ("name", nv), ("id", SqlType.Int), ("colid", SqlType.SmallInt), ("xtype", SqlType.TinyInt), ("length", SqlType.SmallInt), ("prec", SqlType.SmallInt), ("scale", SqlType.Int), ("isnullable", SqlType.Int), ("typename", nv));
            // modify_date is always the same as create_date here, because re-saving an object
            // never changes its created value. In SQL Server, modify_date moves forward on ALTER.
            Sys("sys.objects",
                "SELECT name, id AS object_id, type, CASE type WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' WHEN 'P' THEN 'SQL_STORED_PROCEDURE' ELSE 'SQL_SCALAR_FUNCTION' END AS type_desc, 1 AS schema_id, created AS create_date, created AS modify_date FROM __tsql_objects",
                ("name", nv), ("object_id", SqlType.Int), ("type", ch2), ("type_desc", nv), ("schema_id", SqlType.Int), ("create_date", SqlType.DateTime), ("modify_date", SqlType.DateTime));
            Sys("sys.tables", "SELECT name, id AS object_id, 1 AS schema_id, 'U' AS type, created AS create_date FROM __tsql_objects WHERE type='U'",
                ("name", nv), ("object_id", SqlType.Int), ("schema_id", SqlType.Int), ("type", ch2), ("create_date", SqlType.DateTime));
            Sys("sys.views", "SELECT name, id AS object_id, 1 AS schema_id, 'V' AS type FROM __tsql_objects WHERE type='V'",
                ("name", nv), ("object_id", SqlType.Int), ("schema_id", SqlType.Int), ("type", ch2));
            Sys("sys.procedures", "SELECT name, id AS object_id, 1 AS schema_id, 'P' AS type FROM __tsql_objects WHERE type='P'",
                ("name", nv), ("object_id", SqlType.Int), ("schema_id", SqlType.Int), ("type", ch2));
            // As in syscolumns, max_length, precision and scale are always 0 here. SQL Server
            // reports the declared size, precision and scale.
            Sys("sys.columns", "SELECT object_id, name, colid AS column_id, 0 AS max_length, 0 AS precision, 0 AS scale, nullable AS is_nullable, is_identity FROM __tsql_columns",
                ("object_id", SqlType.Int), ("name", nv), ("column_id", SqlType.Int), ("max_length", SqlType.SmallInt), ("precision", SqlType.TinyInt), ("scale", SqlType.TinyInt), ("is_nullable", SqlType.Bit), ("is_identity", SqlType.Bit));
            // Only dbo is listed, with schema_id 1. SQL Server also lists sys, guest,
            // INFORMATION_SCHEMA and the fixed database-role schemas.
            Sys("sys.schemas", "SELECT 'dbo' AS name, 1 AS schema_id", ("name", nv), ("schema_id", SqlType.Int));
            // TABLE_CATALOG is always NULL here, where SQL Server gives the current database name.
            // The same holds for information_schema.columns and for ROUTINE_CATALOG below.
            Sys("information_schema.tables",
                "SELECT NULL AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'U' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM __tsql_objects WHERE type IN ('U','V')",
                ("TABLE_CATALOG", nv), ("TABLE_SCHEMA", nv), ("TABLE_NAME", nv), ("TABLE_TYPE", SqlType.VarChar(10)));
            Sys("information_schema.columns",
                "SELECT NULL AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, o.name AS TABLE_NAME, c.name AS COLUMN_NAME, c.colid AS ORDINAL_POSITION, CASE WHEN instr(c.type,'(')>0 THEN substr(c.type,1,instr(c.type,'(')-1) ELSE c.type END AS DATA_TYPE, CASE WHEN c.nullable THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, c.default_sql AS COLUMN_DEFAULT FROM __tsql_columns c JOIN __tsql_objects o ON o.id = c.object_id",
                ("TABLE_CATALOG", nv), ("TABLE_SCHEMA", nv), ("TABLE_NAME", nv), ("COLUMN_NAME", nv), ("ORDINAL_POSITION", SqlType.Int), ("DATA_TYPE", nv), ("IS_NULLABLE", SqlType.VarChar(3)), ("COLUMN_DEFAULT", SqlType.NVarChar(4000)));
            Sys("information_schema.routines",
                "SELECT NULL AS ROUTINE_CATALOG, 'dbo' AS ROUTINE_SCHEMA, name AS ROUTINE_NAME, CASE type WHEN 'P' THEN 'PROCEDURE' ELSE 'FUNCTION' END AS ROUTINE_TYPE FROM __tsql_objects WHERE type IN ('P','FN')",
                ("ROUTINE_CATALOG", nv), ("ROUTINE_SCHEMA", nv), ("ROUTINE_NAME", nv), ("ROUTINE_TYPE", SqlType.NVarChar(20)));
            Sys("sysdatabases", "SELECT name, dbid FROM __tsql_databases", ("name", nv), ("dbid", SqlType.SmallInt));
            Sys("sys.databases", "SELECT name, dbid AS database_id FROM __tsql_databases", ("name", nv), ("database_id", SqlType.Int));
        }
    }
}
