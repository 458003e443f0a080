// Stand-in for Microsoft SQL Server (stubs/SqlServer): CREATE/ALTER/DROP of tables, views,
// procedures and indexes, sp_rename, and BACKUP/RESTORE DATABASE as copies of the SQLite file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Ddl
    {
        static string Q(string s) => Translator.Q(s);
        static long _tempId = -1000;

        public static string ColumnDdl(ColumnMeta c, string computedSql = null)
        {
            // In SQL Server, IDENTITY implies neither a key nor uniqueness, and it may sit on
            // bigint, smallint or decimal. Here an identity column always becomes SQLite's INTEGER
            // PRIMARY KEY, so it is unique and its declared type is not used in the table. A
            // primary key declared on other columns is then written as UNIQUE in CreateTable.
            if (c.Identity) return Q(c.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
            var t = c.Type ?? SqlType.VarChar8000;
            // SQLite's type names take numbers only: varchar(max) is written varchar(-1)
            var sb = new StringBuilder(Q(c.Name)).Append(' ').Append(t.ToString().Replace("(max)", "(-1)"));
            if (computedSql != null) return sb.Append(" GENERATED ALWAYS AS (").Append(computedSql).Append(") VIRTUAL").ToString();
            if (t.IsString) sb.Append(" COLLATE TSQL");
            if (!c.Nullable) sb.Append(" NOT NULL");
            return sb.ToString();
        }

        static string ComputedSql(Interpreter ip, ColumnMeta c, List<ColumnMeta> cols, out SqlType type)
        {
            var tr = new Translator(ip);
            var sc = new Scope();
            sc.Sources.Add(new SrcInfo { Alias = "", SqlRef = null, Cols = cols.Where(x => x.ComputedSql == null).ToList() });
            var e = new Parser(c.ComputedSql).ParseExpr();
            string sql = tr.E(e, sc, out type);
            if (tr.Params.Count > 0) throw new SqlError(1759, "A computed column cannot refer to a variable.");
            return sql;
        }

        public static void CreateTable(Interpreter ip, Session s, CreateTableStmt ct, bool tableVar = false)
        {
            bool temp = tableVar || ct.Name.StartsWith("#");
            string key = tableVar ? "#" + ct.Name : ct.Name;
            if (temp ? s.Temps.ContainsKey(key) : s.Catalog.Find(ct.Name) != null)
                throw new SqlError(2714, $"There is already an object named '{ct.Name}' in the database.");
            var cols = new List<ColumnMeta>();
            foreach (var cd in ct.Columns)
            {
                if (cols.Any(c => string.Equals(c.Name, cd.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(2705, $"Column names in each table must be unique. Column name '{cd.Name}' in table '{ct.Name}' is specified more than once.");
                cols.Add(new ColumnMeta
                {
                    Name = cd.Name, Type = cd.Type, Nullable = cd.Nullable && !cd.PrimaryKey, Identity = cd.Identity, Seed = cd.Seed, Increment = cd.Increment,
                    DefaultSql = cd.Default != null ? cd.DefaultText : null, ComputedSql = cd.ComputedText,
                });
            }
            if (cols.Count(c => c.Identity) > 1) throw new SqlError(2744, $"Multiple identity columns specified for table '{ct.Name}'. Only one identity column per table is allowed.");
            var defs = new List<string>();
            foreach (var c in cols)
            {
                string comp = null;
                if (c.ComputedSql != null) { comp = ComputedSql(ip, c, cols, out var t); c.Type = t ?? SqlType.VarChar8000; }
                defs.Add(ColumnDdl(c, comp));
            }
            bool hasIdentity = cols.Any(c => c.Identity);
            var pks = new List<List<string>>(ct.PrimaryKeys);
            pks.AddRange(ct.Columns.Where(c => c.PrimaryKey).Select(c => new List<string> { c.Name }));
            foreach (var pk in pks)
            {
                foreach (var n in pk) { var cm = cols.FirstOrDefault(c => string.Equals(c.Name, n, StringComparison.OrdinalIgnoreCase)); if (cm != null) cm.Nullable = false; }
                if (pk.Count == 1 && cols.Any(c => c.Identity && string.Equals(c.Name, pk[0], StringComparison.OrdinalIgnoreCase))) continue;
                defs.Add((hasIdentity ? "UNIQUE (" : "PRIMARY KEY (") + string.Join(", ", pk.Select(Q)) + ")");
                hasIdentity = true; // only one PRIMARY KEY
            }
            foreach (var u in ct.Uniques) defs.Add("UNIQUE (" + string.Join(", ", u.Select(Q)) + ")");
            foreach (var c in ct.Columns.Where(c => c.Unique)) defs.Add("UNIQUE (" + Q(c.Name) + ")");
            string sqlName = tableVar ? "#" + ct.Name : ct.Name;
            string ddl = $"CREATE {(temp ? "TEMP " : "")}TABLE {Q(sqlName)} ({string.Join(", ", defs)})";
            if (temp) Session.Exec(s.Con, $"DROP TABLE IF EXISTS temp.{Q(sqlName)}");
            Session.Exec(s.Con, ddl);
            var idc = cols.FirstOrDefault(c => c.Identity);
            if (idc != null && idc.Seed != 1)
            {
                using var cmd = s.Con.CreateCommand();
                cmd.CommandText = (temp ? "INSERT INTO temp.sqlite_sequence" : "INSERT INTO sqlite_sequence") + "(name, seq) VALUES(@n, @s)";
                cmd.Parameters.AddWithValue("@n", sqlName);
                cmd.Parameters.AddWithValue("@s", idc.Seed - 1);
                cmd.ExecuteNonQuery();
            }
            if (temp)
            {
                s.Temps[key] = new ObjectMeta { Id = System.Threading.Interlocked.Decrement(ref _tempId), Name = ct.Name, Type = "U", Columns = cols, IsTemp = true };
            }
            else Catalog.Save(s.Con, null, ct.Name, "U", null, cols);
        }

        public static void DropTemp(Session s, string key)
        {
            if (!s.Temps.TryGetValue(key, out var m)) return;
            Session.Exec(s.Con, $"DROP TABLE IF EXISTS temp.{Q(Translator.TableSqlName(m))}");
            s.Temps.Remove(key);
        }

        static string Literal(object v) => Translator.LitSql(v);

        public static void AlterTable(Interpreter ip, Session s, AlterTableStmt at)
        {
            bool temp = at.Table.StartsWith("#");
            var meta = temp ? s.FindTemp(at.Table) : s.Catalog.Find(at.Table);
            if (meta == null || meta.Type != "U") throw new SqlError(4902, $"Cannot find the object \"{at.Table}\" because it does not exist or you do not have permissions.");
            var cols = meta.Columns.Select(c => c.Clone()).ToList();
            string tq = Q(Translator.TableSqlName(meta));
            switch (at.Action)
            {
                case "NOOP": return;
                case "ADD":
                    foreach (var cd in at.Columns)
                    {
                        if (cols.Any(c => string.Equals(c.Name, cd.Name, StringComparison.OrdinalIgnoreCase)))
                            throw new SqlError(2705, $"Column names in each table must be unique. Column name '{cd.Name}' in table '{at.Table}' is specified more than once.");
                        var cm = new ColumnMeta { Name = cd.Name, Type = cd.Type, Nullable = cd.Nullable, Identity = cd.Identity, Seed = cd.Seed, Increment = cd.Increment, DefaultSql = cd.Default != null ? cd.DefaultText : null, ComputedSql = cd.ComputedText };
                        // SQL Server can add an IDENTITY column to a table that already has rows,
                        // numbering the existing rows. This stub always refuses.
                        if (cm.Identity) throw new SqlError(50000, "Adding an identity column to an existing table is not supported by the stand-in.");
                        string ddl;
                        if (cm.ComputedSql != null)
                        {
                            var all = cols.Concat(new[] { cm }).ToList();
                            string comp = ComputedSql(ip, cm, all, out var t);
                            cm.Type = t ?? SqlType.VarChar8000;
                            ddl = ColumnDdl(cm, comp);
                        }
                        else
                        {
                            ddl = ColumnDdl(new ColumnMeta { Name = cm.Name, Type = cm.Type, Nullable = true });
                            if (!cm.Nullable)
                            {
                                object dv = null;
                                if (cd.Default != null)
                                {
                                    var (v, vt) = ip.Eval(cd.Default);
                                    dv = Conv.Cast(v, vt, cm.Type);
                                }
                                if (dv == null)
                                {
                                    // SQL Server refuses a NOT NULL column without default on a table with rows
                                    using var cnt = s.Con.CreateCommand();
                                    cnt.CommandText = $"SELECT count(*) FROM {tq}";
                                    if ((long)cnt.ExecuteScalar() > 0)
                                        throw new SqlError(4901, $"ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified, or the column being added is an identity or timestamp column, or alternatively if none of the previous conditions are satisfied the table must be empty to allow addition of this column. Column '{cm.Name}' cannot be added to non-empty table '{at.Table}' because it does not satisfy these conditions.");
                                }
                                else ddl += " NOT NULL DEFAULT " + Literal(dv);
                            }
                        }
                        Session.Exec(s.Con, $"ALTER TABLE {tq} ADD COLUMN {ddl}");
                        cols.Add(cm);
                    }
                    break;
                case "DEFAULT":
                    foreach (var cd in at.Columns)
                    {
                        var cm = cols.FirstOrDefault(c => string.Equals(c.Name, cd.Name, StringComparison.OrdinalIgnoreCase)) ?? throw new SqlError(1752, $"Column '{cd.Name}' in table '{at.Table}' is invalid for creating a default constraint.");
                        // There is no check for a default already on the column. SQL Server raises
                        // error 1781 in that case, while here the new text simply replaces the old
                        // one.
                        cm.DefaultSql = cd.DefaultText;
                    }
                    break;
                case "DROP":
                    foreach (var n in at.DropColumns)
                    {
                        var cm = cols.FirstOrDefault(c => string.Equals(c.Name, n, StringComparison.OrdinalIgnoreCase)) ?? throw new SqlError(4924, $"ALTER TABLE DROP COLUMN failed because column '{n}' does not exist in table '{at.Table}'.");
                        cols.Remove(cm);
                    }
                    Rebuild(ip, s, meta, cols);
                    break;
                case "ALTER":
                    foreach (var cd in at.Columns)
                    {
                        var cm = cols.FirstOrDefault(c => string.Equals(c.Name, cd.Name, StringComparison.OrdinalIgnoreCase)) ?? throw new SqlError(4924, $"Invalid column name '{cd.Name}'.");
                        cm.Type = cd.Type; cm.Nullable = cd.Nullable;
                    }
                    Rebuild(ip, s, meta, cols);
                    break;
                default:
                    throw new SqlError(102, "ALTER TABLE form not supported by the stand-in.", 15);
            }
            if (temp) { meta.Columns = cols; }
            else Catalog.Save(s.Con, null, meta.Name, "U", null, cols);
        }

        /// <summary>Re-creates a table with new columns, keeping its rows (SQLite cannot alter columns).</summary>
        static void Rebuild(Interpreter ip, Session s, ObjectMeta meta, List<ColumnMeta> cols)
        {
            string name = Translator.TableSqlName(meta);
            string tmp = "__rebuild_" + name;
            var defs = new List<string>();
            foreach (var c in cols)
            {
                string comp = null;
                if (c.ComputedSql != null) comp = ComputedSql(ip, c, cols, out _);
                defs.Add(ColumnDdl(c, comp));
            }
            var copy = cols.Where(c => c.ComputedSql == null && meta.Column(c.Name) != null).ToList();
            var con = s.Con;
            Session.Exec(con, "PRAGMA legacy_alter_table=ON");
            try
            {
                Session.Exec(con, $"DROP TABLE IF EXISTS {Q(tmp)}; CREATE {(meta.IsTemp ? "TEMP " : "")}TABLE {Q(tmp)} ({string.Join(", ", defs)})");
                var sel = copy.Select(c => $"__cv({Q(c.Name)},{Translator.Lit(meta.Column(c.Name).Type.ToString())},{Translator.Lit(c.Type.ToString())},-1)");
                Session.Exec(con, $"INSERT INTO {Q(tmp)} ({string.Join(", ", copy.Select(c => Q(c.Name)))}) SELECT {string.Join(", ", sel)} FROM {Q(name)}");
                Session.Exec(con, $"DROP TABLE {Q(name)}; ALTER TABLE {Q(tmp)} RENAME TO {Q(name)}");
            }
            finally { Session.Exec(con, "PRAGMA legacy_alter_table=OFF"); }
        }

        public static void CreateView(Interpreter ip, Session s, CreateViewStmt cv)
        {
            var existing = s.Catalog.Find(cv.Name);
            bool orAlter = cv.Text != null && cv.Text.TrimStart().StartsWith("create", StringComparison.OrdinalIgnoreCase) && cv.Alter;
            if (cv.Alter && !orAlter && existing == null) throw new SqlError(208, $"Invalid object name '{cv.Name}'.");
            if (!cv.Alter && existing != null) throw new SqlError(2714, $"There is already an object named '{cv.Name}' in the database.");
            if (existing != null && existing.Type != "V") throw new SqlError(2714, $"There is already an object named '{cv.Name}' in the database.");
            var tr = new Translator(ip);
            var plan = tr.Select(cv.Query, null, true, false, true);
            if (tr.Params.Count > 0) throw new SqlError(4510, "A view cannot refer to a variable.");
            var names = new List<string>();
            for (int i = 0; i < plan.Cols.Count; i++)
            {
                string n = cv.Columns != null && i < cv.Columns.Count ? cv.Columns[i] : plan.Cols[i].Name;
                if (string.IsNullOrEmpty(n) || n == "*")
                    throw new SqlError(4511, $"Create View or Function failed because no column name was specified for column {i + 1}.");
                if (names.Contains(n, StringComparer.OrdinalIgnoreCase))
                    throw new SqlError(4506, $"Column names in each view or function must be unique. Column name '{n}' in view or function '{cv.Name}' is specified more than once.");
                names.Add(n);
            }
            Session.Exec(s.Con, $"DROP VIEW IF EXISTS {Q(cv.Name)}; CREATE VIEW {Q(cv.Name)} ({string.Join(", ", names.Select(Q))}) AS {plan.Sql}");
            var cols = plan.Cols.Select((c, i) => new ColumnMeta { Name = names[i], Type = c.Type ?? new SqlType(TK.SqlVariant) }).ToList();
            Catalog.Save(s.Con, null, cv.Name, "V", cv.Text, cols);
        }

        public static void CreateProc(Session s, CreateProcStmt cp)
        {
            var existing = s.Catalog.Find(cp.Name);
            string type = cp.IsFunction ? "FN" : "P";
            if (cp.Alter && existing == null) throw new SqlError(208, $"Invalid object name '{cp.Name}'.");
            if (!cp.Alter && !cp.CreateOrAlter && existing != null) throw new SqlError(2714, $"There is already an object named '{cp.Name}' in the database.");
            if (existing != null && existing.Type != type) throw new SqlError(2714, $"There is already an object named '{cp.Name}' in the database.");
            var cols = cp.IsFunction ? new List<ColumnMeta> { new ColumnMeta { Name = "", Type = cp.Returns } } : null;
            Catalog.Save(s.Con, null, cp.Name, type, cp.Text, cols);
        }

        public static void Drop(Session s, DropStmt ds)
        {
            foreach (var n in ds.Names)
            {
                switch (ds.Kind)
                {
                    case "table":
                    {
                        if (n.StartsWith("#"))
                        {
                            if (!s.Temps.ContainsKey(n)) { if (ds.IfExists) continue; throw new SqlError(3701, $"Cannot drop the table '{n}', because it does not exist or you do not have permission."); }
                            DropTemp(s, n);
                            continue;
                        }
                        var m = s.Catalog.Find(n);
                        if (m == null || m.Type != "U" || m.Id < 0) { if (ds.IfExists) continue; throw new SqlError(3701, $"Cannot drop the table '{n}', because it does not exist or you do not have permission."); }
                        Session.Exec(s.Con, $"DROP TABLE {Q(m.Name)}");
                        using (var cmd = s.Con.CreateCommand())
                        {
                            cmd.CommandText = "DELETE FROM sqlite_sequence WHERE name = @n";
                            cmd.Parameters.AddWithValue("@n", m.Name);
                            try { cmd.ExecuteNonQuery(); } catch (SqliteException) { }
                        }
                        Catalog.Remove(s.Con, null, m.Name);
                        break;
                    }
                    case "view":
                    {
                        var m = s.Catalog.Find(n);
                        if (m == null || m.Type != "V" || m.Id < 0) { if (ds.IfExists) continue; throw new SqlError(3701, $"Cannot drop the view '{n}', because it does not exist or you do not have permission."); }
                        Session.Exec(s.Con, $"DROP VIEW IF EXISTS {Q(m.Name)}");
                        Catalog.Remove(s.Con, null, m.Name);
                        break;
                    }
                    case "proc": case "function":
                    {
                        var m = s.Catalog.Find(n);
                        string want = ds.Kind == "proc" ? "P" : "FN";
                        if (m == null || m.Type != want) { if (ds.IfExists) continue; throw new SqlError(3701, $"Cannot drop the {(ds.Kind == "proc" ? "procedure" : "function")} '{n}', because it does not exist or you do not have permission."); }
                        Catalog.Remove(s.Con, null, m.Name);
                        break;
                    }
                    case "index":
                    {
                        using var cmd = s.Con.CreateCommand();
                        cmd.CommandText = "SELECT name FROM sqlite_master WHERE type='index' AND (name = @n OR name LIKE @p)";
                        cmd.Parameters.AddWithValue("@n", n);
                        cmd.Parameters.AddWithValue("@p", "%__" + n);
                        var names = new List<string>();
                        using (var r = cmd.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
                        // When no index matches, nothing is dropped and no error is raised,
                        // whether or not IF EXISTS was given. SQL Server raises error 3701 for a
                        // missing index without IF EXISTS.
                        foreach (var x in names) Session.Exec(s.Con, $"DROP INDEX IF EXISTS {Q(x)}");
                        break;
                    }
                    // These kinds succeed silently even for a name that does not exist. SQL Server
                    // raises error 3701 unless IF EXISTS is given.
                    default:
                        break; // triggers, defaults, types, schemas, ... are not kept
                }
            }
        }

        public static void CreateIndex(Session s, CreateIndexStmt ci)
        {
            var m = ci.Table.StartsWith("#") ? s.FindTemp(ci.Table) : s.Catalog.Find(ci.Table);
            if (m == null || m.Type != "U") throw new SqlError(1088, $"Cannot find the object \"{ci.Table}\" because it does not exist or you do not have permissions.");
            foreach (var c in ci.Columns) if (m.Column(c) == null) throw new SqlError(1911, $"Column name '{c}' does not exist in the target table or view.");
            string name = Translator.TableSqlName(m) + "__" + ci.Name;
            // IF NOT EXISTS lets a second CREATE INDEX of the same name on the table succeed
            // silently and keep the old index. SQL Server raises error 1913 instead.
            Session.Exec(s.Con, $"CREATE {(ci.Unique ? "UNIQUE " : "")}INDEX IF NOT EXISTS {(m.IsTemp ? "temp." : "")}{Q(name)} ON {Q(Translator.TableSqlName(m))} ({string.Join(", ", ci.Columns.Select(Q))})");
        }

        public static void Rename(Interpreter ip, Session s, List<string> args)
        {
            if (args.Count < 2) throw new SqlError(201, "Procedure or function 'sp_rename' expects parameter '@newname', which was not supplied.");
            string oldName = args[0], newName = args[1], kind = args.Count > 2 ? (args[2] ?? "").ToUpperInvariant() : "";
            var parts = oldName.Split('.').Select(p => p.Trim('[', ']')).ToList();
            if (kind == "COLUMN")
            {
                var m = s.Catalog.Find(parts[parts.Count - 2]) ?? throw new SqlError(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                var cols = m.Columns.Select(c => c.Clone()).ToList();
                var cm = cols.FirstOrDefault(c => string.Equals(c.Name, parts.Last(), StringComparison.OrdinalIgnoreCase)) ?? throw new SqlError(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                Session.Exec(s.Con, $"ALTER TABLE {Q(m.Name)} RENAME COLUMN {Q(cm.Name)} TO {Q(newName)}");
                cm.Name = newName;
                Catalog.Save(s.Con, null, m.Name, m.Type, m.Definition, cols);
                return;
            }
            var o = s.Catalog.Find(parts.Last()) ?? throw new SqlError(15248, $"Either the parameter @objname is ambiguous or the claimed @objtype ({kind}) is wrong.");
            if (o.Type == "U") Session.Exec(s.Con, $"ALTER TABLE {Q(o.Name)} RENAME TO {Q(newName)}");
            else if (o.Type == "V") throw new SqlError(50000, "Renaming a view is not supported by the stand-in.");
            using var cmd = s.Con.CreateCommand();
            cmd.CommandText = "UPDATE __tsql_objects SET name = @n WHERE id = @i";
            cmd.Parameters.AddWithValue("@n", newName);
            cmd.Parameters.AddWithValue("@i", o.Id);
            cmd.ExecuteNonQuery();
            Catalog.Touch(s.Con, null);
            ip.InfoMessage("Caution: Changing any part of an object name could break scripts and stored procedures.");
        }

        public static void BackupRestore(Interpreter ip, Session s, BackupStmt bs, IResults r)
        {
            var (v, t) = ip.Eval(bs.Disk);
            string disk = Conv.ToStringValue(v, t);
            if (string.IsNullOrEmpty(disk)) throw new SqlError(3201, "Cannot open backup device ''. Operating system error 3(The system cannot find the path specified.).");
            string path = s.Engine.MapPath(disk);
            string db = bs.Database;
            if (!s.Engine.Exists(db)) throw new SqlError(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
            if (!bs.Restore)
            {
                if (s.TranCount > 0) throw new SqlError(3021, "Cannot perform a backup or restore operation within a transaction.");
                var src = s.Connection(db);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // Any existing file is overwritten, so the device always holds one backup set. SQL
                // Server by default appends a new, numbered set to the media, while the messages
                // here always say file 1.
                if (File.Exists(path)) File.Delete(path);
                using (var dest = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString()))
                {
                    dest.Open();
                    src.BackupDatabase(dest);
                    using var cmd = dest.CreateCommand();
                    cmd.CommandText = "PRAGMA journal_mode=DELETE";
                    cmd.ExecuteNonQuery();
                }
                // Pages are estimated from the file size in 8 KB units plus one. For example, a
                // 40,000-byte copy gives 40000/8192+1 = 5 pages. The elapsed time and rate in the
                // next message are fixed text, where SQL Server reports measured values.
                long pages = new FileInfo(path).Length / 8192 + 1;
                ip.InfoMessage($"Processed {pages} pages for database '{db}', file '{db}' on file 1.", 4035);
                ip.InfoMessage($"BACKUP DATABASE successfully processed {pages} pages in 0.010 seconds (1.000 MB/sec).", 3014);
                return;
            }
            if (!File.Exists(path))
                throw new SqlError(3201, $"Cannot open backup device '{disk}'. Operating system error 2(The system cannot find the file specified.).");
            var header = new byte[16];
            using (var fs = File.OpenRead(path)) fs.Read(header, 0, 16);
            // Only a SQLite database file passes this header check, so a backup written by SQL
            // Server itself is refused with error 3241.
            if (Encoding.ASCII.GetString(header) != "SQLite format 3\0")
                throw new SqlError(3241, $"The media family on device '{disk}' is incorrectly formed. SQL Server cannot process this media family.");
            if (string.Equals(s.CurrentDatabase, db, StringComparison.OrdinalIgnoreCase))
                throw new SqlError(3102, $"RESTORE cannot process database '{db}' because it is in use by this session. It is recommended that the master database be used when performing this operation.");
            if (s.TranCount > 0) throw new SqlError(3021, "Cannot perform a backup or restore operation within a transaction.");
            s.Detach(db);
            using (var src = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, Mode = SqliteOpenMode.ReadOnly }.ToString()))
            using (var dest = Engine.OpenRaw(s.Engine.DbPath(db)))
            {
                src.Open();
                src.BackupDatabase(dest);
            }
            s.Engine.EnsureSystemObjects(s.Engine.DbPath(db));
            System.Threading.Interlocked.Increment(ref s.Engine.RestoreGeneration);
            long pages2 = new FileInfo(path).Length / 8192 + 1;
            ip.InfoMessage($"Processed {pages2} pages for database '{db}', file '{db}' on file 1.", 4035);
            ip.InfoMessage($"RESTORE DATABASE successfully processed {pages2} pages in 0.010 seconds (1.000 MB/sec).", 3014);
        }
    }
}
