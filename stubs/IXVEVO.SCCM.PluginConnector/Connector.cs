// Stand-in for the IXVEVO Printer Security plug-in's connector, which cannot be had here:
// each method only writes its own name where the plug-in would open its screen.
using System;

namespace IXVEVO.SCCM.PluginConnector
{
    public static class Connector
    {
        public static void RunTask()
        {
            Console.WriteLine("RunTask");
        }

        public static void RunPolicies()
        {
            Console.WriteLine("RunPolicies");
        }

        public static void RunDevices()
        {
            Console.WriteLine("RunDevices");
        }

        public static void RunReports()
        {
            Console.WriteLine("RunReports");
        }

        public static void RunSettings()
        {
            Console.WriteLine("RunSettings");
        }
    }
}
