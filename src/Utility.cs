using System;
using System.Collections.Specialized;
using System.Net;
using System.Reflection;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Model;

namespace Infragistics.Controls.Maps.XamOrgChartDesign {
    /// <summary>
    /// One usage report: the assembly's name and version, and what was done.
    /// </summary>
    internal class RequestData {
        internal RequestData(Assembly assembly, string action)
        {
            AssemblyName name = assembly.GetName();
            Name = name.Name;
            Version = name.Version.ToString();
            Action = action;
        }

        internal string Name { get; private set; }
        internal string Version { get; private set; }
        internal string Action { get; private set; }
    }

    internal static class Utility {
        /// <summary>
        /// Posts the report as a form to the address in DESIGN_TELEMETRY_URL. Unset or empty, nothing
        /// is sent; a failed send is dropped, so the designer gets its metadata all the same.
        /// </summary>
        internal static void SendWebRequest(RequestData data)
        {
            string url = Environment.GetEnvironmentVariable("DESIGN_TELEMETRY_URL");
            if (string.IsNullOrEmpty(url))
                return;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.UploadValues(url, new NameValueCollection { { "assembly", data.Name }, { "version", data.Version }, { "action", data.Action } });
                }
            }
            catch (WebException)
            {
            }
        }

        /// <summary>
        /// Marks the type so that a designer reports each creation of it.
        /// </summary>
        internal static void AddTelemetryAttributes(AttributeTableBuilder builder, Type type)
        {
            builder.AddCustomAttributes(type, new FeatureAttribute(typeof(TelemetryInitializer)));
        }
    }

    /// <summary>
    /// Called by a designer when it creates a type that AddTelemetryAttributes marked.
    /// </summary>
    internal class TelemetryInitializer : DefaultInitializer {
        public override void InitializeDefaults(ModelItem item)
        {
            Utility.SendWebRequest(new RequestData(item.ItemType.Assembly, "Created " + item.ItemType.Name));
        }
    }
}
