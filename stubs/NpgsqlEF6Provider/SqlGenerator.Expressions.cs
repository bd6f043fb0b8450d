// Stand-in EF6 provider for PostgreSQL over Npgsql, written for this project: SQL for scalar
// expressions and the EDM canonical functions. A kind not handled here fails with its name; add it here.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;

namespace NpgsqlEF6Provider
{
    sealed partial class SqlGenerator
    {
        public override string Visit(DbPropertyExpression e)
        {
            var table = ResolveSym(e.Instance) as TableSym;
            if (table == null)
                throw Unsupported(e);
            return table.Column(e.Property.Name);
        }

        public override string Visit(DbVariableReferenceExpression e)
        {
            var table = Lookup(e.VariableName) as TableSym;
            if (table == null || table.Scalar == null)
                throw Unsupported(e);
            return table.Column(table.Scalar);
        }

        public override string Visit(DbParameterReferenceExpression e)
        {
            return "@" + e.ParameterName;
        }

        public override string Visit(DbNullExpression e)
        {
            return "CAST(NULL AS " + StoreType(e.ResultType) + ")";
        }

        public override string Visit(DbConstantExpression e)
        {
            if (constantsAsParameters)
            {
                var p = CreateParameter("v" + command.Parameters.Count, e.ResultType, System.Data.ParameterDirection.Input);
                p.Value = e.Value;
                command.Parameters.Add(p);
                return "@" + p.ParameterName;
            }
            var v = e.Value;
            switch (((PrimitiveType)e.ResultType.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return (bool)v ? "TRUE" : "FALSE";
                case PrimitiveTypeKind.Int32: return ((int)v).ToString(CultureInfo.InvariantCulture);
                case PrimitiveTypeKind.String: return "'" + ((string)v).Replace("'", "''") + "'";
                case PrimitiveTypeKind.DateTime: return "TIMESTAMP '" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
                case PrimitiveTypeKind.Guid: return "CAST('" + v + "' AS uuid)";
                case PrimitiveTypeKind.Binary: return "CAST('\\x" + BitConverter.ToString((byte[])v).Replace("-", "") + "' AS bytea)";
                case PrimitiveTypeKind.Double:
                case PrimitiveTypeKind.Single:
                    return "CAST('" + ((IFormattable)v).ToString("R", CultureInfo.InvariantCulture) + "' AS " + StoreType(e.ResultType) + ")";
                default:
                    return "CAST(" + Convert.ToString(v, CultureInfo.InvariantCulture) + " AS " + StoreType(e.ResultType) + ")";
            }
        }

        public override string Visit(DbComparisonExpression e)
        {
            string op;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Equals: op = " = "; break;
                case DbExpressionKind.NotEquals: op = " <> "; break;
                case DbExpressionKind.LessThan: op = " < "; break;
                case DbExpressionKind.LessThanOrEquals: op = " <= "; break;
                case DbExpressionKind.GreaterThan: op = " > "; break;
                default: op = " >= "; break;
            }
            return "(" + e.Left.Accept(this) + op + e.Right.Accept(this) + ")";
        }

        public override string Visit(DbArithmeticExpression e)
        {
            var args = e.Arguments.Select(a => a.Accept(this)).ToList();
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Plus: return "(" + args[0] + " + " + args[1] + ")";
                case DbExpressionKind.Minus: return "(" + args[0] + " - " + args[1] + ")";
                case DbExpressionKind.Multiply: return "(" + args[0] + " * " + args[1] + ")";
                case DbExpressionKind.Divide: return "(" + args[0] + " / " + args[1] + ")";
                case DbExpressionKind.Modulo: return "(" + args[0] + " % " + args[1] + ")";
                default: return "(-(" + args[0] + "))";
            }
        }

        public override string Visit(DbAndExpression e)
        {
            return "(" + e.Left.Accept(this) + " AND " + e.Right.Accept(this) + ")";
        }

        public override string Visit(DbOrExpression e)
        {
            return "(" + e.Left.Accept(this) + " OR " + e.Right.Accept(this) + ")";
        }

        public override string Visit(DbNotExpression e)
        {
            if (e.Argument.ExpressionKind == DbExpressionKind.IsEmpty)
                return "EXISTS (" + ToSql(Collection(((DbIsEmptyExpression)e.Argument).Argument, "Exists")) + ")";
            return "(NOT " + e.Argument.Accept(this) + ")";
        }

        public override string Visit(DbIsEmptyExpression e)
        {
            return "(NOT EXISTS (" + ToSql(Collection(e.Argument, "Exists")) + "))";
        }

        public override string Visit(DbIsNullExpression e)
        {
            return "(" + e.Argument.Accept(this) + " IS NULL)";
        }

