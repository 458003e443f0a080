// Stand-in for Microsoft SQL Server (stubs/SqlServer): the syntax tree of the T-SQL it understands.
using System.Collections.Generic;

namespace SqlServerStandIn
{
    // ---------- expressions ----------
    public abstract class Expr { }

    public sealed class LiteralExpr : Expr
    {
        public object Value;      // stored form: long, double, string, byte[], null
        public SqlType Type;
        public bool IsNumberText; // written as a number with a decimal point
    }
    public sealed class ColumnExpr : Expr { public List<string> Parts; public string Name => Parts[Parts.Count - 1]; }
    public sealed class VarExpr : Expr { public string Name; }     // @x or @@x (lower case)
    public sealed class BinaryExpr : Expr { public string Op; public Expr L, R; }  // + - * / % & | ^ = <> < > <= >= AND OR
    public sealed class UnaryExpr : Expr { public string Op; public Expr E; }      // - + ~ NOT
    public sealed class FuncExpr : Expr
    {
        public string Name;           // lower case, without schema
        public List<Expr> Args = new List<Expr>();
        public bool Distinct;
        public bool Star;
        public string DatePartArg;    // first argument of datediff/datepart/dateadd/datename
        public List<Expr> PartitionBy, OrderByExprs; public List<bool> OrderByDesc; public bool IsWindow;
    }
    public sealed class CastExpr : Expr { public Expr E; public SqlType Type; public int Style = -1; public bool IsConvert; }
    public sealed class CaseExpr : Expr { public Expr Operand; public List<(Expr when, Expr then)> Whens = new List<(Expr, Expr)>(); public Expr Else; }
    public sealed class SubqueryExpr : Expr { public SelectStmt Query; }
    public sealed class ExistsExpr : Expr { public SelectStmt Query; }
    public sealed class InExpr : Expr { public Expr E; public List<Expr> List; public SelectStmt Query; public bool Not; }
    public sealed class BetweenExpr : Expr { public Expr E, Lo, Hi; public bool Not; }
    public sealed class LikeExpr : Expr { public Expr E, Pattern, Escape; public bool Not; }
    public sealed class IsNullExpr : Expr { public Expr E; public bool Not; }
    public sealed class StarExpr : Expr { public string Qualifier; }
    public sealed class QuantifiedExpr : Expr { public string Op; public Expr L; public string Quant; public SelectStmt Query; }

    // ---------- table sources ----------
    public abstract class TableSource { public string Alias; }
    public sealed class NamedTable : TableSource { public string Name; public string Database; }
    public sealed class DerivedTable : TableSource { public SelectStmt Query; }
    public sealed class JoinSource : TableSource { public TableSource Left, Right; public string Kind; public Expr On; } // INNER, LEFT, RIGHT, FULL, CROSS
    public sealed class OpenDataSourceTable : TableSource { public string Provider, ConnectionString, Sheet; }
    public sealed class ValuesTable : TableSource { public List<List<Expr>> Rows; public List<string> Columns; }

    // ---------- statements ----------
    public abstract class Stmt { public int Line; }

    public sealed class SelectItem
    {
        public Expr E;
        public string Alias;
        public string AssignVar;   // SELECT @v = expr
        public string AssignOp;    // = += -= ...
    }
    public sealed class OrderItem { public Expr E; public bool Desc; }

    public sealed class SelectStmt : Stmt
    {
        public bool Distinct;
        public Expr Top; public bool TopPercent;
        public List<SelectItem> Items = new List<SelectItem>();
        public string Into;
        public List<TableSource> From = new List<TableSource>();
        public Expr Where;
        public List<Expr> GroupBy = new List<Expr>();
        public Expr Having;
        public List<OrderItem> OrderBy = new List<OrderItem>();
        public string SetOp; public SelectStmt Next;   // UNION [ALL] / EXCEPT / INTERSECT chain
        public List<(string name, List<string> cols, SelectStmt q)> With;
        public Expr Offset, Fetch;
    }

    public sealed class InsertStmt : Stmt
    {
        public TableSource Target;
        public List<string> Columns;
        public List<List<Expr>> Values;
        public SelectStmt Query;
        public ExecStmt Exec;
        public bool DefaultValues;
    }

    public sealed class UpdateStmt : Stmt
    {
        public TableSource Target; public Expr Top;
        public List<(ColumnExpr col, string var, string op, Expr value)> Sets = new List<(ColumnExpr, string, string, Expr)>();
        public List<TableSource> From = new List<TableSource>();
        public Expr Where;
    }

