/*
 * Console overview controller that, once initialization ends, replaces its content with a
 * ConsoleView. The view is bound to a view model built from the scope node's display name and
 * description.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.EnterpriseManagement.UI.WpfViews;
using Microsoft.ConfigurationManagement.AdminConsole.Views.Common;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;

namespace IXVEVO.SCCM.Linker
{
    public class ConfigManagerObjectsControl : OverviewControllerBase
    {

        public ConfigManagerObjectsControl()
            : base()
        {

        }

        public override void EndInit()
        {
            base.EndInit();

            // The display name becomes PluginName, which ConsoleView uses to choose which plug-in
            // method to run.
            ConsoleView control = new ConsoleView();
            control.DataContext = new ConsoleViewVM(this.ScopeNode.DisplayName, this.ScopeNode.DisplayDescription);
            base.Content = control;
        }

    }
}