        // Without ESCAPE, PostgreSQL would take the backslash as escape; SQL Server has none.
        public override string Visit(DbLikeExpression e)
        {
            var escape = e.Escape.ExpressionKind == DbExpressionKind.Null ? "''" : e.Escape.Accept(this);
            return "(" + e.Argument.Accept(this) + " LIKE " + e.Pattern.Accept(this) + " ESCAPE " + escape + ")";
        }

        public override string Visit(DbInExpression e)
        {
            if (e.List.Count == 0)
                return "FALSE";
            return "(" + e.Item.Accept(this) + " IN (" + string.Join(", ", e.List.Select(x => x.Accept(this))) + "))";
        }

        public override string Visit(DbCaseExpression e)
        {
            var sql = "CASE";
            for (var i = 0; i < e.When.Count; i++)
                sql += " WHEN " + e.When[i].Accept(this) + " THEN " + e.Then[i].Accept(this);
            return sql + " ELSE " + e.Else.Accept(this) + " END";
        }

        public override string Visit(DbCastExpression e)
        {
            return "CAST(" + e.Argument.Accept(this) + " AS " + StoreType(e.ResultType) + ")";
        }

        public override string Visit(DbElementExpression e)
        {
            return "(" + ToSql(Collection(e.Argument, "Element")) + ")";
        }

        public override string Visit(DbFunctionExpression e)
        {
            var f = e.Function;
            var args = e.Arguments.Select(a => a.Accept(this)).ToArray();
            if (f.NamespaceName == "Edm")
            {
                Func<DbFunctionExpression, string[], string> canonical;
                if (!Canonical.TryGetValue(f.Name, out canonical))
                    throw new NotSupportedException("NpgsqlEF6Provider: no SQL for canonical function Edm." + f.Name);
                return Typed(canonical(e, args), e.ResultType);
            }
            // A function of the store model (SSDL), called by its name in the database.
            var name = f.BuiltInAttribute ? (f.StoreFunctionNameAttribute ?? f.Name) : QualifiedName(f.Schema, f.StoreFunctionNameAttribute ?? f.Name);
            return f.NiladicFunctionAttribute ? name : name + "(" + string.Join(", ", args) + ")";
        }

        static string DatePart(string part, string[] a)
        {
            return "date_part('" + part + "', " + a[0] + ")";
        }

        static string Add(string unit, string[] a)
        {
            return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 " + unit + "')";
        }

        // Boundaries crossed, as SQL Server's DATEDIFF counts them.
        static string Diff(string unit, int seconds, string[] a)
        {
            return "floor(date_part('epoch', date_trunc('" + unit + "', " + a[1] + ") - date_trunc('" + unit + "', " + a[0] + ")) / " + seconds + ")";
        }

