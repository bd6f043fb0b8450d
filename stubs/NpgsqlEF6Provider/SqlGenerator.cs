// Stand-in EF6 provider for PostgreSQL over Npgsql, written for this project: PostgreSQL SQL for EF's
// command trees (queries, insert/update/delete, function imports) and the command that carries it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace NpgsqlEF6Provider
{
    // What a variable bound to a FROM item stands for: a table alias and its columns, or, for a join's row,
    // a record of those by variable name.
    abstract class Sym
    {
    }

    sealed class TableSym : Sym
    {
        public string Alias;                        // null: columns unqualified (INSERT/UPDATE/DELETE)
        public Dictionary<string, string> Columns;  // property name -> column name, where they differ
        public string Scalar;                       // the one column of a collection of primitive values

        public string Column(string property)
        {
            string column;
            if (Columns == null || !Columns.TryGetValue(property, out column))
                column = property;
            return (Alias == null ? "" : SqlGenerator.Quote(Alias) + ".") + SqlGenerator.Quote(column);
        }
    }

    sealed class RecordSym : Sym
    {
        public Dictionary<string, Sym> Members = new Dictionary<string, Sym>();
    }

    // One SELECT being built. Each relational operator adds its clause to its input's SELECT when SQL
    // allows it there; otherwise the input becomes a subquery in a new SELECT's FROM.
    sealed class SqlSelect
    {
        public string From;
        public bool FromIsJoin;
        public Sym FromSym;             // what the FROM's row is
        public TypeUsage ElementType;   // the row type of the result (and of the FROM while Select is null)
        public List<string> Select;     // null: all columns of the FROM
        public Func<string, Sym> Shape; // how the select list reads from outside, given the subquery's alias
        public string Where;
        public List<string> GroupBy;
        public List<string> OrderBy;
        public string Limit;
        public string Offset;
        public bool Distinct;

        public bool IsPlain
        {
            get { return Select == null && Where == null && GroupBy == null && OrderBy == null && Limit == null && Offset == null && !Distinct; }
        }

        // A filter, sort or grouping can still go into this SELECT.
        public bool TakesClause
        {
            get { return Select == null && !Distinct && GroupBy == null && Limit == null && Offset == null; }
        }
    }

    sealed partial class SqlGenerator : DbExpressionVisitor<string>
    {
        readonly List<KeyValuePair<string, Sym>> scope = new List<KeyValuePair<string, Sym>>();
        readonly HashSet<string> aliases = new HashSet<string>();
        NpgsqlCommand command;
        bool constantsAsParameters;

        public static DbCommand CreateCommand(DbCommandTree tree)
        {
            var gen = new SqlGenerator { command = new NpgsqlCommand() };
            EdmFunction function = null;
            if (tree is DbQueryCommandTree)
                gen.command.CommandText = gen.ToSql(gen.Collection(((DbQueryCommandTree)tree).Query, "Query"));
            else if (tree is DbFunctionCommandTree)
            {
                function = ((DbFunctionCommandTree)tree).EdmFunction;
                gen.command.CommandText = FunctionCall(function);
            }
            else
            {
                gen.constantsAsParameters = true;
                gen.command.CommandText = gen.Modification((DbModificationCommandTree)tree);
            }

            var hasOutput = false;
            foreach (var p in tree.Parameters)
            {
                var direction = ParameterDirection.Input;
                FunctionParameter fp;
                if (function != null && function.Parameters.TryGetValue(p.Key, false, out fp))
                    direction = fp.Mode == ParameterMode.Out ? ParameterDirection.Output
                        : fp.Mode == ParameterMode.InOut ? ParameterDirection.InputOutput
                        : ParameterDirection.Input;
                hasOutput |= direction == ParameterDirection.Output || direction == ParameterDirection.InputOutput;
                gen.command.Parameters.Add(CreateParameter(p.Key, p.Value, direction));
            }
            return hasOutput ? (DbCommand)new NpgsqlFunctionCommand(gen.command) : gen.command;
        }

        // Typed from the EDM type, so that nulls bind too. Strings go as citext: compared with a citext
        // column (=, LIKE, strpos) they stay case-insensitive; as text they would not.
        static NpgsqlParameter CreateParameter(string name, TypeUsage type, ParameterDirection direction)
        {
            var p = new NpgsqlParameter { ParameterName = name, Direction = direction };
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: p.NpgsqlDbType = NpgsqlDbType.Boolean; break;
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: p.NpgsqlDbType = NpgsqlDbType.Smallint; break;
                case PrimitiveTypeKind.Int32: p.NpgsqlDbType = NpgsqlDbType.Integer; break;
                case PrimitiveTypeKind.Int64: p.NpgsqlDbType = NpgsqlDbType.Bigint; break;
                case PrimitiveTypeKind.Decimal: p.NpgsqlDbType = NpgsqlDbType.Numeric; break;
                case PrimitiveTypeKind.Single: p.NpgsqlDbType = NpgsqlDbType.Real; break;
                case PrimitiveTypeKind.Double: p.NpgsqlDbType = NpgsqlDbType.Double; break;
                case PrimitiveTypeKind.String: p.NpgsqlDbType = NpgsqlDbType.Citext; break;
                case PrimitiveTypeKind.DateTime: p.NpgsqlDbType = NpgsqlDbType.Timestamp; break;
                case PrimitiveTypeKind.Binary: p.NpgsqlDbType = NpgsqlDbType.Bytea; break;
                case PrimitiveTypeKind.Guid: p.NpgsqlDbType = NpgsqlDbType.Uuid; break;
                // Date/time kinds other than DateTime, such as DateTimeOffset and Time, end up in
                // this throw in this stub, unlike the Npgsql EF6 provider, which binds
                // DateTimeOffset parameters as timestamptz.
                default: throw new NotSupportedException("NpgsqlEF6Provider: no parameter type for " + type.EdmType.Name);
            }
            return p;
        }

        // ---- names ----

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        static string QualifiedName(string schema, string name)
        {
            return string.IsNullOrEmpty(schema) ? Quote(name) : Quote(schema) + "." + Quote(name);
        }

        string NewAlias(string hint)
        {
            var alias = hint;
            for (var i = 1; !aliases.Add(alias); i++)
                alias = hint + "_" + i;
            return alias;
        }

        static string Unique(HashSet<string> used, string name)
        {
            var unique = name;
            for (var i = 1; !used.Add(unique); i++)
                unique = name + i;
            return unique;
        }

        int Bind(string variable, Sym sym)
        {
            scope.Add(new KeyValuePair<string, Sym>(variable, sym));
            return scope.Count - 1;
        }

        void Unbind(int mark)
        {
            scope.RemoveRange(mark, scope.Count - mark);
        }

        Sym Lookup(string variable)
        {
            for (var i = scope.Count - 1; i >= 0; i--)
                if (scope[i].Key == variable)
                    return scope[i].Value;
            throw new InvalidOperationException("NpgsqlEF6Provider: variable " + variable + " is not in scope");
        }

        // The symbol a variable, or a record member of it, stands for; null for anything else.
        Sym ResolveSym(DbExpression e)
        {
            if (e.ExpressionKind == DbExpressionKind.VariableReference)
                return Lookup(((DbVariableReferenceExpression)e).VariableName);
            if (e.ExpressionKind == DbExpressionKind.Property)
            {
                var p = (DbPropertyExpression)e;
                var record = ResolveSym(p.Instance) as RecordSym;
                if (record != null)
                    return record.Members[p.Property.Name];
            }
            return null;
        }

        static TypeUsage ElementOf(TypeUsage collection)
        {
            return ((CollectionType)collection.EdmType).TypeUsage;
        }

        static IEnumerable<EdmProperty> Properties(TypeUsage type)
        {
            return ((StructuralType)type.EdmType).Members.OfType<EdmProperty>();
        }

        static Exception Unsupported(DbExpression e)
        {
            return new NotSupportedException("NpgsqlEF6Provider: no SQL for expression kind " + e.ExpressionKind);
        }

        // ---- SELECT statements ----

        string ToSql(SqlSelect s)
        {
            MakeExplicit(s);
            var sql = "SELECT " + (s.Distinct ? "DISTINCT " : "") + string.Join(", ", s.Select);
            if (s.From != null)
                sql += "\nFROM " + s.From;
            if (s.Where != null)
                sql += "\nWHERE " + s.Where;
            if (s.GroupBy != null && s.GroupBy.Count > 0)
                sql += "\nGROUP BY " + string.Join(", ", s.GroupBy);
            if (s.OrderBy != null)
                sql += "\nORDER BY " + string.Join(", ", s.OrderBy);
            if (s.Limit != null)
                sql += "\nLIMIT " + s.Limit;
            if (s.Offset != null)
                sql += "\nOFFSET " + s.Offset;
            return sql;
        }

        // Gives a SELECT without a select list the columns of its FROM, with names unique in it.
        void MakeExplicit(SqlSelect s)
        {
            if (s.Select != null)
                return;
            s.Select = new List<string>();
            s.Shape = Expand(s.FromSym, s.ElementType, s.Select, new HashSet<string>());
        }

        static Func<string, Sym> Expand(Sym sym, TypeUsage type, List<string> columns, HashSet<string> used)
        {
            var table = sym as TableSym;
            if (type.EdmType is PrimitiveType)
            {
                var name = Unique(used, table.Scalar);
                columns.Add(table.Column(table.Scalar) + " AS " + Quote(name));
                return alias => new TableSym { Alias = alias, Scalar = name };
            }
            var record = sym as RecordSym;
            if (record != null)
            {
                var members = Properties(type).Select(p => new KeyValuePair<string, Func<string, Sym>>(p.Name, Expand(record.Members[p.Name], p.TypeUsage, columns, used))).ToList();
                return alias =>
                {
                    var r = new RecordSym();
                    foreach (var m in members)
                        r.Members[m.Key] = m.Value(alias);
                    return r;
                };
            }
            var map = new Dictionary<string, string>();
            foreach (var p in Properties(type))
            {
                var name = Unique(used, p.Name);
                columns.Add(table.Column(p.Name) + " AS " + Quote(name));
                map[p.Name] = name;
            }
            return alias => new TableSym { Alias = alias, Columns = map };
        }

        SqlSelect Wrap(SqlSelect s, string hint)
        {
            var alias = NewAlias(hint);
            var sql = ToSql(s);
            return new SqlSelect { From = "(" + sql + ") AS " + Quote(alias), FromSym = s.Shape(alias), ElementType = s.ElementType };
        }

        // The input of an operator, as a SELECT that takes the clause `fits` allows, or else wrapped.
        SqlSelect Input(DbExpressionBinding b, Func<SqlSelect, bool> fits)
        {
            var s = Collection(b.Expression, b.VariableName);
            return fits(s) ? s : Wrap(s, b.VariableName);
        }

        // A join operand: a table or join as it is, anything else as a subquery.
        SqlSelect Operand(DbExpressionBinding b)
        {
            var s = Collection(b.Expression, b.VariableName);
            return s.IsPlain ? s : Wrap(s, b.VariableName);
        }

        static string JoinOperand(SqlSelect s)
        {
            return s.FromIsJoin ? "(" + s.From + ")" : s.From;
        }

        // SQL for an expression whose value is a collection of rows.
        SqlSelect Collection(DbExpression e, string hint)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                {
                    var set = ((DbScanExpression)e).Target;
                    var alias = NewAlias(hint);
                    var table = set.DefiningQuery != null ? "(" + set.DefiningQuery + ")" : QualifiedName(set.Schema, set.Table ?? set.Name);
                    return new SqlSelect { From = table + " AS " + Quote(alias), FromSym = new TableSym { Alias = alias }, ElementType = ElementOf(e.ResultType) };
                }
                case DbExpressionKind.Filter:
                {
                    var f = (DbFilterExpression)e;
                    var s = Input(f.Input, x => x.TakesClause);
                    var mark = Bind(f.Input.VariableName, s.FromSym);
                    var predicate = f.Predicate.Accept(this);
                    s.Where = s.Where == null ? predicate : "(" + s.Where + ") AND (" + predicate + ")";
                    Unbind(mark);
                    return s;
                }
                case DbExpressionKind.Project:
                    return Project((DbProjectExpression)e);
                case DbExpressionKind.Sort:
                {
                    var so = (DbSortExpression)e;
                    var s = Input(so.Input, x => x.TakesClause);
                    var mark = Bind(so.Input.VariableName, s.FromSym);
                    s.OrderBy = so.SortOrder.Select(SortKey).ToList();
                    Unbind(mark);
                    return s;
                }
                case DbExpressionKind.Skip:
                {
                    var sk = (DbSkipExpression)e;
                    var s = Input(sk.Input, x => x.TakesClause);
                    var mark = Bind(sk.Input.VariableName, s.FromSym);
                    s.OrderBy = sk.SortOrder.Select(SortKey).ToList();
                    Unbind(mark);
                    s.Offset = sk.Count.Accept(this);
                    return s;
                }
                case DbExpressionKind.Limit:
                {
                    var l = (DbLimitExpression)e;
                    if (l.WithTies)
                        throw Unsupported(e);
                    var s = Collection(l.Argument, hint);
                    if (s.Limit != null)
                        s = Wrap(s, hint);
                    s.Limit = l.Limit.Accept(this);
                    return s;
                }
                case DbExpressionKind.Distinct:
                {
                    var s = Collection(((DbDistinctExpression)e).Argument, hint);
                    if (s.Distinct || s.Limit != null || s.Offset != null || s.OrderBy != null)
                        s = Wrap(s, hint);
                    MakeExplicit(s);
                    s.Distinct = true;
                    return s;
                }
                case DbExpressionKind.GroupBy:
                    return GroupBy((DbGroupByExpression)e);
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                {
                    var j = (DbJoinExpression)e;
                    var left = Operand(j.Left);
                    var right = Operand(j.Right);
                    var mark = Bind(j.Left.VariableName, left.FromSym);
                    Bind(j.Right.VariableName, right.FromSym);
                    var kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                    var from = left.From + kind + JoinOperand(right) + " ON " + j.JoinCondition.Accept(this);
                    Unbind(mark);
                    return Joined(from, e, new[] { j.Left.VariableName, j.Right.VariableName }, new[] { left.FromSym, right.FromSym });
                }
                case DbExpressionKind.CrossJoin:
                {
                    var c = (DbCrossJoinExpression)e;
                    var inputs = c.Inputs.Select(Operand).ToList();
                    var from = string.Join(" CROSS JOIN ", inputs.Select((x, i) => i == 0 ? x.From : JoinOperand(x)));
                    return Joined(from, e, c.Inputs.Select(i => i.VariableName).ToArray(), inputs.Select(x => x.FromSym).ToArray());
                }
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                {
                    var a = (DbApplyExpression)e;
                    var left = Operand(a.Input);
                    var mark = Bind(a.Input.VariableName, left.FromSym);
                    var right = Wrap(Collection(a.Apply.Expression, a.Apply.VariableName), a.Apply.VariableName);
                    Unbind(mark);
                    var from = left.From + (e.ExpressionKind == DbExpressionKind.CrossApply
                        ? " CROSS JOIN LATERAL " + right.From
                        : " LEFT OUTER JOIN LATERAL " + right.From + " ON TRUE");
                    return Joined(from, e, new[] { a.Input.VariableName, a.Apply.VariableName }, new[] { left.FromSym, right.FromSym });
                }
                case DbExpressionKind.UnionAll:
                case DbExpressionKind.Except:
                case DbExpressionKind.Intersect:
                {
                    var b = (DbBinaryExpression)e;
                    var left = Collection(b.Left, hint);
                    var leftSql = ToSql(left);
                    var rightSql = ToSql(Collection(b.Right, hint));
                    var op = e.ExpressionKind == DbExpressionKind.UnionAll ? "UNION ALL" : e.ExpressionKind == DbExpressionKind.Except ? "EXCEPT" : "INTERSECT";
                    var alias = NewAlias(e.ExpressionKind.ToString());
                    return new SqlSelect { From = "((" + leftSql + ") " + op + " (" + rightSql + ")) AS " + Quote(alias), FromSym = left.Shape(alias), ElementType = ElementOf(e.ResultType) };
                }
                case DbExpressionKind.NewInstance:
                {
                    // A collection of values: one single-row SELECT each, joined by UNION ALL.
                    var n = (DbNewInstanceExpression)e;
                    var element = ElementOf(e.ResultType);
                    if (!(element.EdmType is PrimitiveType))
                        throw Unsupported(e);
                    var rows = n.Arguments.Select(x => "SELECT " + Value(x) + " AS \"X\"").ToList();
                    if (rows.Count == 0)
                        rows.Add("SELECT CAST(NULL AS " + StoreType(element) + ") AS \"X\" WHERE FALSE");
                    var alias = NewAlias(hint);
                    return new SqlSelect { From = "(" + string.Join(" UNION ALL ", rows) + ") AS " + Quote(alias), FromSym = new TableSym { Alias = alias, Scalar = "X" }, ElementType = element };
                }
                case DbExpressionKind.Function:
                {
                    // A store function returning rows, in the FROM.
                    var alias = NewAlias(hint);
                    return new SqlSelect { From = e.Accept(this) + " AS " + Quote(alias), FromSym = new TableSym { Alias = alias }, ElementType = ElementOf(e.ResultType) };
                }
                default:
                    throw Unsupported(e);
            }
        }

        SqlSelect Joined(string from, DbExpression e, string[] variables, Sym[] syms)
        {
            var record = new RecordSym();
            for (var i = 0; i < variables.Length; i++)
                record.Members[variables[i]] = syms[i];
            return new SqlSelect { From = from, FromIsJoin = true, FromSym = record, ElementType = ElementOf(e.ResultType) };
        }

        SqlSelect Project(DbProjectExpression p)
        {
            var s = Input(p.Input, x => x.Select == null && !x.Distinct && x.GroupBy == null);
            var mark = Bind(p.Input.VariableName, s.FromSym);
            var columns = new List<string>();
            var projection = p.Projection;
            var row = projection.ResultType.EdmType as RowType;
            if (projection.ExpressionKind == DbExpressionKind.NewInstance && row != null)
            {
                var args = ((DbNewInstanceExpression)projection).Arguments;
                for (var i = 0; i < args.Count; i++)
                {
                    if (!(args[i].ResultType.EdmType is PrimitiveType))
                        throw Unsupported(args[i]);
                    columns.Add(Value(args[i]) + " AS " + Quote(row.Properties[i].Name));
                }
                s.Shape = alias => new TableSym { Alias = alias };
            }
            else if (projection.ResultType.EdmType is PrimitiveType)
            {
                columns.Add(Value(projection) + " AS \"C1\"");
                s.Shape = alias => new TableSym { Alias = alias, Scalar = "C1" };
            }
            else
            {
                var sym = ResolveSym(projection);
                if (sym == null)
                    throw Unsupported(projection);
                s.Shape = Expand(sym, projection.ResultType, columns, new HashSet<string>());
            }
            Unbind(mark);
            s.Select = columns;
            s.ElementType = ElementOf(p.ResultType);
            return s;
        }

        SqlSelect GroupBy(DbGroupByExpression g)
        {
            var s = Collection(g.Input.Expression, g.Input.VariableName);
            if (!s.TakesClause || s.OrderBy != null)
                s = Wrap(s, g.Input.VariableName);
            var mark = Bind(g.Input.VariableName, s.FromSym);
            Bind(g.Input.GroupVariableName, s.FromSym);
            var row = (RowType)ElementOf(g.ResultType).EdmType;
            var columns = new List<string>();
            var keys = new List<string>();
            for (var i = 0; i < g.Keys.Count; i++)
            {
                var key = g.Keys[i].Accept(this);
                columns.Add(key + " AS " + Quote(row.Properties[i].Name));
                keys.Add(NoOrdinal(g.Keys[i], key));
            }
            for (var i = 0; i < g.Aggregates.Count; i++)
                columns.Add(Aggregate(g.Aggregates[i]) + " AS " + Quote(row.Properties[g.Keys.Count + i].Name));
            Unbind(mark);
            s.Select = columns;
            s.GroupBy = keys;
            s.Shape = alias => new TableSym { Alias = alias };
            s.ElementType = ElementOf(g.ResultType);
            return s;
        }

        string Aggregate(DbAggregate a)
        {
            var f = a as DbFunctionAggregate;
            if (f == null)
                throw new NotSupportedException("NpgsqlEF6Provider: no SQL for aggregate " + a.GetType().Name);
            string name;
            switch (f.Function.Name)
            {
                case "Count":
                case "BigCount": name = "COUNT"; break;
                case "Sum": name = "SUM"; break;
                case "Min": name = "MIN"; break;
                case "Max": name = "MAX"; break;
                case "Avg": name = "AVG"; break;
                case "StDev": name = "STDDEV_SAMP"; break;
                case "StDevP": name = "STDDEV_POP"; break;
                case "Var": name = "VAR_SAMP"; break;
                case "VarP": name = "VAR_POP"; break;
                default: throw new NotSupportedException("NpgsqlEF6Provider: no SQL for aggregate " + f.Function.FullName);
            }
            var args = string.Join(", ", f.Arguments.Select(x => x.Accept(this)));
            return Typed(name + "(" + (f.Distinct ? "DISTINCT " : "") + args + ")", f.ResultType);
        }

        // ORDER BY keys sort nulls first, as SQL Server does.
        string SortKey(DbSortClause c)
        {
            return NoOrdinal(c.Expression, c.Expression.Accept(this)) + (c.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST");
        }

        // A bare constant in GROUP BY or ORDER BY would be read as a column number.
        static string NoOrdinal(DbExpression e, string sql)
        {
            return e.ExpressionKind == DbExpressionKind.Constant ? "CAST(" + sql + " AS " + StoreType(e.ResultType) + ")" : sql;
        }

        // A selected value, cast where PostgreSQL's own result type may differ from the one EF reads
        // (int2 + int2 is int4 there); function results are cast already.
        string Value(DbExpression e)
        {
            var sql = e.Accept(this);
            var kind = e.ExpressionKind;
            return kind == DbExpressionKind.Plus || kind == DbExpressionKind.Minus || kind == DbExpressionKind.Multiply || kind == DbExpressionKind.Divide
                || kind == DbExpressionKind.Modulo || kind == DbExpressionKind.UnaryMinus || kind == DbExpressionKind.Case
                ? Typed(sql, e.ResultType) : sql;
        }

        static string Typed(string sql, TypeUsage type)
        {
            var primitive = type.EdmType as PrimitiveType;
            if (primitive == null)
                return sql;
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16:
                case PrimitiveTypeKind.Int32:
                case PrimitiveTypeKind.Int64:
                case PrimitiveTypeKind.Decimal:
                case PrimitiveTypeKind.Single:
                case PrimitiveTypeKind.Double:
                case PrimitiveTypeKind.String:
                    return "CAST(" + sql + " AS " + StoreType(type) + ")";
                default:
                    return sql;
            }
        }

        static string StoreType(TypeUsage type)
        {
            return NpgsqlProviderManifest.StoreTypeName(((PrimitiveType)type.EdmType).PrimitiveTypeKind);
        }

        // ---- INSERT, UPDATE, DELETE and function imports ----

        string Modification(DbModificationCommandTree tree)
        {
            var table = ((DbScanExpression)tree.Target.Expression).Target;
            var name = QualifiedName(table.Schema, table.Table ?? table.Name);
            Bind(tree.Target.VariableName, new TableSym());
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var sets = insert.SetClauses.Cast<DbSetClause>().ToList();
                var sql = "INSERT INTO " + name + (sets.Count == 0 ? " DEFAULT VALUES"
                    : " (" + string.Join(", ", sets.Select(c => c.Property.Accept(this))) + ") VALUES (" + string.Join(", ", sets.Select(c => c.Value.Accept(this))) + ")");
                return sql + Returning(insert.Returning);
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
            {
                var sets = update.SetClauses.Cast<DbSetClause>().Select(c => c.Property.Accept(this) + " = " + c.Value.Accept(this)).ToList();
                if (sets.Count == 0)
                {
                    // Nothing to set (only values to read back): a no-op set keeps the row count.
                    var key = Quote(((EntityType)table.ElementType).KeyMembers[0].Name);
                    sets.Add(key + " = " + key);
                }
                return "UPDATE " + name + " SET " + string.Join(", ", sets) + " WHERE " + update.Predicate.Accept(this) + Returning(update.Returning);
            }
            return "DELETE FROM " + name + " WHERE " + ((DbDeleteCommandTree)tree).Predicate.Accept(this);
        }

        string Returning(DbExpression returning)
        {
            if (returning == null)
                return "";
            var row = (RowType)returning.ResultType.EdmType;
            var args = ((DbNewInstanceExpression)returning).Arguments;
            return " RETURNING " + string.Join(", ", args.Select((a, i) => a.Accept(this) + " AS " + Quote(row.Properties[i].Name)));
        }

        // SELECT * FROM "F"("P" => @P, ...): named notation, In parameters only; Out and InOut values come
        // back through NpgsqlFunctionCommand.
        static string FunctionCall(EdmFunction function)
        {
            var args = function.Parameters
                .Where(p => p.Mode == ParameterMode.In)
                .Select(p => Quote(p.Name) + " => @" + p.Name);
            return "SELECT * FROM " + QualifiedName(function.Schema, function.StoreFunctionNameAttribute ?? function.Name) + "(" + string.Join(", ", args) + ")";
        }
    }
}
