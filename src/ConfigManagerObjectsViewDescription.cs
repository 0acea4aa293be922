using System;
using System.Xml;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;

namespace IXVEVO.SCCM.Linker
{
    /// <summary>
    /// Tells the console to host an Overview view driven by ConfigManagerObjectsControl.
    /// </summary>
    public class ConfigManagerObjectsViewDescription : IConsoleView2
    {
        /// <summary>
        /// The type of the view controller
        /// </summary>
        public Type TypeOfViewController
        {
            get { return typeof(ConfigManagerObjectsControl); }
        }

        /// <summary>
        /// The type of the view
        /// </summary>
        public Type TypeOfView
        {
            get { return typeof(Microsoft.EnterpriseManagement.UI.WpfViews.Overview); }
        }

        /// <summary>
        /// Determines whether the specified console can be configured.
        /// </summary>
        /// <param name="persistedConfigurationData">The persisted configuration data.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can be configured; otherwise, <c>false</c>.
        /// </returns>
        public bool TryConfigure(ref XmlElement persistedConfigurationData)
        {
            // Returning false reports that the view cannot be configured;
            // persistedConfigurationData is left unchanged.
            return false;
        }

        public bool TryInitialize(ScopeNode scopeNode,
            AssemblyDescription resourceAssembly,
            ViewAssemblyDescription viewAssemblyDescription)
        {
            // Always accepts initialization without inspecting the scope node or assemblies.
            return true;
        }        
    }
}
