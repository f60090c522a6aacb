// The start: does a designer's part. It loads the design assembly, finds the class that implements
// IProvideAttributeTable, creates it and reads AttributeTable; then it prints the toolbox, each
// property named as Type.Property, and creates each type named alone as a designer would.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Model;

static class Program {
    static void Main(string[] args)
    {
        Assembly design = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XamOrgChartDesign.dll"));
        // First throws when no type implements the interface; when several do, GetTypes order
        // decides which one is used.
        Type provider = design.GetTypes().First(type => typeof(IProvideAttributeTable).IsAssignableFrom(type));
        // Creating the provider and reading its table sends a "Read attributes" report when
        // DESIGN_TELEMETRY_URL is set.
        AttributeTable table = ((IProvideAttributeTable)Activator.CreateInstance(provider)).AttributeTable;

        Console.WriteLine("Toolbox:");
        foreach (Type type in table.AttributedTypes)
        {
            var attributes = table.GetCustomAttributes(type).ToList();
            // Single throws unless the type itself, not one of its members, carries exactly one
            // ToolboxBrowsableAttribute. AttributedTypes also lists types that have only member
            // attributes.
            var browsable = attributes.OfType<ToolboxBrowsableAttribute>().Single();
            var category = attributes.OfType<ToolboxCategoryAttribute>().FirstOrDefault();
            // Behavior is null for the shared Yes and No instances, so the behavior text appears
            // only for attributes built from the enum.
            Console.WriteLine("  {0}: Browsable {1}{2}{3}", type.Name, browsable.Browsable,
                browsable.Behavior == null ? "" : ", Behavior " + browsable.Behavior,
                category == null ? "" : ", category \"" + category.CategoryPath + "\"");
        }

        foreach (string arg in args)
        {
            // "XamOrgChart.ItemsSource" splits into "XamOrgChart" and "ItemsSource". A third part
            // is ignored, and the type is matched on its short name only.
            string[] parts = arg.Split('.');
            Type type = table.AttributedTypes.FirstOrDefault(t => t.Name == parts[0]);
            if (type == null)
            {
                Console.WriteLine("{0}: the table has nothing for it", arg);
            }
            else if (parts.Length == 1)
            {
                // Each FeatureAttribute names an initializer that is created fresh and run on a
                // new ModelItem, as a designer does on creation. A type with no FeatureAttribute
                // still prints "created".
                foreach (FeatureAttribute feature in table.GetCustomAttributes(type).OfType<FeatureAttribute>())
                    ((DefaultInitializer)Activator.CreateInstance(feature.FeatureProviderType)).InitializeDefaults(new ModelItem(type));
                Console.WriteLine("{0}: created", arg);
            }
            else
            {
                var attributes = table.GetCustomAttributes(type, parts[1]).ToList();
                if (attributes.Count == 0)
                {
                    Console.WriteLine("{0}: the table has nothing for it", arg);
                    continue;
                }
                var category = attributes.OfType<CategoryAttribute>().FirstOrDefault();
                // DisplayName and Description must each appear exactly once or Single throws. The
                // category is optional, and reading Category on a CategoryAttributeAnalytics sends
                // a usage report.
                Console.WriteLine("{0}: display name \"{1}\", category \"{2}\", description \"{3}\"", arg,
                    attributes.OfType<DisplayNameAttribute>().Single().DisplayName,
                    category == null ? "" : category.Category,
                    attributes.OfType<DescriptionAttribute>().Single().Description);
            }
        }
    }
}
