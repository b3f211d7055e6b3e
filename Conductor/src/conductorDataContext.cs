/*
 * Sets up a LINQ data context for a PostgreSQL database named "conductor" through the Devart
 * provider, and exposes one typed table property per mapped entity class. Every constructor passes
 * a connection to the base DataContext together with a mapping source. That connection can be a
 * configured named string, a raw string or an open IDbConnection. The mapping source is either the
 * shared attribute-based one or one supplied by the caller. Queries written against the table
 * properties are turned into SQL by the base class, and the compiled query cache is registered
 * once for the type.
 */
namespace Conductor
{
    using Devart.Data.Linq;
    using Devart.Data.Linq.Mapping;
    using System;
    using System.Configuration;
    using System.Data;

    /// <summary>
    /// The provider attribute selects the Devart PostgreSQL LINQ provider, so expressions are
    /// translated into PostgreSQL SQL, and the database attribute names the target database.
    /// </summary>
    [global::Devart.Data.Linq.Mapping.ProviderAttribute(typeof(global::Devart.Data.PostgreSql.Linq.Provider.PgSqlDataProvider))]
    [global::Devart.Data.Linq.Mapping.DatabaseAttribute(Name="conductor")]
    public class conductorDataContext : global::Devart.Data.Linq.DataContext
    {
        /// <summary>
        /// Runs once, when the type is initialised, and registers this context type with Devart's
        /// compiled query cache; it is public so query code can reach the cache through it.
        /// </summary>
        public static CompiledQueryCache compiledQueryCache = CompiledQueryCache.RegisterDataContext(typeof(conductorDataContext));

        /// <summary>
        /// A single static attribute mapping source is shared by the constructors that take no
        /// mapping argument, so mapping is read from the attributes on the entity classes rather
        /// than from an external file.
        /// </summary>
        private static global::Devart.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Looks up "conductorDataContextConnectionString" in the application configuration; if
        /// that entry is absent, GetConnectionString throws before the base constructor runs.
        /// </summary>
        public conductorDataContext() : 
                base(GetConnectionString("conductorDataContextConnectionString"), mappingSource)
        {
        }
        
        /// <summary>
        /// The parameter shadows the static field of the same name, so the caller's mapping source
        /// is used instead of the shared attribute one.
        /// </summary>
        public conductorDataContext(MappingSource mappingSource) : 
                base(GetConnectionString("conductorDataContextConnectionString"), mappingSource)
        {
        }

        /// <summary>
        /// Returns the configured connection string for the given name, for example
        /// "conductorDataContextConnectionString" resolves to whatever that entry in the
        /// configuration file holds.
        /// </summary>
        private static string GetConnectionString(string connectionStringName)
        {
            ConnectionStringSettings connectionString = ConfigurationManager.ConnectionStrings[connectionStringName];
            // The ConnectionStrings indexer yields null for an unknown name, so this check turns a
            // missing entry into a message naming the key instead of a NullReferenceException on
            // the next line.
            if ((connectionString == null))
            {
                throw new System.InvalidOperationException(("Connection string \"" 
                                + (connectionStringName + "\" could not be found in the configuration file.")));
            }
            return connectionString.ConnectionString;
        }

        /// <summary>
        /// Uses the given string directly and skips the configuration lookup entirely.
        /// </summary>
        public conductorDataContext(string connection) : 
                base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Hands an existing connection to the base context, which then issues its commands over
        /// that connection.
        /// </summary>
        public conductorDataContext(IDbConnection connection) : 
                base(connection, mappingSource)
        {
        }
        
        public conductorDataContext(string connection, MappingSource mappingSource) : 
                base(connection, mappingSource)
        {
        }
        
        /// <summary>
        /// The most general overload, with both the connection and the mapping chosen by the
        /// caller.
        /// </summary>
        public conductorDataContext(IDbConnection connection, MappingSource mappingSource) : 
                base(connection, mappingSource)
        {
        }
        
