// Stand-in EF6 provider for PostgreSQL over Npgsql, written for this project: the provider manifest,
// PostgreSQL store types (NpgsqlProviderManifest.xml) and their EDM types.
using System;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Xml;

namespace NpgsqlEF6Provider
{
    public sealed class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public static readonly NpgsqlProviderManifest Instance = new NpgsqlProviderManifest();

        NpgsqlProviderManifest()
            : base(XmlReader.Create(typeof(NpgsqlProviderManifest).Assembly.GetManifestResourceStream("NpgsqlEF6Provider.NpgsqlProviderManifest.xml")))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            var maxLength = Facet(storeType, MaxLengthFacetName);
            switch (edm.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    return maxLength == null
                        ? TypeUsage.CreateStringTypeUsage(edm, true, false)
                        : TypeUsage.CreateStringTypeUsage(edm, true, false, (int)maxLength);
                case PrimitiveTypeKind.Binary:
                    return maxLength == null
                        ? TypeUsage.CreateBinaryTypeUsage(edm, false)
                        : TypeUsage.CreateBinaryTypeUsage(edm, false, (int)maxLength);
                case PrimitiveTypeKind.Decimal:
                    var precision = Facet(storeType, PrecisionFacetName);
                    var scale = Facet(storeType, ScaleFacetName);
                    return precision == null || scale == null
                        ? TypeUsage.CreateDecimalTypeUsage(edm)
                        : TypeUsage.CreateDecimalTypeUsage(edm, (byte)precision, (byte)scale);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[StoreTypeName(kind)]);
        }

        // The PostgreSQL type an EDM type is stored as; strings are citext (case-insensitive, like SQL Server).
        public static string StoreTypeName(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return "bool";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return "int2";
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.Single: return "float4";
                case PrimitiveTypeKind.Double: return "float8";
                // Npgsql's own EF6 provider maps strings to text instead, which compares
                // case-sensitively.
                case PrimitiveTypeKind.String: return "citext";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.Binary: return "bytea";
                case PrimitiveTypeKind.Guid: return "uuid";
                default: throw new NotSupportedException("No PostgreSQL type for EDM type " + kind);
            }
        }

        static object Facet(TypeUsage type, string name)
        {
            Facet facet;
            return type.Facets.TryGetValue(name, false, out facet) && !facet.IsUnbounded ? facet.Value : null;
        }

        // Lets EF send list.Contains(x) as one IN (...) rather than nested ORs.
        public override bool SupportsInExpression()
        {
            return true;
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Throws for every request, so EF tooling that asks for the store schema definition or
            // mapping fails here, whereas Npgsql's provider supplies them.
            throw new NotSupportedException(informationType);
        }
    }
}