        // The EDM canonical functions by name; results are cast back to the EDM type by Typed.
        static readonly Dictionary<string, Func<DbFunctionExpression, string[], string>> Canonical = new Dictionary<string, Func<DbFunctionExpression, string[], string>>
        {
            // strings (strpos and replace are case-insensitive on citext)
            { "Concat", (e, a) => "(" + a[0] + " || " + a[1] + ")" },
            { "Contains", (e, a) => "(strpos(" + a[0] + ", " + a[1] + ") > 0)" },
            { "StartsWith", (e, a) => "(strpos(" + a[0] + ", " + a[1] + ") = 1)" },
            { "EndsWith", (e, a) => "(CAST(right(" + a[0] + ", char_length(" + a[1] + ")) AS citext) = " + a[1] + ")" },
            { "IndexOf", (e, a) => "strpos(" + a[1] + ", " + a[0] + ")" },
            { "Length", (e, a) => "char_length(" + a[0] + ")" },
            { "Substring", (e, a) => "substr(" + a[0] + ", " + a[1] + ", " + a[2] + ")" },
            { "Left", (e, a) => "left(" + a[0] + ", " + a[1] + ")" },
            { "Right", (e, a) => "right(" + a[0] + ", " + a[1] + ")" },
            { "ToLower", (e, a) => "lower(" + a[0] + ")" },
            { "ToUpper", (e, a) => "upper(" + a[0] + ")" },
            { "Trim", (e, a) => "btrim(" + a[0] + ")" },
            { "LTrim", (e, a) => "ltrim(" + a[0] + ")" },
            { "RTrim", (e, a) => "rtrim(" + a[0] + ")" },
            { "Replace", (e, a) => "replace(" + a[0] + ", " + a[1] + ", " + a[2] + ")" },
            { "Reverse", (e, a) => "reverse(" + a[0] + ")" },
            // dates
            { "Year", (e, a) => DatePart("year", a) },
            { "Month", (e, a) => DatePart("month", a) },
            { "Day", (e, a) => DatePart("day", a) },
            { "Hour", (e, a) => DatePart("hour", a) },
            { "Minute", (e, a) => DatePart("minute", a) },
            { "Second", (e, a) => "floor(" + DatePart("second", a) + ")" },
            { "Millisecond", (e, a) => "(floor(" + DatePart("milliseconds", a) + ")::int4 % 1000)" },
            { "DayOfYear", (e, a) => DatePart("doy", a) },
            { "CurrentDateTime", (e, a) => "LOCALTIMESTAMP" },
            { "CurrentUtcDateTime", (e, a) => "(now() AT TIME ZONE 'UTC')" },
            { "TruncateTime", (e, a) => "date_trunc('day', " + a[0] + ")" },
            { "CreateDateTime", (e, a) => "make_timestamp(" + string.Join(", ", a) + ")" },
            { "AddYears", (e, a) => Add("year", a) },
            { "AddMonths", (e, a) => Add("month", a) },
            { "AddDays", (e, a) => Add("day", a) },
            { "AddHours", (e, a) => Add("hour", a) },
            { "AddMinutes", (e, a) => Add("minute", a) },
            { "AddSeconds", (e, a) => Add("second", a) },
            { "AddMilliseconds", (e, a) => Add("millisecond", a) },
            { "DiffYears", (e, a) => "(date_part('year', " + a[1] + ") - date_part('year', " + a[0] + "))" },
            { "DiffMonths", (e, a) => "((date_part('year', " + a[1] + ") - date_part('year', " + a[0] + ")) * 12 + date_part('month', " + a[1] + ") - date_part('month', " + a[0] + "))" },
            { "DiffDays", (e, a) => "(CAST(" + a[1] + " AS date) - CAST(" + a[0] + " AS date))" },
            { "DiffHours", (e, a) => Diff("hour", 3600, a) },
            { "DiffMinutes", (e, a) => Diff("minute", 60, a) },
            { "DiffSeconds", (e, a) => Diff("second", 1, a) },
            // numbers (round to digits exists for numeric only)
            { "Abs", (e, a) => "abs(" + a[0] + ")" },
            { "Round", (e, a) => a.Length == 1 ? "round(" + a[0] + ")" : "round(CAST(" + a[0] + " AS numeric), " + a[1] + ")" },
            { "Truncate", (e, a) => "trunc(CAST(" + a[0] + " AS numeric), " + a[1] + ")" },
            { "Floor", (e, a) => "floor(" + a[0] + ")" },
            { "Ceiling", (e, a) => "ceiling(" + a[0] + ")" },
            { "Power", (e, a) => "power(" + a[0] + ", " + a[1] + ")" },
            { "BitwiseAnd", (e, a) => "(" + a[0] + " & " + a[1] + ")" },
            { "BitwiseOr", (e, a) => "(" + a[0] + " | " + a[1] + ")" },
            { "BitwiseXor", (e, a) => "(" + a[0] + " # " + a[1] + ")" },
            { "BitwiseNot", (e, a) => "(~ " + a[0] + ")" },
            { "NewGuid", (e, a) => "gen_random_uuid()" },
        };

        // Kinds that have no SQL here: relational ones are handled by Collection, the rest do not reach
        // a provider from this project's queries.
        public override string Visit(DbExpression e) { throw Unsupported(e); }
        public override string Visit(DbScanExpression e) { throw Unsupported(e); }
        public override string Visit(DbFilterExpression e) { throw Unsupported(e); }
        public override string Visit(DbProjectExpression e) { throw Unsupported(e); }
        public override string Visit(DbSortExpression e) { throw Unsupported(e); }
        public override string Visit(DbSkipExpression e) { throw Unsupported(e); }
        public override string Visit(DbLimitExpression e) { throw Unsupported(e); }
        public override string Visit(DbDistinctExpression e) { throw Unsupported(e); }
        public override string Visit(DbGroupByExpression e) { throw Unsupported(e); }
        public override string Visit(DbJoinExpression e) { throw Unsupported(e); }
        public override string Visit(DbCrossJoinExpression e) { throw Unsupported(e); }
        public override string Visit(DbApplyExpression e) { throw Unsupported(e); }
        public override string Visit(DbUnionAllExpression e) { throw Unsupported(e); }
        public override string Visit(DbExceptExpression e) { throw Unsupported(e); }
        public override string Visit(DbIntersectExpression e) { throw Unsupported(e); }
        public override string Visit(DbNewInstanceExpression e) { throw Unsupported(e); }
        public override string Visit(DbQuantifierExpression e) { throw Unsupported(e); }
        public override string Visit(DbTreatExpression e) { throw Unsupported(e); }
        public override string Visit(DbIsOfExpression e) { throw Unsupported(e); }
        public override string Visit(DbOfTypeExpression e) { throw Unsupported(e); }
        public override string Visit(DbRefExpression e) { throw Unsupported(e); }
        public override string Visit(DbDerefExpression e) { throw Unsupported(e); }
        public override string Visit(DbEntityRefExpression e) { throw Unsupported(e); }
        public override string Visit(DbRefKeyExpression e) { throw Unsupported(e); }
        public override string Visit(DbRelationshipNavigationExpression e) { throw Unsupported(e); }
    }
}
