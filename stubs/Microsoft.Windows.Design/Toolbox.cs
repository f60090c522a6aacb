// Stand-in for the designer's toolbox attributes (a host program's API, not rebuilt here).
using System;

namespace Microsoft.Windows.Design {
    public enum ToolboxBrowsableBehavior {
        AddedByDefault = 0,
        CanBeAdded = 1,
        Disabled = 2
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolboxBrowsableAttribute : Attribute {
        public static readonly ToolboxBrowsableAttribute Yes = new ToolboxBrowsableAttribute(true);
        public static readonly ToolboxBrowsableAttribute No = new ToolboxBrowsableAttribute(false);

        /// <summary>
        /// Private here, so only Yes and No carry a plain bool; the designer's own attribute has
        /// this constructor public.
        /// </summary>
        ToolboxBrowsableAttribute(bool browsable)
        {
            Browsable = browsable;
        }

        public ToolboxBrowsableAttribute(ToolboxBrowsableBehavior behavior)
        {
            Behavior = behavior;
            Browsable = behavior == ToolboxBrowsableBehavior.AddedByDefault;
        }

        public bool Browsable { get; private set; }

        public ToolboxBrowsableBehavior? Behavior { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolboxCategoryAttribute : Attribute {
        public ToolboxCategoryAttribute(string categoryPath)
        {
            CategoryPath = categoryPath;
        }

        public string CategoryPath { get; private set; }
    }
}
