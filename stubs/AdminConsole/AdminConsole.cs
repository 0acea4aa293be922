// Stand-in for the Configuration Manager console (the host), which cannot be had here:
// only the types and members that IXVEVO.SCCM.Linker uses, doing nothing of the console's own work.
using System;
using System.Windows.Controls;
using System.Xml;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;

namespace Microsoft.ConfigurationManagement.AdminConsole
{
    public class ScopeNode
    {
        public string DisplayName { get; set; }
        public string DisplayDescription { get; set; }
    }

    public interface IConsoleView2
    {
        Type TypeOfViewController { get; }
        Type TypeOfView { get; }
        bool TryConfigure(ref XmlElement persistedConfigurationData);
        bool TryInitialize(ScopeNode scopeNode, AssemblyDescription resourceAssembly, ViewAssemblyDescription viewAssemblyDescription);
    }

    public delegate void PropertyDataUpdated();

    public class Status
    {
    }
}

namespace Microsoft.ConfigurationManagement.AdminConsole.Schema
{
    public class ActionDescription
    {
    }

    public class AssemblyDescription
    {
    }

    public class ViewAssemblyDescription
    {
    }
}

namespace Microsoft.ConfigurationManagement.ManagementProvider
{
    public interface IResultObject
    {
    }
}

namespace Microsoft.ConfigurationManagement.AdminConsole.Views.Common
{
    public class OverviewControllerBase : ContentControl
    {
        public ScopeNode ScopeNode { get; set; }
    }

    public class OverviewBase : UserControl
    {
    }
}

namespace Microsoft.EnterpriseManagement.UI.WpfViews
{
    public class Overview : UserControl
    {
    }
}
