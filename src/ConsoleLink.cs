/*
 * Static action handlers, each of which loads the same plug-in connector assembly from a fixed
 * subfolder beside the entry executable. Each then uses reflection to call one static,
 * parameterless method on the assembly's Connector type. The five handlers differ only in the
 * method they look up: RunTask, RunPolicies, RunDevices, RunReports or RunSettings. None of the
 * console arguments they receive is read. If the Connector type is not found, they show an error
 * dialog owned by the application's main window instead. If the type is found but lacks the named
 * method, they do nothing.
 */
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using Microsoft.ConfigurationManagement.ManagementProvider;
using System;
using System.IO;
using System.Reflection;
using System.Windows;

namespace IXVEVO.SCCM.Linker
{
    public static class ConsoleLink
    {
        /// <summary>
        /// The plug-in folder is resolved from the entry assembly's location, not from this
        /// library's, so the path is relative to the hosting executable. For example, an executable
        /// in C:\App\bin gives C:\App\bin followed by the relative plug-in path.
        /// </summary>
        public static void TasksExecute(object sender,
           ScopeNode scopeNode,
           ActionDescription action,
           IResultObject resultObject,
           PropertyDataUpdated dataUpdatedDelegate,
           Status status)
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            string assemblyDirectory = Path.GetDirectoryName(assembly.Location);
            string pluginPath = Path.Combine(assemblyDirectory, "HP_PIK\\IXVEVO.SCCM.PluginConnector.dll");

            // LoadFrom loads by file path in the load-from context, which also searches this same
            // folder for the plug-in's own dependencies.
            Assembly assemblyPlugin = Assembly.LoadFrom(pluginPath);
            // The full type name, namespace included, must match exactly. A missing type returns
            // null instead of throwing, which leads to the error dialog below.
            Type pluginConnector = assemblyPlugin.GetType("IXVEVO.SCCM.PluginConnector.Connector");
            if (pluginConnector != null)
            {
                // GetMethod with only a name finds public methods only, and it throws
                // AmbiguousMatchException if RunTask is overloaded.
                MethodInfo execute = pluginConnector.GetMethod("RunTask");
                if (execute != null)
                {
                    // Invoking with a null target and no arguments requires RunTask to be static
                    // and parameterless. Any exception RunTask throws arrives wrapped in
                    // TargetInvocationException.
                    execute.Invoke(null, null);
                   
                }
            }
            else
            {
                // Making the main window the owner keeps the dialog above the console window, and
                // ShowDialog blocks until the user closes it.
                CommonDialog dlg = new CommonDialog(CommonDialog.CommonDialogType.Error, "Error", "Failed to load IXVEVO Printer Security Plug-in");
                dlg.Owner = Application.Current.MainWindow;
                dlg.ShowDialog();
                
            }
        }

        /// <summary>
        /// Same flow as TasksExecute, but calls RunPolicies.
        /// </summary>
        public static void PolicesExecute(object sender,
            ScopeNode scopeNode,
            ActionDescription action,
            IResultObject resultObject,
            PropertyDataUpdated dataUpdatedDelegate,
            Status status)
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            string assemblyDirectory = Path.GetDirectoryName(assembly.Location);
            string pluginPath = Path.Combine(assemblyDirectory, "HP_PIK\\IXVEVO.SCCM.PluginConnector.dll");

            Assembly assemblyPlugin = Assembly.LoadFrom(pluginPath);
            Type pluginConnector = assemblyPlugin.GetType("IXVEVO.SCCM.PluginConnector.Connector");
            if (pluginConnector != null)
            {
                MethodInfo execute = pluginConnector.GetMethod("RunPolicies");
                if (execute != null)
                {
                    execute.Invoke(null, null);

                }
            }
            else
            {

                CommonDialog dlg = new CommonDialog(CommonDialog.CommonDialogType.Error, "Error", "Failed to load IXVEVO Printer Security Plug-in");
                dlg.Owner = Application.Current.MainWindow;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Same flow as TasksExecute, but calls RunDevices.
        /// </summary>
        public static void DevicesExecute(object sender,
            ScopeNode scopeNode,
            ActionDescription action,
            IResultObject resultObject,
            PropertyDataUpdated dataUpdatedDelegate,
            Status status)
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            string assemblyDirectory = Path.GetDirectoryName(assembly.Location);
            string pluginPath = Path.Combine(assemblyDirectory, "HP_PIK\\IXVEVO.SCCM.PluginConnector.dll");

            Assembly assemblyPlugin = Assembly.LoadFrom(pluginPath);
            Type pluginConnector = assemblyPlugin.GetType("IXVEVO.SCCM.PluginConnector.Connector");
            if (pluginConnector != null)
            {
                MethodInfo execute = pluginConnector.GetMethod("RunDevices");
                if (execute != null)
                {
                    execute.Invoke(null, null);

                }
            }
            else
            {

                CommonDialog dlg = new CommonDialog(CommonDialog.CommonDialogType.Error, "Error", "Failed to load IXVEVO Printer Security Plug-in");
                dlg.Owner = Application.Current.MainWindow;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Same flow as TasksExecute, but calls RunReports.
        /// </summary>
        public static void ReportsExecute(object sender,
            ScopeNode scopeNode,
            ActionDescription action,
            IResultObject resultObject,
            PropertyDataUpdated dataUpdatedDelegate,
            Status status)
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            string assemblyDirectory = Path.GetDirectoryName(assembly.Location);
            string pluginPath = Path.Combine(assemblyDirectory, "HP_PIK\\IXVEVO.SCCM.PluginConnector.dll");

            Assembly assemblyPlugin = Assembly.LoadFrom(pluginPath);
            Type pluginConnector = assemblyPlugin.GetType("IXVEVO.SCCM.PluginConnector.Connector");
            if (pluginConnector != null)
            {
                MethodInfo execute = pluginConnector.GetMethod("RunReports");
                if (execute != null)
                {
                    execute.Invoke(null, null);

                }
            }
            else
            {

                CommonDialog dlg = new CommonDialog(CommonDialog.CommonDialogType.Error, "Error", "Failed to load IXVEVO Printer Security Plug-in");
                dlg.Owner = Application.Current.MainWindow;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Same flow as TasksExecute, but calls RunSettings (plural, unlike this handler's name).
        /// </summary>
        public static void SettingExecute(object sender,
            ScopeNode scopeNode,
            ActionDescription action,
            IResultObject resultObject,
            PropertyDataUpdated dataUpdatedDelegate,
            Status status)
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            string assemblyDirectory = Path.GetDirectoryName(assembly.Location);
            string pluginPath = Path.Combine(assemblyDirectory, "HP_PIK\\IXVEVO.SCCM.PluginConnector.dll");

            Assembly assemblyPlugin = Assembly.LoadFrom(pluginPath);
            Type pluginConnector = assemblyPlugin.GetType("IXVEVO.SCCM.PluginConnector.Connector");
            if (pluginConnector != null)
            {
                MethodInfo execute = pluginConnector.GetMethod("RunSettings");
                if (execute != null)
                {
                    execute.Invoke(null, null);

                }
            }
            else
            {

                CommonDialog dlg = new CommonDialog(CommonDialog.CommonDialogType.Error, "Error", "Failed to load IXVEVO Printer Security Plug-in");
                dlg.Owner = Application.Current.MainWindow;
                dlg.ShowDialog();
            }
        }
    }
}
