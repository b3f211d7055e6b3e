// Stands in for Devart LinqConnect's DataContext, Table<T> and CompiledQueryCache. Queries run as
// LINQ to objects over the rows of each table, read afresh for every execution (the tables are
// small); entities live in an identity map per context, and SubmitChanges writes the tracked
// changes in one transaction: inserts (parents first), updates, deletes (children first).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Devart.Data.Linq.Mapping;
using Devart.Data.PostgreSql;

namespace Devart.Data.Linq
{
    public sealed class CompiledQueryCache
    {
        // Queries are not compiled here, so there is nothing to cache.
        public static CompiledQueryCache RegisterDataContext(Type dataContextType) { return new CompiledQueryCache(); }
    }

    public class DataContext : IDisposable
    {
        private static readonly IQueryProvider linqToObjects = new object[0].AsQueryable().Provider;

        private readonly DbConnection connection;
        private readonly bool ownsConnection;
        private readonly Dictionary<Type, object> tables = new Dictionary<Type, object>();
        private readonly Dictionary<Type, Dictionary<object, object>> identity = new Dictionary<Type, Dictionary<object, object>>();
        // Column values of a tracked entity as they were before its first change.
        private readonly Dictionary<object, object[]> originals = new Dictionary<object, object[]>(RefEq.Instance);
        private readonly List<object> inserts = new List<object>();
        private readonly List<object> deletes = new List<object>();
        // Everything ever passed to DeleteOnSubmit: never inserted again.
        private readonly HashSet<object> deleted = new HashSet<object>(RefEq.Instance);
        private DbTransaction transaction;
        private bool disposed;
        internal readonly IQueryProvider provider;

        /// <summary>
        /// The mapping argument is ignored here and in the next constructor, while LinqConnect
        /// builds its mapping from it.
        /// </summary>
        public DataContext(string connection, MappingSource mapping) : this(new PgSqlConnection(connection), true) { }

        public DataContext(IDbConnection connection, MappingSource mapping) : this((DbConnection)connection, false) { }

        private DataContext(DbConnection connection, bool ownsConnection)
        {
            this.connection = connection;
            this.ownsConnection = ownsConnection;
            provider = new QueryProvider(this);
        }

        public DbConnection Connection { get { return connection; } }

        public Table<T> GetTable<T>() where T : class
        {
            object t;
            if (!tables.TryGetValue(typeof(T), out t))
                tables[typeof(T)] = t = new Table<T>(this);
            return (Table<T>)t;
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            if (ownsConnection)
                connection.Dispose();
        }

        // ---- reading ----

        // The connection opens on first use and stays open until Dispose.
        private void open()
        {
            if (disposed) throw new ObjectDisposedException(GetType().Name);
            if (connection.State != ConnectionState.Open) {
                if (connection.State != ConnectionState.Closed) connection.Close();
                connection.Open();
            }
        }

