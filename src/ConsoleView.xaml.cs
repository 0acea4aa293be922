/*
 * User control that runs a plug-in method the first time it is loaded, chosen by its view model's
 * PluginName. It loads the connector assembly from beside the entry executable, as the static
 * console handlers do. It maps Tasks, Policies, Devices, Reports and Settings to RunTask,
 * RunPolicies, RunDevices, RunReports and RunSettings. The DataContext must already be a
 * ConsoleViewVM when Loaded fires, as ConfigManagerObjectsControl arranges.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace IXVEVO.SCCM.Linker
{
    /// <summary>
    /// Interaction logic for ConsoleView.xaml
    /// </summary>
    public partial class ConsoleView : UserControl
    {
        public ConsoleView()
        {
            InitializeComponent();

            this.Loaded += OnConsoleView_Loaded;
        }

        private void OnConsoleView_Loaded(object sender, RoutedEventArgs args)
        {
            // Unsubscribing first means the automatic run happens only on the first Loaded event.
            // WPF can raise Loaded again when the control is added back to the visual tree.
            this.Loaded -= OnConsoleView_Loaded;

            OnButton_Clicked(sender, args);
        }

        private void OnButton_Clicked(object sender, RoutedEventArgs e)
        {
            // Get datacontext:
            ConsoleViewVM vm = this.DataContext as ConsoleViewVM;

            // Without a ConsoleViewVM there is no plugin name, so nothing is loaded and no dialog
            // is shown.
            if (vm == null)
            {
                return;
            }

            // Look for plugin
            Assembly assembly = Assembly.GetEntryAssembly();
            string assemblyDirectory = Path.GetDirectoryName(assembly.Location);
            string pluginPath = Path.Combine(assemblyDirectory, "HP_PIK\\IXVEVO.SCCM.PluginConnector.dll");

            Assembly assemblyPlugin = Assembly.LoadFrom(pluginPath);
            Type pluginConnector = assemblyPlugin.GetType("IXVEVO.SCCM.PluginConnector.Connector");
            // A missing Connector type shows the error dialog and returns before any plugin name
            // is checked.
            if (pluginConnector == null)
            {
                CommonDialog dlg = new CommonDialog(CommonDialog.CommonDialogType.Error, "Error", "Failed to load IXVEVO Printer Security Plug-in");
                dlg.Owner = Application.Current.MainWindow;
                dlg.ShowDialog();
                return;
            }

            // Call CLR methods in plugin based on the plugin name:
            if (vm.PluginName == "Tasks")
            {
                // The name comparisons are exact and case-sensitive. A value such as "tasks", or
                // any name not listed, matches no branch and nothing runs.
                MethodInfo execute = pluginConnector.GetMethod("RunTask");
                if (execute != null)
                {
                    execute.Invoke(null, null);
                }
            }
            else if (vm.PluginName == "Policies")
            {
                MethodInfo execute = pluginConnector.GetMethod("RunPolicies");
                if (execute != null)
                {
                    execute.Invoke(null, null);
                }
            }
            else if (vm.PluginName == "Devices")
            {
                MethodInfo execute = pluginConnector.GetMethod("RunDevices");
                if (execute != null)
                {
                    execute.Invoke(null, null);
                }
            }
            else if (vm.PluginName == "Reports")
            {
                MethodInfo execute = pluginConnector.GetMethod("RunReports");
                if (execute != null)
                {
                    execute.Invoke(null, null);
                }
            }
            else if (vm.PluginName == "Settings")
            {
                MethodInfo execute = pluginConnector.GetMethod("RunSettings");
                if (execute != null)
                {
                    execute.Invoke(null, null);
                }
            }
        }
    }
}
