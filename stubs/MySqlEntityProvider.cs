// Stand-in: a small Entity Framework 4 store provider over MySql.Data, so that TreeEntities reads MariaDB.
// No EF4 provider for a database that runs here is served. This one turns the query of
// TreeController.GetData (columns of one table) into MySQL's SQL; anything else throws NotSupportedException.
// Mono's System.Data.Entity also lacks its schema resources: the EntityFramework package hands them in.
using System;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using MySql.Data.MySqlClient;

namespace Sql2Tree.Stubs
{
    /// <summary>
    /// Supplies MySql.Data connections and commands to Entity Framework and, through GetService,
    /// provider services that translate only a projection of plain columns over one table scan into
    /// a MySQL SELECT; any other command tree, store type mapping, manifest token request or
    /// database information request throws NotSupportedException, where a full provider handles
    /// general queries and these calls.
    /// </summary>
    public class MySqlEntityProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly MySqlEntityProviderFactory Instance = new MySqlEntityProviderFactory();

        static MySqlEntityProviderFactory()
        {
            var resources = typeof(System.Data.Entity.DbContext).Assembly;
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) =>
                e.Name.StartsWith("System.Data.Resources.") ? resources : null;
        }

        public override DbConnection CreateConnection() { return new MySqlConnection(); }

        public override DbCommand CreateCommand() { return new MySqlCommand(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? new MySqlEntityProviderServices() : null;
        }
    }

    class MySqlEntityProviderServices : DbProviderServices
    {
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            throw new NotSupportedException();
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new MySqlProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            var project = query == null ? null : query.Query as DbProjectExpression;
            var scan = project == null ? null : project.Input.Expression as DbScanExpression;
            var row = project == null ? null : project.Projection as DbNewInstanceExpression;
            if (scan == null || row == null)
                throw new NotSupportedException(tree.GetType().Name);
            var names = ((RowType)row.ResultType.EdmType).Properties;
            var columns = row.Arguments.Select((argument, i) => Column(argument) + " AS `" + names[i].Name + "`");
            return CreateCommandDefinition(new MySqlCommand("SELECT " + string.Join(", ", columns)
                + " FROM `" + scan.Target.Name + "` AS `" + project.Input.VariableName + "`"));
        }

        static string Column(DbExpression argument)
        {
            var property = argument as DbPropertyExpression;
            var variable = property == null ? null : property.Instance as DbVariableReferenceExpression;
            if (variable == null)
                throw new NotSupportedException(argument.ExpressionKind.ToString());
            return "`" + variable.VariableName + "`.`" + property.Property.Name + "`";
        }
    }

    class MySqlProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Only int and varchar are declared as store types, so columns of any other store type
        /// cannot be mapped by this manifest.
        /// </summary>
        const string Types = @"<ProviderManifest Namespace=""MySql"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest"">
  <Types>
    <Type Name=""int"" PrimitiveTypeKind=""Int32"" />
    <Type Name=""varchar"" PrimitiveTypeKind=""String"">
      <FacetDescriptions>
        <MaxLength Minimum=""1"" Maximum=""65535"" />
        <Unicode DefaultValue=""true"" Constant=""true"" />
        <FixedLength DefaultValue=""false"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
  </Types>
</ProviderManifest>";

        public MySqlProviderManifest() : base(XmlReader.Create(new StringReader(Types))) { }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(kind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            throw new NotSupportedException();
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException();
        }
    }
}
