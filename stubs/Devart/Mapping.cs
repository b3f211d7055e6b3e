// Stands in for Devart LinqConnect's mapping attributes (Devart.Data.Linq.Mapping), and reads them
// into the small metadata model the data context works from.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Devart.Data.Linq.Mapping
{
    /// <summary>
    /// This stub defines only Default, Always and OnInsert, while Devart's AutoSync also has Never
    /// and OnUpdate.
    /// </summary>
    public enum AutoSync { Default, Always, OnInsert }

    /// <summary>
    /// This stub has no WhenChanged member, which Devart's UpdateCheck also offers alongside Always
    /// and Never.
    /// </summary>
    public enum UpdateCheck { Always, Never }

    public abstract class MappingSource { }

    // The mapping is read from the attributes of the entity classes.
    public sealed class AttributeMappingSource : MappingSource { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DatabaseAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProviderAttribute : Attribute
    {
        /// <summary>
        /// This stub drops the provider type it is given, unlike Devart, whose ProviderAttribute
        /// keeps it in its Type property.
        /// </summary>
        public ProviderAttribute(Type type) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TableAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ColumnAttribute : Attribute
    {
        public string Name { get; set; }
        public string Storage { get; set; }
        public string DbType { get; set; }
        public bool CanBeNull { get; set; } = true;
        public bool IsPrimaryKey { get; set; }
        public bool IsDbGenerated { get; set; }
        public AutoSync AutoSync { get; set; }
        public UpdateCheck UpdateCheck { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AssociationAttribute : Attribute
    {
        public string Name { get; set; }
        public string Storage { get; set; }
        public string ThisKey { get; set; }
        public string OtherKey { get; set; }
        public bool IsForeignKey { get; set; }
        public bool DeleteOnNull { get; set; }
        public string DeleteRule { get; set; }
    }

    // A mapped column: its SQL name and the member (the Storage field if given) holding its value.
    internal sealed class MetaColumn
    {
        public string Name, Member;
        public FieldInfo Field;
        public PropertyInfo Property;
        public Type Type;
        public bool IsPrimaryKey, IsDbGenerated;

        public object get(object entity) { return Field != null ? Field.GetValue(entity) : Property.GetValue(entity); }

        public void set(object entity, object value)
        {
            value = convert(value, Type);
            if (Field != null) Field.SetValue(entity, value); else Property.SetValue(entity, value);
        }

        // Turns a database value into the member's type (DBNull into null / default).
        private static object convert(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
                return t == type && type.IsValueType ? Activator.CreateInstance(type) : null;
            if (t.IsInstanceOfType(value)) return value;
            if (t.IsEnum) return Enum.ToObject(t, value);
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }
    }

    // An association: an EntityRef (IsSet false) or EntitySet held in the Storage field.
    internal sealed class MetaAssociation
    {
        public FieldInfo Field;
        public bool IsSet, IsForeignKey, DeleteOnNull;
        public Type OtherType;
        public MetaColumn ThisKey;
        public string OtherKeyMember;
        public MetaColumn OtherKey { get { return MetaTable.get(OtherType).column(OtherKeyMember); } }
    }

    internal sealed class MetaTable
    {
        private static readonly Dictionary<Type, MetaTable> cache = new Dictionary<Type, MetaTable>();

        public Type Type;
        public string Name;
        public MetaColumn PrimaryKey;
        public List<MetaColumn> Columns = new List<MetaColumn>();
        public List<MetaAssociation> Associations = new List<MetaAssociation>();
        private int depth = -1;

        public static MetaTable get(Type type)
        {
            lock (cache) {
                MetaTable m;
                if (!cache.TryGetValue(type, out m)) {
                    m = new MetaTable(type);
                    cache[type] = m;
                }
                return m;
            }
        }

        private MetaTable(Type type)
        {
            Type = type;
            TableAttribute ta = type.GetCustomAttribute<TableAttribute>(true);
            Name = ta != null && ta.Name != null ? ta.Name : type.Name;
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) {
                ColumnAttribute ca = p.GetCustomAttribute<ColumnAttribute>(true);
                if (ca != null) {
                    MetaColumn c = new MetaColumn { Name = ca.Name ?? p.Name, Member = p.Name, IsPrimaryKey = ca.IsPrimaryKey, IsDbGenerated = ca.IsDbGenerated };
                    if (ca.Storage != null) c.Field = field(type, ca.Storage); else c.Property = p;
                    c.Type = c.Field != null ? c.Field.FieldType : p.PropertyType;
                    Columns.Add(c);
                    if (c.IsPrimaryKey) PrimaryKey = c;
                }
            }
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) {
                AssociationAttribute aa = p.GetCustomAttribute<AssociationAttribute>(true);
                if (aa != null) {
                    MetaAssociation a = new MetaAssociation { Field = field(type, aa.Storage), IsForeignKey = aa.IsForeignKey, DeleteOnNull = aa.DeleteOnNull, OtherKeyMember = aa.OtherKey };
                    a.IsSet = a.Field.FieldType.IsGenericType && a.Field.FieldType.GetGenericTypeDefinition() == typeof(EntitySet<>);
                    a.OtherType = a.Field.FieldType.GetGenericArguments()[0];
                    a.ThisKey = column(aa.ThisKey);
                    Associations.Add(a);
                }
            }
        }

        private static FieldInfo field(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType) {
                FieldInfo f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            throw new InvalidOperationException("Storage member '" + name + "' not found in " + type.Name);
        }

        public MetaColumn column(string member)
        {
            return Columns.First(c => c.Member == member);
        }

        // 0 for tables that reference no other table, else one more than the deepest parent:
        // inserts run parents first, deletes children first.
        public int Depth
        {
            get {
                if (depth < 0) {
                    depth = 0;
                    foreach (MetaAssociation a in Associations)
                        if (a.IsForeignKey && a.OtherType != Type)
                            depth = Math.Max(depth, get(a.OtherType).Depth + 1);
                }
                return depth;
            }
        }
    }
}