    public sealed class DeleteStmt : Stmt
    {
        public TableSource Target; public Expr Top;
        public List<TableSource> From = new List<TableSource>();
        public Expr Where;
    }

    public sealed class TruncateStmt : Stmt { public string Table; }

    public sealed class ColumnDef
    {
        public string Name;
        public SqlType Type;
        public bool Nullable = true;
        public bool Identity; public long Seed = 1, Increment = 1;
        public bool PrimaryKey, Unique;
        public Expr Default;
        public Expr Computed;
        public string DefaultText;
        public string ComputedText;
    }

    /// <summary>
    /// Only PRIMARY KEY and UNIQUE constraints have a place in this tree; FOREIGN KEY and CHECK
    /// constraints, which SQL Server keeps and enforces, cannot be held here.
    /// </summary>
    public sealed class CreateTableStmt : Stmt
    {
        public string Name;
        public List<ColumnDef> Columns = new List<ColumnDef>();
        public List<List<string>> PrimaryKeys = new List<List<string>>();
        public List<List<string>> Uniques = new List<List<string>>();
    }

    public sealed class AlterTableStmt : Stmt
    {
        public string Table;
        public string Action;   // ADD, DROP COLUMN, ALTER COLUMN, ADD CONSTRAINT (ignored), NOOP
        public List<ColumnDef> Columns = new List<ColumnDef>();
        public List<string> DropColumns = new List<string>();
    }

    public sealed class CreateViewStmt : Stmt { public string Name; public List<string> Columns; public SelectStmt Query; public bool Alter; public string Text; }

    public sealed class ProcParam
    {
        public string Name; public SqlType Type; public Expr Default; public bool Output; public bool ReadOnly;
    }

    public sealed class CreateProcStmt : Stmt
    {
        public string Name; public bool Alter; public bool IsFunction; public bool CreateOrAlter;
        public List<ProcParam> Params = new List<ProcParam>();
        public List<Stmt> Body;
        public string Text;
        public SqlType Returns;
    }

    public sealed class DropStmt : Stmt { public string Kind; public List<string> Names = new List<string>(); public bool IfExists; }
    /// <summary>
    /// An index keeps only its name, table, column names and uniqueness; SQL Server's sort
    /// direction, INCLUDE columns and clustered choice have no place here.
    /// </summary>
    public sealed class CreateIndexStmt : Stmt { public string Name, Table; public List<string> Columns = new List<string>(); public bool Unique; }

    public sealed class DeclareStmt : Stmt
    {
        public List<(string name, SqlType type, Expr init)> Vars = new List<(string, SqlType, Expr)>();
        public string TableVar; public CreateTableStmt TableDef;
    }

    public sealed class SetVarStmt : Stmt { public string Var; public string Op; public Expr Value; }
    public sealed class SetOptionStmt : Stmt { public string Option; public string Value; }
    public sealed class IfStmt : Stmt { public Expr Cond; public Stmt Then, Else; }
    public sealed class WhileStmt : Stmt { public Expr Cond; public Stmt Body; }
    public sealed class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    public sealed class TryCatchStmt : Stmt { public List<Stmt> Try = new List<Stmt>(), Catch = new List<Stmt>(); }
    public sealed class ReturnStmt : Stmt { public Expr Value; }
    public sealed class BreakStmt : Stmt { }
    public sealed class ContinueStmt : Stmt { }
    public sealed class PrintStmt : Stmt { public Expr Value; }
    public sealed class RaiseErrorStmt : Stmt { public List<Expr> Args = new List<Expr>(); }
    public sealed class TransactionStmt : Stmt { public string Kind; public string Name; } // BEGIN, COMMIT, ROLLBACK, SAVE
    public sealed class UseStmt : Stmt { public string Database; }
    public sealed class BackupStmt : Stmt { public bool Restore; public string Database; public Expr Disk; public bool Log; }
    public sealed class NoopStmt : Stmt { public string What; }

    public sealed class ExecArg { public string Name; public Expr Value; public bool Output; public bool Default; }
    public sealed class ExecStmt : Stmt
    {
        public string Proc;           // procedure name; null when ProcVar or dynamic
        public string ProcVar;        // EXEC @name
        public Expr Dynamic;          // EXEC ('...' + @x)
        public string ReturnVar;      // EXEC @r = proc
        public List<ExecArg> Args = new List<ExecArg>();
    }
}