        private DbCommand command(string sql, IList<object> values)
        {
            open();
            DbCommand c = connection.CreateCommand();
            c.CommandText = sql;
            c.Transaction = transaction;
            for (int i = 0; i < values.Count; i++) {
                DbParameter p = c.CreateParameter();
                p.ParameterName = "p" + i;
                object v = values[i];
                p.Value = v == null ? DBNull.Value : v is Enum ? Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType())) : v;
                c.Parameters.Add(p);
            }
            return c;
        }

        // Reads every row before building any entity, so no reader is open while another command runs.
        private List<object> select(MetaTable m, string where, params object[] values)
        {
            List<object[]> rows = new List<object[]>();
            string sql = "SELECT " + string.Join(", ", m.Columns.Select(c => c.Name)) + " FROM " + m.Name + where + " ORDER BY " + m.PrimaryKey.Name;
            using (DbCommand c = command(sql, values))
            using (DbDataReader r = c.ExecuteReader()) {
                while (r.Read()) {
                    object[] row = new object[m.Columns.Count];
                    r.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows.Select(row => materialise(m, row)).ToList();
        }

        internal List<object> all(Type type) { return select(MetaTable.get(type), ""); }

        private static object norm(object key) { return key is int || key is short ? Convert.ToInt64(key) : key; }

        private Dictionary<object, object> identityOf(Type type)
        {
            Dictionary<object, object> map;
            if (!identity.TryGetValue(type, out map))
                identity[type] = map = new Dictionary<object, object>();
            return map;
        }

        private bool isTracked(object e)
        {
            object t;
            return identityOf(e.GetType()).TryGetValue(norm(MetaTable.get(e.GetType()).PrimaryKey.get(e)), out t) && t == e;
        }

        private List<object> tracked() { return identity.Values.SelectMany(map => map.Values).ToList(); }

        // A row already known keeps its tracked entity (and any unsaved change); a new one is built
        // by writing the Storage members directly, not through the property setters.
        private object materialise(MetaTable m, object[] row)
        {
            object e;
            if (identityOf(m.Type).TryGetValue(norm(row[m.Columns.IndexOf(m.PrimaryKey)]), out e))
                return e;
            e = Activator.CreateInstance(m.Type, true);
            for (int i = 0; i < row.Length; i++)
                m.Columns[i].set(e, row[i]);
            attach(m, e, true);
            return e;
        }

        // Tracks an entity that is in the database: identity map, change notification and deferred
        // loading of the associations not yet loaded or assigned.
        private void attach(MetaTable m, object e, bool fromDatabase)
        {
            identityOf(m.Type)[norm(m.PrimaryKey.get(e))] = e;
            INotifyPropertyChanging n = e as INotifyPropertyChanging;
            if (n != null)
                n.PropertyChanging += onChanging;
            foreach (MetaAssociation a in m.Associations) {
                if (a.IsSet && !fromDatabase) continue;
                object side = a.Field.GetValue(e);
                MetaAssociation assoc = a;
                ((IAssociationSide)side).setSource(a.IsSet ? (Func<object>)(() => children(assoc, e)) : () => parent(assoc, e));
                a.Field.SetValue(e, side);  // an EntityRef is a struct: write the changed copy back
            }
        }

        private void onChanging(object sender, PropertyChangingEventArgs args)
        {
            if (!originals.ContainsKey(sender))
                originals[sender] = read(sender);
        }

        private static object[] read(object e) { return MetaTable.get(e.GetType()).Columns.Select(c => c.get(e)).ToArray(); }

        // Children in primary-key order whose foreign key (as it is now in memory) is the owner's key.
        private object children(MetaAssociation a, object owner)
        {
            object key = a.ThisKey.get(owner);
            MetaColumn fk = a.OtherKey;
            return select(MetaTable.get(a.OtherType), " WHERE " + fk.Name + " = @p0", key).Where(c => Equals(norm(fk.get(c)), norm(key))).ToList();
        }

        private object parent(MetaAssociation a, object owner)
        {
            object key = a.ThisKey.get(owner), e;
            if (key == null) return null;
            MetaTable other = MetaTable.get(a.OtherType);
            if (a.OtherKey == other.PrimaryKey && identityOf(other.Type).TryGetValue(norm(key), out e))
                return e;
            return select(other, " WHERE " + a.OtherKey.Name + " = @p0", key).FirstOrDefault();
        }

        // ---- queries ----

        private sealed class QueryProvider : IQueryProvider
        {
            private readonly DataContext context;
            public QueryProvider(DataContext context) { this.context = context; }

            public IQueryable<T> CreateQuery<T>(Expression expression) { return new Query<T>(context, expression); }

            public IQueryable CreateQuery(Expression expression)
            {
                Type seq = expression.Type.GetInterfaces().Concat(new[] { expression.Type })
                    .First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
                return (IQueryable)Activator.CreateInstance(typeof(Query<>).MakeGenericType(seq.GetGenericArguments()), context, expression);
            }

            /// <summary>
            /// A method in a Where clause that LinqConnect cannot translate to SQL still runs here,
            /// since every query runs in memory.
            /// </summary>
            public T Execute<T>(Expression expression) { return linqToObjects.Execute<T>(bind(expression)); }
            public object Execute(Expression expression) { return linqToObjects.Execute(bind(expression)); }
        }

        internal static List<T> run<T>(Expression expression) { return linqToObjects.CreateQuery<T>(bind(expression)).ToList(); }

        // Puts the current rows in place of each table in the query.
        private static Expression bind(Expression expression) { return new Binder().Visit(expression); }

        private sealed class Binder : ExpressionVisitor
        {
            protected override Expression VisitConstant(ConstantExpression node)
            {
                ITable t = node.Value as ITable;
                return t != null ? Expression.Constant(t.rows()) : node;
            }

            // In SQL, StartsWith and the like on a null column are false; LINQ to objects would throw.
            protected override Expression VisitMethodCall(MethodCallExpression node)
            {
                Expression e = base.VisitMethodCall(node);
                MethodCallExpression m = e as MethodCallExpression;
                if (m != null && m.Object != null && m.Object.Type == typeof(string) && (m.Method.Name == "StartsWith" || m.Method.Name == "EndsWith" || m.Method.Name == "Contains"))
                    return Expression.AndAlso(Expression.NotEqual(m.Object, Expression.Constant(null, typeof(string))), m);
                // number.Equals(boxed enum) compares the numbers in SQL; LINQ to objects would say false.
                UnaryExpression boxed = m != null && m.Method.Name == "Equals" && m.Object != null && m.Object.Type.IsPrimitive
                    && m.Arguments.Count == 1 ? m.Arguments[0] as UnaryExpression : null;
                if (boxed != null && boxed.NodeType == ExpressionType.Convert && boxed.Operand.Type.IsEnum)
                    return Expression.Equal(m.Object, Expression.Convert(boxed.Operand, m.Object.Type));
                return e;
            }
        }

        // ---- changes ----

        internal void insertOnSubmit(object e)
        {
            if (!isTracked(e) && !inserts.Contains(e))
                inserts.Add(e);
        }

        internal void deleteOnSubmit(object e)
        {
            bool wasNew = inserts.Remove(e) || !isTracked(e);
            if (deleted.Add(e) && !wasNew)
                deletes.Add(e);
        }

        private static IEnumerable<object> loaded(MetaAssociation a, object e) { return ((IAssociationSide)a.Field.GetValue(e)).loadedValues; }

        // A DeleteOnNull reference set to null: the row goes, it is never written with key 0.
        private static bool orphan(object e)
        {
            return MetaTable.get(e.GetType()).Associations.Any(a => a.DeleteOnNull && !a.IsSet
                && ((IAssociationSide)a.Field.GetValue(e)).isLoaded && !loaded(a, e).Any());
        }

        // Copies the key of each assigned parent into the foreign key (the parent may be new).
        private void syncKeys(object e)
        {
            foreach (MetaAssociation a in MetaTable.get(e.GetType()).Associations.Where(x => x.IsForeignKey && !x.IsSet)) {
                object p = loaded(a, e).FirstOrDefault();
                if (p == null) continue;
                object key = a.OtherKey.get(p);
                if (!Equals(norm(key), norm(a.ThisKey.get(e)))) {
                    if (isTracked(e)) onChanging(e, null);
                    a.ThisKey.set(e, key);
                }
            }
        }

        public void SubmitChanges()
        {
            // New: whatever was passed to InsertOnSubmit, and every untracked entity reachable from
            // those or from tracked ones through loaded or assigned associations.
            List<object> found = new List<object>();
            HashSet<object> seen = new HashSet<object>(RefEq.Instance);
            Action<object> walk = null;
            walk = e => {
                if (e == null || !seen.Add(e)) return;
                if (!isTracked(e) && !deleted.Contains(e) && !orphan(e)) found.Add(e);
                foreach (MetaAssociation a in MetaTable.get(e.GetType()).Associations)
                    foreach (object o in loaded(a, e))
                        walk(o);
            };
            inserts.ToList().ForEach(walk);
            tracked().ForEach(walk);
            List<object> drop = deletes.Concat(tracked().Where(e => !deleted.Contains(e) && orphan(e))).ToList();
            HashSet<object> dropping = new HashSet<object>(drop, RefEq.Instance);
            HashSet<object> adding = new HashSet<object>(found, RefEq.Instance);
            List<object> inserted = new List<object>();

            open();
            using (DbTransaction tx = connection.BeginTransaction()) {
                transaction = tx;
                try {
                    Action<object> insert = null;
                    insert = e => {
                        if (!adding.Remove(e)) return;
                        foreach (MetaAssociation a in MetaTable.get(e.GetType()).Associations.Where(x => x.IsForeignKey && !x.IsSet))
                            foreach (object p in loaded(a, e))
                                insert(p);
                        syncKeys(e);
                        insertRow(e);
                        inserted.Add(e);
                    };
                    found.ForEach(insert);
                    foreach (object e in tracked().Where(x => !dropping.Contains(x)))
                        syncKeys(e);
                    foreach (KeyValuePair<object, object[]> kv in originals.ToList())
                        if (!dropping.Contains(kv.Key) && isTracked(kv.Key))
                            updateRow(kv.Key, kv.Value);
                    foreach (object e in drop.OrderByDescending(x => MetaTable.get(x.GetType()).Depth)) {
                        MetaTable m = MetaTable.get(e.GetType());
                        using (DbCommand c = command("DELETE FROM " + m.Name + " WHERE " + m.PrimaryKey.Name + " = @p0", new[] { m.PrimaryKey.get(e) }))
                            c.ExecuteNonQuery();
                    }
                    tx.Commit();
                } catch {
                    foreach (object e in inserted)
                        identityOf(e.GetType()).Remove(norm(MetaTable.get(e.GetType()).PrimaryKey.get(e)));
                    throw;
                } finally {
                    transaction = null;
                }
            }
            foreach (object e in drop) {
                identityOf(e.GetType()).Remove(norm(MetaTable.get(e.GetType()).PrimaryKey.get(e)));
                deleted.Add(e);
            }
            originals.Clear();
            inserts.Clear();
            deletes.Clear();
        }

        // INSERT ... RETURNING the generated columns, written back into the entity.
        private void insertRow(object e)
        {
            MetaTable m = MetaTable.get(e.GetType());
            List<MetaColumn> cols = m.Columns.Where(c => !c.IsDbGenerated).ToList();
            List<MetaColumn> generated = m.Columns.Where(c => c.IsDbGenerated).ToList();
            string sql = "INSERT INTO " + m.Name + (cols.Count == 0 ? " DEFAULT VALUES" :
                " (" + string.Join(", ", cols.Select(c => c.Name)) + ") VALUES (" + string.Join(", ", cols.Select((c, i) => "@p" + i)) + ")");
            if (generated.Count > 0)
                sql += " RETURNING " + string.Join(", ", generated.Select(c => c.Name));
            using (DbCommand c = command(sql, cols.Select(x => x.get(e)).ToList()))
            using (DbDataReader r = c.ExecuteReader()) {
                if (r.Read())
                    for (int i = 0; i < generated.Count; i++)
                        generated[i].set(e, r.GetValue(i));
            }
            attach(m, e, false);
        }

        // UPDATE of the columns that differ from the values before the first change.
        private void updateRow(object e, object[] before)
        {
            MetaTable m = MetaTable.get(e.GetType());
            object[] now = read(e);
            List<int> changed = Enumerable.Range(0, now.Length).Where(i => !m.Columns[i].IsPrimaryKey && !Equals(before[i], now[i])).ToList();
            if (changed.Count == 0) return;
            List<object> values = changed.Select(i => now[i]).ToList();
            values.Add(m.PrimaryKey.get(e));
            string sql = "UPDATE " + m.Name + " SET " + string.Join(", ", changed.Select((i, n) => m.Columns[i].Name + " = @p" + n))
                + " WHERE " + m.PrimaryKey.Name + " = @p" + changed.Count;
            // The updated row count is not checked, so a row changed or deleted elsewhere raises
            // no change conflict here, as LinqConnect would for columns with an update check.
            using (DbCommand c = command(sql, values))
                c.ExecuteNonQuery();
        }

        private sealed class RefEq : IEqualityComparer<object>
        {
            public static readonly RefEq Instance = new RefEq();
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }
    }

    internal interface ITable
    {
        IQueryable rows();
    }

    public sealed class Table<T> : IOrderedQueryable<T>, ITable where T : class
    {
        private readonly DataContext context;

        internal Table(DataContext context) { this.context = context; }

        public Expression Expression { get { return Expression.Constant(this); } }
        public Type ElementType { get { return typeof(T); } }
        public IQueryProvider Provider { get { return context.provider; } }

        public IEnumerator<T> GetEnumerator() { return context.all(typeof(T)).Cast<T>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        IQueryable ITable.rows() { return context.all(typeof(T)).Cast<T>().ToList().AsQueryable(); }

        public void InsertOnSubmit(T entity) { context.insertOnSubmit(entity); }
        public void DeleteOnSubmit(T entity) { context.deleteOnSubmit(entity); }

        public void DeleteAllOnSubmit<TSubEntity>(IEnumerable<TSubEntity> entities) where TSubEntity : T
        {
            foreach (TSubEntity e in entities.ToList())
                context.deleteOnSubmit(e);
        }
    }

    // A query over tables: run afresh, as LINQ to objects, each time it is enumerated.
    internal sealed class Query<T> : IOrderedQueryable<T>
    {
        private readonly DataContext context;

        public Query(DataContext context, Expression expression)
        {
            this.context = context;
            Expression = expression;
        }

        public Expression Expression { get; }
        public Type ElementType { get { return typeof(T); } }
        public IQueryProvider Provider { get { return context.provider; } }
        public IEnumerator<T> GetEnumerator() { return DataContext.run<T>(Expression).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
