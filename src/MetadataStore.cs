/*
 * Builds the design-time attribute table that a designer host reads for the org chart control
 * library. The table marks whether each type can be shown in the toolbox and attaches
 * descriptions, display names and categories to properties. Each read of AttributeTable checks
 * whether the host process is Visual Studio and whether a ToolboxBrowsableBehavior enum can be
 * found. Both facts go into ConstructToolboxBrowsableAttribute for each registered type. For each
 * type, the type-level attributes are added first and its member attributes after, all through one
 * reused Type variable. A member block therefore belongs to whichever type was assigned last.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design;
using System.Windows.Shapes;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Diagnostics;
using System.Windows.Markup;

using System.Reflection;

namespace Infragistics.Controls.Maps.XamOrgChartDesign {
    /// <summary>
    /// Supplies the attribute table through IProvideAttributeTable and holds no instance state:
    /// everything comes from static fields, the current process and resource lookups at the moment
    /// the table is requested.
    /// </summary>
    internal class MetadataStore : IProvideAttributeTable {

        /// <summary>
        /// Raw values that Enum.ToObject turns into members of the ToolboxBrowsableBehavior enum.
        /// That enum type is only found by reflection and cannot be named here, so these must match
        /// its underlying values. Enum.ToObject accepts a value that matches no member and returns
        /// an enum object holding it.
        /// </summary>
        static byte _toolBoxBrowsableBehavior_AddedByDefault = 0;
        static byte _toolBoxBrowsableBehavior_CanBeAdded = 1;
        static byte _toolBoxBrowsableBehavior_Disabled = 2;

        /// <summary>
        /// Searches the public types of the assembly that defines ToolboxBrowsableAttribute for one
        /// with this simple name. FirstOrDefault yields null when there is none, and AttributeTable
        /// reads null as "behavior-based toolbox attributes unsupported". The lookup runs once, in
        /// the static initializer, and is not repeated for each table build.
        /// </summary>
        internal static Type ToolboxBrowsableBehaviorType = typeof(ToolboxBrowsableAttribute).Assembly.GetExportedTypes().FirstOrDefault(type => type.Name == "ToolboxBrowsableBehavior");

        /// <summary>
        /// Chooses the toolbox visibility attribute for one type from the host facts and that
        /// type's flags. In Visual Studio with the enum available, one of three enum values is
        /// used. In Visual Studio without the enum, only the plain Yes/No attributes exist, so
        /// couldBeAddedToToolboxManually is ignored. Outside Visual Studio, both hide flags are
        /// ignored and shouldAddIfNotVS alone decides.
        /// </summary>
        static Attribute ConstructToolboxBrowsableAttribute(bool isVS, bool supportsToolboxBrowsableBehavior, bool hideFromToolbox, bool couldBeAddedToToolboxManually, bool shouldAddIfNotVS)
        {
			Attribute result = null;
			object behavior = null;
            // Both conditions are needed. The enum constructor is used only in Visual Studio, and
            // only when the enum was found, because Enum.ToObject throws ArgumentNullException for
            // a null enum type.
            if (supportsToolboxBrowsableBehavior && isVS)
            {
				// Example: hide=true with manual=true gives CanBeAdded. hide=true with
				// manual=false reaches the next branch and gives Disabled; every hidden type
				// registered below passes that pair. hide=false gives AddedByDefault whatever the
				// manual flag says.
				if (hideFromToolbox && couldBeAddedToToolboxManually)
				{
					behavior = Enum.ToObject(ToolboxBrowsableBehaviorType, _toolBoxBrowsableBehavior_CanBeAdded);
				}
				else if (hideFromToolbox)
				{
					behavior = Enum.ToObject(ToolboxBrowsableBehaviorType, _toolBoxBrowsableBehavior_Disabled);
				}
				else
				{
					behavior = Enum.ToObject(ToolboxBrowsableBehaviorType, _toolBoxBrowsableBehavior_AddedByDefault);
				}
				if (behavior != null)
				{
					// Built through Activator because the constructor that takes the behavior enum
					// can only be bound at runtime, once the enum type is known. The one-element
					// argument array holding the enum object selects that overload. If no matching
					// constructor exists, CreateInstance throws MissingMethodException.
					result = (System.Attribute)System.Activator.CreateInstance(typeof(ToolboxBrowsableAttribute), new object[] { behavior });
                }
            }
            else if (isVS)
            {
                // Without the enum, only visible or hidden can be expressed. A type that is hidden
                // but could be added manually therefore ends up as plain No.
                result = hideFromToolbox ? ToolboxBrowsableAttribute.No : ToolboxBrowsableAttribute.Yes;
            }
			else
			{
                // The hide flag does not count outside Visual Studio. Callers make a type
                // browsable here by passing true, which they derive from a non-empty asset library
                // resource string. An empty string gives false, which keeps the type out.
                result =  shouldAddIfNotVS ? ToolboxBrowsableAttribute.Yes : ToolboxBrowsableAttribute.No;
			}
            return result;
        }
        /// <summary>
        /// Each get runs host detection, the reflection lookup of each type and every resource read
        /// again, then builds a new table. Types fall into two groups. Hidden helper types get a
        /// toolbox attribute plus property descriptions. The visible control gets a toolbox
        /// category as well, and XamOrgChart and XamOrgChartAutomationPeer also get telemetry and
        /// category attributes.
        /// </summary>
        public AttributeTable AttributeTable {
            get {
				// Exact, case-sensitive comparison of the main module's file name. A host whose
				// executable has any other name or casing is treated as not Visual Studio and
				// takes the shouldAddIfNotVS path.
				bool isVSEnvironment = System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName.Equals("devenv.exe");
				// Computed once per build and passed to every ConstructToolboxBrowsableAttribute
				// call, so all types in one table take the same branch.
				bool supportsToolBoxBrowsableBehaviorAttributes = ToolboxBrowsableBehaviorType != null;

                // A fresh builder for each read, so registrations from an earlier read never carry
                // over into this table.
                AttributeTableBuilder builder = new AttributeTableBuilder();
                // The control type is named directly only to reach its assembly; every other type
                // is then resolved by its full name from that assembly. Assembly.GetType returns
                // null for a name it cannot find, which leaves t null for the calls that follow
                // it.
                Type t = typeof(XamOrgChart);
                Assembly a = t.Assembly;
				Attribute attribute = null;

                // Called once per table build, before any attribute is added, with the
                // design-target assembly and a fixed label.
                Utility.SendWebRequest(new RequestData(a, "Read attributes"));

                // Hidden Types Begin -->

                t = a.GetType("Infragistics.Controls.Maps.OrgChartNodesPanel");
				// !string.IsNullOrEmpty("") is false, so hidden types are never browsable outside
				// Visual Studio. With hide=true and manual=false, Visual Studio gets Disabled when
				// the enum exists and No otherwise. Every later hidden type passes these same
				// arguments.
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
                builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                t = a.GetType("Infragistics.Controls.Maps.OrgChartNodeSelectionEventArgs");
				// The attribute variable is reassigned for each type rather than reused, so each
				// type's attribute comes from its own call with its own flags.
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
                builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                // These member entries still target OrgChartNodeSelectionEventArgs because t has
                // not been reassigned yet. Moving them below the next GetType would attach them to
                // the wrong type. The description key follows the pattern
                // TypeName_MemberName_Property, while the display name repeats the member name
                // literally.
                builder.AddCustomAttributes(t, "OriginalSelectedNodes", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeSelectionEventArgs_OriginalSelectedNodes_Property")), new DisplayNameAttribute("OriginalSelectedNodes")
                });
                // The resource key prefix must name the declaring type assigned to t, or this
                // member would show another type's description text.
                builder.AddCustomAttributes(t, "CurrentSelectedNodes", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeSelectionEventArgs_CurrentSelectedNodes_Property")), new DisplayNameAttribute("CurrentSelectedNodes")
                });

                // Registered only at type level; no member descriptions follow for this
                // collection.
                t = a.GetType("Infragistics.Controls.Maps.OrgChartNodeLayoutCollection");
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
				builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                // Three argument types each describe a member named MouseEventArgs, but each uses
                // its own resource key, so the three descriptions can differ.
                t = a.GetType("Infragistics.Controls.Maps.OrgChartNodeMouseEventArgs");
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
				builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                // Added after the type-level call, so it applies to OrgChartNodeMouseEventArgs.
                builder.AddCustomAttributes(t, "MouseEventArgs", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeMouseEventArgs_MouseEventArgs_Property")), new DisplayNameAttribute("MouseEventArgs")
                });

                // Hidden argument type with a single described member, Node.
                t = a.GetType("Infragistics.Controls.Maps.OrgChartNodeEventArgs");
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
				builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                builder.AddCustomAttributes(t, "Node", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeEventArgs_Node_Property")), new DisplayNameAttribute("Node")
                });

                // Same hidden arguments as the other event argument types; only its MouseEventArgs
                // member is described.
                t = a.GetType("Infragistics.Controls.Maps.OrgChartNodeClickEventArgs");
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
				builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                builder.AddCustomAttributes(t, "MouseEventArgs", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeClickEventArgs_MouseEventArgs_Property")), new DisplayNameAttribute("MouseEventArgs")
                });

                // Several member names here, such as ItemTemplate, NodeStyle, the tooltip settings
                // and the node buffers, are also registered on XamOrgChart. Each type uses its own
                // resource key, so the two can carry different wording.
                t = a.GetType("Infragistics.Controls.Maps.OrgChartNodeLayout");
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
				builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                // First of this type's member entries; all of them follow in one block, before t
                // moves on to the mouse-wheel arguments.
                builder.AddCustomAttributes(t, "NodeLayouts", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_NodeLayouts_Property")), new DisplayNameAttribute("NodeLayouts")
                });
                builder.AddCustomAttributes(t, "Key", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_Key_Property")), new DisplayNameAttribute("Key")
                });
                builder.AddCustomAttributes(t, "TargetTypeName", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_TargetTypeName_Property")), new DisplayNameAttribute("TargetTypeName")
                });
                builder.AddCustomAttributes(t, "DisplayMemberPath", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_DisplayMemberPath_Property")), new DisplayNameAttribute("DisplayMemberPath")
                });
                builder.AddCustomAttributes(t, "ItemTemplate", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_ItemTemplate_Property")), new DisplayNameAttribute("ItemTemplate")
                });
                builder.AddCustomAttributes(t, "ExpansionIndicatorVisibility", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_ExpansionIndicatorVisibility_Property")), new DisplayNameAttribute("ExpansionIndicatorVisibility")
                });
                builder.AddCustomAttributes(t, "ExpansionIndicatorStyle", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_ExpansionIndicatorStyle_Property")), new DisplayNameAttribute("ExpansionIndicatorStyle")
                });
                builder.AddCustomAttributes(t, "NodeStyle", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_NodeStyle_Property")), new DisplayNameAttribute("NodeStyle")
                });
                builder.AddCustomAttributes(t, "AllowToolTips", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_AllowToolTips_Property")), new DisplayNameAttribute("AllowToolTips")
                });
                builder.AddCustomAttributes(t, "ToolTipPath", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_ToolTipPath_Property")), new DisplayNameAttribute("ToolTipPath")
                });
                builder.AddCustomAttributes(t, "ToolTipContentTemplate", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_ToolTipContentTemplate_Property")), new DisplayNameAttribute("ToolTipContentTemplate")
                });
                builder.AddCustomAttributes(t, "HorizontalNodeBuffer", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_HorizontalNodeBuffer_Property")), new DisplayNameAttribute("HorizontalNodeBuffer")
                });
                builder.AddCustomAttributes(t, "VerticalNodeBuffer", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_VerticalNodeBuffer_Property")), new DisplayNameAttribute("VerticalNodeBuffer")
                });
                // Last member of OrgChartNodeLayout; anything added for this type has to stay
                // above the next GetType.
                builder.AddCustomAttributes(t, "ExcludeProperties", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeLayout_ExcludeProperties_Property")), new DisplayNameAttribute("ExcludeProperties")
                });

                // Hidden mouse-wheel argument type, registered like the other mouse argument
                // types.
                t = a.GetType("Infragistics.Controls.Maps.OrgChartNodeMouseWheelEventArgs");
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
				builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                builder.AddCustomAttributes(t, "MouseEventArgs", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeMouseWheelEventArgs_MouseEventArgs_Property")), new DisplayNameAttribute("MouseEventArgs")
                });

                // Hidden node type; the member entries below describe its place in the tree,
                // expansion and selection state, styling and links back to the chart and its data.
                t = a.GetType("Infragistics.Controls.Maps.OrgChartNode");
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
				builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                // Member descriptions need no toolbox flags; they carry only a description and a
                // display name, with no category attribute, as on every hidden type.
                builder.AddCustomAttributes(t, "ParentNode", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_ParentNode_Property")), new DisplayNameAttribute("ParentNode")
                });
                builder.AddCustomAttributes(t, "Level", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_Level_Property")), new DisplayNameAttribute("Level")
                });
                builder.AddCustomAttributes(t, "IsExpanded", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_IsExpanded_Property")), new DisplayNameAttribute("IsExpanded")
                });
                builder.AddCustomAttributes(t, "Control", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_Control_Property")), new DisplayNameAttribute("Control")
                });
                builder.AddCustomAttributes(t, "Data", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_Data_Property")), new DisplayNameAttribute("Data")
                });
                builder.AddCustomAttributes(t, "NodeLayout", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_NodeLayout_Property")), new DisplayNameAttribute("NodeLayout")
                });
                builder.AddCustomAttributes(t, "OrgChart", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_OrgChart_Property")), new DisplayNameAttribute("OrgChart")
                });
                builder.AddCustomAttributes(t, "ChildNodes", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_ChildNodes_Property")), new DisplayNameAttribute("ChildNodes")
                });
                builder.AddCustomAttributes(t, "Style", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_Style_Property")), new DisplayNameAttribute("Style")
                });
                builder.AddCustomAttributes(t, "ExpansionIndicatorVisibility", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_ExpansionIndicatorVisibility_Property")), new DisplayNameAttribute("ExpansionIndicatorVisibility")
                });
                builder.AddCustomAttributes(t, "ExpansionIndicatorStyle", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_ExpansionIndicatorStyle_Property")), new DisplayNameAttribute("ExpansionIndicatorStyle")
                });
                // Final entry for OrgChartNode before t switches to NodeLayoutAssignedEventArgs.
                builder.AddCustomAttributes(t, "IsSelected", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNode_IsSelected_Property")), new DisplayNameAttribute("IsSelected")
                });

                // Hidden argument type with two described members, NodeLayout and DataType.
                t = a.GetType("Infragistics.Controls.Maps.NodeLayoutAssignedEventArgs");
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
				builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                builder.AddCustomAttributes(t, "NodeLayout", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("NodeLayoutAssignedEventArgs_NodeLayout_Property")), new DisplayNameAttribute("NodeLayout")
                });
                builder.AddCustomAttributes(t, "DataType", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("NodeLayoutAssignedEventArgs_DataType_Property")), new DisplayNameAttribute("DataType")
                });

                // Last hidden type; its only described member is OrgChart.
                t = a.GetType("Infragistics.Controls.Maps.SelectedOrgChartNodesCollection");
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
				builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                builder.AddCustomAttributes(t, "OrgChart", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("SelectedOrgChartNodesCollection_OrgChart_Property")), new DisplayNameAttribute("OrgChart")
                });

                // <-- Hidden Types End

                // Visible Types Begin -->

                // Asset Library: "XamOrgChart"
                t = a.GetType("Infragistics.Controls.Maps.XamOrgChart");
				// The only call that passes hide=false. In Visual Studio this gives AddedByDefault
				// with the enum or Yes without it. Outside Visual Studio the control is browsable
				// only if the XamOrgChartAssetLibrary resource is non-empty. The same string names
				// the toolbox category below, so an empty value both hides the control there and
				// passes an empty category name.
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, false, false, !string.IsNullOrEmpty(SR.GetString("XamOrgChartAssetLibrary")));
                builder.AddCustomAttributes(t, new Attribute[] 
                { 
                    attribute,
                    
                    new ToolboxCategoryAttribute(SR.GetString("XamOrgChartAssetLibrary"))
                });
                // Called only for XamOrgChart and XamOrgChartAutomationPeer in this table. It
                // receives the builder and the current t after the type-level attributes and
                // before the member entries.
                Utility.AddTelemetryAttributes(builder, t);

                // Members of the visible control take a third attribute,
                // CategoryAttributeAnalytics. Every XamOrgChart member builds it from the same
                // XamOrgChart_Properties text, the assembly and the type name, so they all share
                // one category text.
                builder.AddCustomAttributes(t, "ItemsSource", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_ItemsSource_Property")), new DisplayNameAttribute("ItemsSource"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "Line", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_Line_Property")), new DisplayNameAttribute("Line"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "LineThickness", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_LineThickness_Property")), new DisplayNameAttribute("LineThickness"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "LineEffect", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_LineEffect_Property")), new DisplayNameAttribute("LineEffect"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "LineCapSize", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_LineCapSize_Property")), new DisplayNameAttribute("LineCapSize"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "LineStartCap", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_LineStartCap_Property")), new DisplayNameAttribute("LineStartCap"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "LineEndCap", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_LineEndCap_Property")), new DisplayNameAttribute("LineEndCap"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                // GlobalNodeLayouts and NodeLayouts are described separately, each with its own
                // resource key.
                builder.AddCustomAttributes(t, "GlobalNodeLayouts", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_GlobalNodeLayouts_Property")), new DisplayNameAttribute("GlobalNodeLayouts"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "NodeLayouts", new Attribute[]
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_NodeLayouts_Property")), new DisplayNameAttribute("NodeLayouts"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                // MaxDepth and ActualDepth are registered as separate members, with separate
                // descriptions and the same category arguments.
                builder.AddCustomAttributes(t, "MaxDepth", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_MaxDepth_Property")), new DisplayNameAttribute("MaxDepth"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "ActualDepth", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_ActualDepth_Property")), new DisplayNameAttribute("ActualDepth"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "SelectedNodes", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_SelectedNodes_Property")), new DisplayNameAttribute("SelectedNodes"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "RootNode", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_RootNode_Property")), new DisplayNameAttribute("RootNode"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "DisplayMemberPath", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_DisplayMemberPath_Property")), new DisplayNameAttribute("DisplayMemberPath"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "ItemTemplate", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_ItemTemplate_Property")), new DisplayNameAttribute("ItemTemplate"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "NodeStyle", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_NodeStyle_Property")), new DisplayNameAttribute("NodeStyle"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "ExpansionIndicatorStyle", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_ExpansionIndicatorStyle_Property")), new DisplayNameAttribute("ExpansionIndicatorStyle"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "ExpansionIndicatorVisibility", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_ExpansionIndicatorVisibility_Property")), new DisplayNameAttribute("ExpansionIndicatorVisibility"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "AllowToolTips", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_AllowToolTips_Property")), new DisplayNameAttribute("AllowToolTips"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "ToolTipPath", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_ToolTipPath_Property")), new DisplayNameAttribute("ToolTipPath"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "ToolTipContentTemplate", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_ToolTipContentTemplate_Property")), new DisplayNameAttribute("ToolTipContentTemplate"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "HorizontalNodeBuffer", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_HorizontalNodeBuffer_Property")), new DisplayNameAttribute("HorizontalNodeBuffer"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "VerticalNodeBuffer", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_VerticalNodeBuffer_Property")), new DisplayNameAttribute("VerticalNodeBuffer"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "NodeArrangementStrategy", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_NodeArrangementStrategy_Property")), new DisplayNameAttribute("NodeArrangementStrategy"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "NodeFlowDirection", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_NodeFlowDirection_Property")), new DisplayNameAttribute("NodeFlowDirection"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "SelectionType", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_SelectionType_Property")), new DisplayNameAttribute("SelectionType"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "ToolTipStyle", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_ToolTipStyle_Property")), new DisplayNameAttribute("ToolTipStyle"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                builder.AddCustomAttributes(t, "InitialTreeDepth", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_InitialTreeDepth_Property")), new DisplayNameAttribute("InitialTreeDepth"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });
                // Last XamOrgChart member. A new member needs the same three-attribute shape to
                // share the category text used by the others.
                builder.AddCustomAttributes(t, "LevelsToExpand", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChart_LevelsToExpand_Property")), new DisplayNameAttribute("LevelsToExpand"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChart_Properties"), a, "XamOrgChart")
                });

                // Asset Library: "XamOrgChartSupportingControls"
                t = a.GetType("Infragistics.Controls.Maps.OrgChartNodeControl");
				// Passes hide=true like the hidden types, so Visual Studio gives Disabled or No.
				// Unlike them, its shouldAddIfNotVS comes from the
				// XamOrgChartSupportingControlsAssetLibrary resource. Example: a non-empty
				// resource in a host other than devenv.exe gives Yes; devenv.exe without the enum
				// gives No.
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(SR.GetString("XamOrgChartSupportingControlsAssetLibrary")));
                builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute,
                    
                    new ToolboxCategoryAttribute(SR.GetString("XamOrgChartSupportingControlsAssetLibrary"))
                });

                // The node control's only described member. Like the hidden types, it has a
                // description and display name but no category attribute.
                builder.AddCustomAttributes(t, "Node", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeControl_Node_Property")), new DisplayNameAttribute("Node")
                });

                // Placed among the visible types but registered with the hidden-type arguments, so
                // it is never browsable outside Visual Studio. Still, it gets telemetry attributes
                // and categorized members, as XamOrgChart does.
                t = a.GetType("Infragistics.Controls.Maps.XamOrgChartAutomationPeer");
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
				builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });
                Utility.AddTelemetryAttributes(builder, t);

                // The peer's category text comes from its own XamOrgChartAutomationPeer_Properties
                // key and type name, separate from the control's category text.
                builder.AddCustomAttributes(t, "XamOrgChart", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChartAutomationPeer_XamOrgChart_Property")), new DisplayNameAttribute("XamOrgChart"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChartAutomationPeer_Properties"), a, "XamOrgChartAutomationPeer")
                });
                builder.AddCustomAttributes(t, "CanSelectMultiple", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChartAutomationPeer_CanSelectMultiple_Property")), new DisplayNameAttribute("CanSelectMultiple"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChartAutomationPeer_Properties"), a, "XamOrgChartAutomationPeer")
                });
                builder.AddCustomAttributes(t, "IsSelectionRequired", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("XamOrgChartAutomationPeer_IsSelectionRequired_Property")), new DisplayNameAttribute("IsSelectionRequired"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOrgChartAutomationPeer_Properties"), a, "XamOrgChartAutomationPeer")
                });
                // Node automation peer: hidden arguments, no telemetry call, and members with only
                // a description and a display name.
                t = a.GetType("Infragistics.Controls.Maps.OrgChartNodeAutomationPeer");
				attribute = ConstructToolboxBrowsableAttribute(isVSEnvironment, supportsToolBoxBrowsableBehaviorAttributes, true, false, !string.IsNullOrEmpty(""));
				builder.AddCustomAttributes(t, new Attribute[] 
                {
					attribute
                });

                builder.AddCustomAttributes(t, "IsSelected", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeAutomationPeer_IsSelected_Property")), new DisplayNameAttribute("IsSelected")
                });
                builder.AddCustomAttributes(t, "SelectionContainer", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeAutomationPeer_SelectionContainer_Property")), new DisplayNameAttribute("SelectionContainer")
                });
                builder.AddCustomAttributes(t, "ExpandCollapseState", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeAutomationPeer_ExpandCollapseState_Property")), new DisplayNameAttribute("ExpandCollapseState")
                });
                // Last registration; CreateTable then turns everything the builder collected into
                // the table this getter returns.
                builder.AddCustomAttributes(t, "IsExpanded", new Attribute[] 
                { 
                    new DescriptionAttribute(SR.GetString("OrgChartNodeAutomationPeer_IsExpanded_Property")), new DisplayNameAttribute("IsExpanded")
                });
                // <-- Visible Types End
                return builder.CreateTable();
            }
        }
    }
}