        /// <summary>
        /// Each table property calls GetTable on every access; queries composed on the returned
        /// table run only when enumerated, and tracked changes go to the database on SubmitChanges.
        /// </summary>
        public Table<actionparam> actionparams
        {
            get
            {
                return this.GetTable<actionparam>();
            }
        }

        public Table<button> buttons
        {
            get
            {
                return this.GetTable<button>();
            }
        }

        public Table<audiosequencestep> audiosequencesteps
        {
            get
            {
                return this.GetTable<audiosequencestep>();
            }
        }
        
        public Table<eventzonelink> eventzonelinks
        {
            get
            {
                return this.GetTable<eventzonelink>();
            }
        }
        
        public Table<attrlink> attrlinks
        {
            get
            {
                return this.GetTable<attrlink>();
            }
        }

        public Table<audiosequence> audiosequences
        {
            get
            {
                return this.GetTable<audiosequence>();
            }
        }
        
        public Table<emaillist> emaillists
        {
            get
            {
                return this.GetTable<emaillist>();
            }
        }
        
        public Table<scheduleitem> scheduleitems
        {
            get
            {
                return this.GetTable<scheduleitem>();
            }
        }
        
        public Table<version> versions
        {
            get
            {
                return this.GetTable<version>();
            }
        }
        
        public Table<hotspot> hotspots
        {
            get
            {
                return this.GetTable<hotspot>();
            }
        }
        
        public Table<infotopic> infotopics
        {
            get
            {
                return this.GetTable<infotopic>();
            }
        }
        
        public Table<zonegroup> zonegroups
        {
            get
            {
                return this.GetTable<zonegroup>();
            }
        }

        public Table<zone> zones
        {
            get
            {
                return this.GetTable<zone>();
            }
        }
        
        public Table<user> users
        {
            get
            {
                return this.GetTable<user>();
            }
        }
        
        public Table<zonelink> zonelinks
        {
            get
            {
                return this.GetTable<zonelink>();
            }
        }
        
        public Table<favourite> favourites
        {
            get
            {
                return this.GetTable<favourite>();
            }
        }
        
        public Table<option> options
        {
            get
            {
                return this.GetTable<option>();
            }
        }
        
        public Table<triggeractionlink> triggeractionlinks
        {
            get
            {
                return this.GetTable<triggeractionlink>();
            }
        }
        
        public Table<usergroup> usergroups
        {
            get
            {
                return this.GetTable<usergroup>();
            }
        }
        
        public Table<scheduletemplate> scheduletemplates
        {
            get
            {
                return this.GetTable<scheduletemplate>();
            }
        }
        
        /// <summary>
        /// Like the other table properties, this only works if the entity class carries the mapping
        /// the active mapping source expects.
        /// </summary>
        public Table<action> actions
        {
            get
            {
                return this.GetTable<action>();
            }
        }

        public Table<actiondestlink> actiondestlinks
        {
            get
            {
                return this.GetTable<actiondestlink>();
            }
        }

        public Table<attr> attrs
        {
            get
            {
                return this.GetTable<attr>();
            }
        }

        public Table<device> devices
        {
            get
            {
                return this.GetTable<device>();
            }
        }
        
        public Table<favlink> favlinks
        {
            get
            {
                return this.GetTable<favlink>();
            }
        }
        
        public Table<mapimage> mapimages
        {
            get
            {
                return this.GetTable<mapimage>();
            }
        }
        
        public Table<scheduletemplateevent> scheduletemplateevents
        {
            get
            {
                return this.GetTable<scheduletemplateevent>();
            }
        }

        public Table<trigger> triggers
        {
            get
            {
                return this.GetTable<trigger>();
            }
        }
        
        /// <summary>
        /// The last table property follows the same pattern: nothing is read from the database
        /// until a query over it is enumerated.
        /// </summary>
        public Table<log> logs
        {
            get
            {
                return this.GetTable<log>();
            }
        }
   }
}
