using System.Resources;

namespace Infragistics.Controls.Maps.XamOrgChartDesign {
    /// <summary>
    /// The design assembly's strings: descriptions, categories and toolbox categories from Strings.resx.
    /// </summary>
    internal static class SR {
        static readonly ResourceManager _resources = new ResourceManager("Infragistics.Controls.Maps.XamOrgChartDesign.Strings", typeof(SR).Assembly);

        internal static string GetString(string name)
        {
            return _resources.GetString(name);
        }
    }
}
