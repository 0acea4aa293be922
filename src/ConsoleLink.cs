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
        public static void TasksExecute(object sender,
           ScopeNode scopeNode,
           ActionDescription action,
           IResultObject resultObject,
           PropertyDataUpdated dataUpdatedDelegate,
           Status status)
        {
            Assembly assemply = Assembly.GetEntryAssembly();
            string assemplyDirectory = Path.GetDirectoryName(assemply.Location);
            string pluginDirectory = Path.Combine(assemplyDirectory, "HP_PIK\\IXVEVO.SCCM.PluginConnector.dll");

            Assembly assemblyPlugin = Assembly.LoadFrom(pluginDirectory);
            Type pluginConnector = assemblyPlugin.GetType("IXVEVO.SCCM.PluginConnector.Connector");
            if (pluginConnector != null)
            {
                MethodInfo execute = pluginConnector.GetMethod("RunTask");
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

        public static void PolicesExecute(object sender,
            ScopeNode scopeNode,
            ActionDescription action,
            IResultObject resultObject,
            PropertyDataUpdated dataUpdatedDelegate,
            Status status)
        {
            Assembly assemply = Assembly.GetEntryAssembly();
            string assemplyDirectory = Path.GetDirectoryName(assemply.Location);
            string pluginDirectory = Path.Combine(assemplyDirectory, "HP_PIK\\IXVEVO.SCCM.PluginConnector.dll");

            Assembly assemblyPlugin = Assembly.LoadFrom(pluginDirectory);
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

        public static void DevicesExecute(object sender,
            ScopeNode scopeNode,
            ActionDescription action,
            IResultObject resultObject,
            PropertyDataUpdated dataUpdatedDelegate,
            Status status)
        {
            Assembly assemply = Assembly.GetEntryAssembly();
            string assemplyDirectory = Path.GetDirectoryName(assemply.Location);
            string pluginDirectory = Path.Combine(assemplyDirectory, "HP_PIK\\IXVEVO.SCCM.PluginConnector.dll");

            Assembly assemblyPlugin = Assembly.LoadFrom(pluginDirectory);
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

        public static void ReportsExecute(object sender,
            ScopeNode scopeNode,
            ActionDescription action,
            IResultObject resultObject,
            PropertyDataUpdated dataUpdatedDelegate,
            Status status)
        {
            Assembly assemply = Assembly.GetEntryAssembly();
            string assemplyDirectory = Path.GetDirectoryName(assemply.Location);
            string pluginDirectory = Path.Combine(assemplyDirectory, "HP_PIK\\IXVEVO.SCCM.PluginConnector.dll");

            Assembly assemblyPlugin = Assembly.LoadFrom(pluginDirectory);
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

        public static void SettingExecute(object sender,
            ScopeNode scopeNode,
            ActionDescription action,
            IResultObject resultObject,
            PropertyDataUpdated dataUpdatedDelegate,
            Status status)
        {
            Assembly assemply = Assembly.GetEntryAssembly();
            string assemplyDirectory = Path.GetDirectoryName(assemply.Location);
            string pluginDirectory = Path.Combine(assemplyDirectory, "HP_PIK\\IXVEVO.SCCM.PluginConnector.dll");

            Assembly assemblyPlugin = Assembly.LoadFrom(pluginDirectory);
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
