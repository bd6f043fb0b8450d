// Stand-in EF6 provider for PostgreSQL over Npgsql, written for this project: the command for a
// function import with output parameters.
// A PostgreSQL function cannot return a result set and OUT values apart, so the function sets each output
// with set_config('out.<ParamName>', value::text, false); once the reader is closed (or after
// ExecuteNonQuery/ExecuteScalar) this command reads current_setting('out.<ParamName>') on the same
// connection into the parameter, converted to its DbType, and clears the setting.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;

namespace NpgsqlEF6Provider
{
    sealed class NpgsqlFunctionCommand : DbCommand, ICloneable
    {
        readonly NpgsqlCommand inner;

        public NpgsqlFunctionCommand(NpgsqlCommand inner)
        {
            this.inner = inner;
        }

        public override string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        public override bool DesignTimeVisible { get { return inner.DesignTimeVisible; } set { inner.DesignTimeVisible = value; } }
        protected override DbConnection DbConnection { get { return inner.Connection; } set { inner.Connection = (NpgsqlConnection)value; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (NpgsqlTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        public object Clone() { return new NpgsqlFunctionCommand(inner.Clone()); }

        public override int ExecuteNonQuery()
        {
            var n = inner.ExecuteNonQuery();
            ReadOutputs();
            return n;
        }

        public override object ExecuteScalar()
        {
            var value = inner.ExecuteScalar();
            ReadOutputs();
            return value;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new OutputReader(inner.ExecuteReader(behavior), this);
        }

        /// <summary>
        /// Output values reach the parameters only here, so a caller sees them after the reader is
        /// closed or disposed, or once ExecuteNonQuery or ExecuteScalar returns, and not while rows
        /// are still being read. Npgsql on its own fills output parameters from the first row a
        /// function returns. A DbType not listed in ClrType, Guid among them, comes back as a
        /// string, and an empty or unset setting gives DBNull.
        /// </summary>
        internal void ReadOutputs()
        {
            foreach (NpgsqlParameter p in inner.Parameters)
            {
                if (p.Direction != ParameterDirection.Output && p.Direction != ParameterDirection.InputOutput)
                    continue;
                using (var read = new NpgsqlCommand("SELECT current_setting(@name, true), set_config(@name, '', false)", inner.Connection, inner.Transaction))
                {
                    read.Parameters.AddWithValue("name", "out." + p.ParameterName);
                    var text = read.ExecuteScalar() as string;
                    p.Value = string.IsNullOrEmpty(text) ? DBNull.Value : Convert.ChangeType(text, ClrType(p.DbType), CultureInfo.InvariantCulture);
                }
            }
        }

        static Type ClrType(DbType type)
        {
            switch (type)
            {
                case DbType.Int16: return typeof(short);
                case DbType.Int32: return typeof(int);
                case DbType.Int64: return typeof(long);
                case DbType.Decimal: return typeof(decimal);
                case DbType.Double: return typeof(double);
                case DbType.Single: return typeof(float);
                case DbType.Boolean: return typeof(bool);
                case DbType.DateTime: return typeof(DateTime);
                default: return typeof(string);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }

        // Hands everything to Npgsql's reader; closing it reads the output values.
        sealed class OutputReader : DbDataReader
        {
            readonly NpgsqlDataReader reader;
            readonly NpgsqlFunctionCommand command;
            bool closed;

            public OutputReader(NpgsqlDataReader reader, NpgsqlFunctionCommand command)
            {
                this.reader = reader;
                this.command = command;
            }

            public override void Close()
            {
                if (closed)
                    return;
                closed = true;
                reader.Close();
                command.ReadOutputs();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    Close();
                base.Dispose(disposing);
            }

            public override int Depth { get { return reader.Depth; } }
            public override int FieldCount { get { return reader.FieldCount; } }
            public override bool HasRows { get { return reader.HasRows; } }
            public override bool IsClosed { get { return reader.IsClosed; } }
            public override int RecordsAffected { get { return reader.RecordsAffected; } }
            public override object this[int ordinal] { get { return reader[ordinal]; } }
            public override object this[string name] { get { return reader[name]; } }
            public override bool Read() { return reader.Read(); }
            public override bool NextResult() { return reader.NextResult(); }
            public override DataTable GetSchemaTable() { return reader.GetSchemaTable(); }
            public override IEnumerator GetEnumerator() { return reader.GetEnumerator(); }
            public override string GetName(int ordinal) { return reader.GetName(ordinal); }
            public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
            public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
            public override Type GetFieldType(int ordinal) { return reader.GetFieldType(ordinal); }
            public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
            public override object GetValue(int ordinal) { return reader.GetValue(ordinal); }
            public override int GetValues(object[] values) { return reader.GetValues(values); }
            public override bool GetBoolean(int ordinal) { return reader.GetBoolean(ordinal); }
            public override byte GetByte(int ordinal) { return reader.GetByte(ordinal); }
            public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
            public override char GetChar(int ordinal) { return reader.GetChar(ordinal); }
            public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
            public override DateTime GetDateTime(int ordinal) { return reader.GetDateTime(ordinal); }
            public override decimal GetDecimal(int ordinal) { return reader.GetDecimal(ordinal); }
            public override double GetDouble(int ordinal) { return reader.GetDouble(ordinal); }
            public override float GetFloat(int ordinal) { return reader.GetFloat(ordinal); }
            public override Guid GetGuid(int ordinal) { return reader.GetGuid(ordinal); }
            public override short GetInt16(int ordinal) { return reader.GetInt16(ordinal); }
            public override int GetInt32(int ordinal) { return reader.GetInt32(ordinal); }
            public override long GetInt64(int ordinal) { return reader.GetInt64(ordinal); }
            public override string GetString(int ordinal) { return reader.GetString(ordinal); }
        }
    }
}
