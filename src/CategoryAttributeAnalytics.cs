using System.ComponentModel;
using System.Reflection;

namespace Infragistics.Controls.Maps.XamOrgChartDesign {
    /// <summary>
    /// A property-grid category that reports its use the first time a designer reads its Category.
    /// </summary>
    internal class CategoryAttributeAnalytics : CategoryAttribute {
        readonly Assembly _assembly;
        readonly string _typeName;

        internal CategoryAttributeAnalytics(string category, Assembly assembly, string typeName) : base(category)
        {
            _assembly = assembly;
            _typeName = typeName;
        }

        // CategoryAttribute calls this once, on the first read of Category.
        protected override string GetLocalizedString(string value)
        {
            Utility.SendWebRequest(new RequestData(_assembly, "Read category " + value + " of " + _typeName));
            return base.GetLocalizedString(value);
        }
    }
}
