// Stand-in for the designer's feature API (a host program's, not rebuilt here): a designer creates
// the provider that a FeatureAttribute names and calls it when an item of that type is created.
using System;

namespace Microsoft.Windows.Design.Features {
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class FeatureAttribute : Attribute {
        public FeatureAttribute(Type featureProviderType)
        {
            FeatureProviderType = featureProviderType;
        }

        public Type FeatureProviderType { get; private set; }
    }
}

namespace Microsoft.Windows.Design.Model {
    public class ModelItem {
        public ModelItem(Type itemType)
        {
            ItemType = itemType;
        }

        public Type ItemType { get; private set; }
    }

    public abstract class DefaultInitializer {
        public virtual void InitializeDefaults(ModelItem item)
        {
        }
    }
}
