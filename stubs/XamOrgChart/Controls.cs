// Stand-in for the org-chart control library (outside code; WPF doesn't run here): the types that
// the design metadata names, as plain empty classes.
namespace Infragistics.Controls.Maps {
    public class XamOrgChart { }
    public class XamOrgChartAutomationPeer { }
    public class OrgChartNode { }
    public class OrgChartNodeAutomationPeer { }
    public class OrgChartNodeControl { }
    public class OrgChartNodeLayout { }
    public class OrgChartNodeLayoutCollection { }
    public class OrgChartNodesPanel { }
    public class OrgChartNodeEventArgs { }
    public class OrgChartNodeClickEventArgs { }
    public class OrgChartNodeMouseEventArgs { }
    public class OrgChartNodeMouseWheelEventArgs { }
    public class OrgChartNodeSelectionEventArgs { }
    public class NodeLayoutAssignedEventArgs { }
    public class SelectedOrgChartNodesCollection { }
}
