// Stand-in for the designer's metadata API (a host program's, not rebuilt here): the members
// that the design assembly and the example call, and no more.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Windows.Design.Metadata {
    public interface IProvideAttributeTable {
        AttributeTable AttributeTable { get; }
    }

    /// <summary>
    /// Unlike the designer's AttributeTableBuilder, this stub has no ValidateTable, AddTable or
    /// AddCallback. CreateTable wraps the builder's own dictionary, so attributes added afterwards
    /// also show in the table.
    /// </summary>
    public class AttributeTableBuilder {
        // A null member name holds the attributes of the type itself.
        readonly Dictionary<Tuple<Type, string>, List<Attribute>> _attributes = new Dictionary<Tuple<Type, string>, List<Attribute>>();

        public void AddCustomAttributes(Type type, params Attribute[] attributes)
        {
            AddCustomAttributes(type, (string)null, attributes);
        }

        public void AddCustomAttributes(Type type, string memberName, params Attribute[] attributes)
        {
            List<Attribute> list;
            var key = Tuple.Create(type, memberName);
            if (!_attributes.TryGetValue(key, out list))
                _attributes[key] = list = new List<Attribute>();
            list.AddRange(attributes);
        }

        public AttributeTable CreateTable()
        {
            return new AttributeTable(_attributes);
        }
    }

    public sealed class AttributeTable {
        readonly Dictionary<Tuple<Type, string>, List<Attribute>> _attributes;

        internal AttributeTable(Dictionary<Tuple<Type, string>, List<Attribute>> attributes)
        {
            _attributes = attributes;
        }

        public IEnumerable<Type> AttributedTypes {
            get { return _attributes.Keys.Select(key => key.Item1).Distinct(); }
        }

        public IEnumerable<Attribute> GetCustomAttributes(Type type)
        {
            return GetCustomAttributes(type, null);
        }

        public IEnumerable<Attribute> GetCustomAttributes(Type type, string memberName)
        {
            List<Attribute> list;
            return _attributes.TryGetValue(Tuple.Create(type, memberName), out list) ? list : Enumerable.Empty<Attribute>();
        }
    }
}
