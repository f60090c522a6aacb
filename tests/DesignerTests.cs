/*
 * Reads the design metadata the way a designer does, through Designer.ReadTable, which loads
 * XamOrgChartDesign, creates its IProvideAttributeTable class and reads the table. One test checks
 * toolbox visibility and category for three types and the grid attributes of one property. The
 * other calls the private MetadataStore.ConstructToolboxBrowsableAttribute through reflection with
 * chosen flag sets.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Infragistics.Controls.Maps;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using Xunit;

// The usage-report tests set a variable of the whole process, which every read of the table uses.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Designer {
    /// <summary>
    /// Loaded by name once per run, so XamOrgChartDesign must sit where the test assembly's loader
    /// looks for it.
    /// </summary>
    internal static readonly Assembly DesignAssembly = Assembly.Load("XamOrgChartDesign");

    // What a designer does: find the class that provides the table, create it, read the table.
    internal static AttributeTable ReadTable()
    {
        Type provider = DesignAssembly.GetTypes().First(type => typeof(IProvideAttributeTable).IsAssignableFrom(type));
        return ((IProvideAttributeTable)Activator.CreateInstance(provider)).AttributeTable;
    }
}

public class DesignerTests {
    [Fact]
    public void Toolbox_and_property_grid_come_from_the_table()
    {
        // Each call creates a new provider and reads its table.
        AttributeTable table = Designer.ReadTable();

        Assert.True(table.GetCustomAttributes(typeof(XamOrgChart)).OfType<ToolboxBrowsableAttribute>().Single().Browsable);
        Assert.Equal("Org Chart Controls", table.GetCustomAttributes(typeof(XamOrgChart)).OfType<ToolboxCategoryAttribute>().Single().CategoryPath);
        Assert.True(table.GetCustomAttributes(typeof(OrgChartNodeControl)).OfType<ToolboxBrowsableAttribute>().Single().Browsable);
        Assert.Equal("Org Chart Supporting Controls", table.GetCustomAttributes(typeof(OrgChartNodeControl)).OfType<ToolboxCategoryAttribute>().Single().CategoryPath);
        // OrgChartNode is in the table but hidden from the toolbox, so its attribute must be
        // present and false.
        Assert.False(table.GetCustomAttributes(typeof(OrgChartNode)).OfType<ToolboxBrowsableAttribute>().Single().Browsable);

        var itemsSource = table.GetCustomAttributes(typeof(XamOrgChart), "ItemsSource").ToList();
        // This only checks that a description string exists and is not empty, so its wording can
        // change.
        Assert.NotEmpty(itemsSource.OfType<DescriptionAttribute>().Single().Description);
        Assert.Equal("ItemsSource", itemsSource.OfType<DisplayNameAttribute>().Single().DisplayName);
        Assert.Equal("Org Chart", itemsSource.OfType<CategoryAttribute>().Single().Category);
    }

    [Fact]
    public void Toolbox_rules_cover_every_host()
    {
        // The method is private and static, so reflection finds it; a renamed type or method gives
        // null here and the test fails.
        MethodInfo construct = Designer.DesignAssembly.GetType("Infragistics.Controls.Maps.XamOrgChartDesign.MetadataStore")
            .GetMethod("ConstructToolboxBrowsableAttribute", BindingFlags.NonPublic | BindingFlags.Static);
        // The arguments go in this order: the host is Visual Studio, the behavior enum is
        // available, hide, manual, and add outside Visual Studio. Invoke boxes them and needs
        // exactly five.
        Func<bool, bool, bool, bool, bool, ToolboxBrowsableAttribute> build = (isVS, behavior, hide, manual, shouldAdd) =>
            (ToolboxBrowsableAttribute)construct.Invoke(null, new object[] { isVS, behavior, hide, manual, shouldAdd });

        // Visual Studio with the behavior enum: hide and manual, hide alone, no hide.
        Assert.Equal(ToolboxBrowsableBehavior.CanBeAdded, build(true, true, true, true, false).Behavior);
        // Hide without manual disables the item rather than making it addable.
        Assert.Equal(ToolboxBrowsableBehavior.Disabled, build(true, true, true, false, false).Behavior);
        // Without hide, manual has no effect and the item is added by default.
        Assert.Equal(ToolboxBrowsableBehavior.AddedByDefault, build(true, true, false, true, false).Behavior);
        // Visual Studio without it: hide alone decides.
        Assert.Same(ToolboxBrowsableAttribute.No, build(true, false, true, true, true));
        // Assert.Same needs the shared static instance, so an equal new attribute would fail.
        Assert.Same(ToolboxBrowsableAttribute.Yes, build(true, false, false, false, false));
        // Elsewhere: shouldAddIfNotVS alone decides.
        Assert.Same(ToolboxBrowsableAttribute.Yes, build(false, true, true, false, true));
        // Outside Visual Studio, behavior, hide and manual are ignored, so a false last flag gives
        // No even with manual set.
        Assert.Same(ToolboxBrowsableAttribute.No, build(false, false, false, true, false));
    }
}
