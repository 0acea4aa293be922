// Does the Configuration Manager console's part, and no more, so that the extension can be tried without a console.
// Example.exe Tasks|Policies|Devices|Reports|Settings shows that node's view in a window;
// Example.exe TasksExecute|PolicesExecute|DevicesExecute|ReportsExecute|SettingExecute runs that action.
using System;
using System.Reflection;
using System.Windows;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Views.Common;

namespace IXVEVO.SCCM.Linker.Example
{
    /// <summary>
    /// Runs a node's view or action outside the console. The first argument is required and is
    /// matched case-sensitively.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // Created first so that Application.Current is set when a ConsoleLink action opens its
            // error dialog and reads MainWindow.
            Application application = new Application();

            // Only ConsoleLink's public method names match. A node name such as Tasks gives null
            // and falls through to the view.
            MethodInfo action = typeof(ConsoleLink).GetMethod(args[0]);
            if (action != null)
            {
                // Each action takes six parameters and reads none of them, so six nulls fill them.
                action.Invoke(null, new object[6]);
                return;
            }

            ScopeNode scopeNode = new ScopeNode { DisplayName = args[0], DisplayDescription = "IXVEVO Printer Security " + args[0] };
            IConsoleView2 view = new ConfigManagerObjectsViewDescription();
            if (!view.TryInitialize(scopeNode, null, null))
            {
                return;
            }

            // The window shows whatever controller type the view description names.
            OverviewControllerBase controller = (OverviewControllerBase)Activator.CreateInstance(view.TypeOfViewController);
            controller.ScopeNode = scopeNode;
            controller.BeginInit();
            controller.EndInit();
            application.Run(new Window { Title = scopeNode.DisplayName, Content = controller, SizeToContent = SizeToContent.WidthAndHeight });
        }
    }
}
