/*
 * Loads the console extension's node XML from beside the test binaries and checks it against the
 * Linker assembly by reflection. Each child node must name a view type in that assembly that
 * implements IConsoleView2 and initializes. Each action must name a public static method with the
 * six parameters the console passes. Both tests share the loaded XML and the assembly reference.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using Microsoft.ConfigurationManagement.ManagementProvider;
using Xunit;

namespace IXVEVO.SCCM.Linker.Tests
{
    public class RegistrationTests
    {
        /// <summary>
        /// The path is built from the base directory, so the XML must be copied to the test output
        /// under this folder tree; if the file is missing, the static initializer throws and every
        /// test in the class fails.
        /// </summary>
        private static readonly XElement Node = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "XmlStorage", "Extensions", "Nodes", "d61498cb-7b3f-4748-ae3e-026674fb0cbd", "IXVEVO.PrinterSecurity.xml"));

        private static readonly Assembly Linker = typeof(ConsoleLink).Assembly;

        [Fact]
        public void EachChildNodeIsOneThatConsoleViewOpensThroughAViewThatTheConsoleCanInitialize()
        {
            XElement[] children = Node.Element("ChildNodes").Elements("RootNodeDescription").ToArray();

            // Assert.Equal compares the sequences element by element, so the nodes must appear in
            // exactly this order and number.
            Assert.Equal(new[] { "Tasks", "Policies", "Devices", "Reports", "Settings" }, children.Select(child => (string)child.Attribute("DisplayName")));
            foreach (XElement child in children)
            {
                XElement view = child.Element("ViewAssemblyDescriptions").Element("ViewAssemblyDescription");
                // The Assembly element must be the bare file name of the Linker DLL, not a path.
                Assert.Equal(Path.GetFileName(Linker.Location), (string)view.Element("Assembly"));
                // GetType with throwOnError true makes a misspelt type name fail with an exception
                // instead of returning null.
                IConsoleView2 description = Assert.IsAssignableFrom<IConsoleView2>(Activator.CreateInstance(Linker.GetType((string)view.Element("Type"), true)));
                ScopeNode scopeNode = new ScopeNode { DisplayName = (string)child.Attribute("DisplayName"), DisplayDescription = (string)child.Attribute("Description") };
                // Empty descriptions are enough here: the test only requires TryInitialize to
                // return true.
                Assert.True(description.TryInitialize(scopeNode, new AssemblyDescription(), new ViewAssemblyDescription()));
            }
        }

        [Fact]
        public void EachActionOfConsoleLinkIsRegisteredInTheFormTheConsoleCalls()
        {
            Type[] parameters = { typeof(object), typeof(ScopeNode), typeof(ActionDescription), typeof(IResultObject), typeof(PropertyDataUpdated), typeof(Status) };
            XElement[] actions = Node.Element("Actions").Elements("ActionDescription").ToArray();

            // DeclaredOnly leaves out inherited statics, so the public static methods of
            // ConsoleLink and the registered Method elements must match in name, count and order;
            // a new public static method needs its own registration entry.
            Assert.Equal(typeof(ConsoleLink).GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly).Select(method => method.Name),
                actions.Select(action => (string)action.Element("ActionAssembly").Element("Method")));
            foreach (XElement action in actions)
            {
                XElement assembly = action.Element("ActionAssembly");
                Assert.Equal("AssemblyType", (string)action.Attribute("Class"));
                Assert.Equal(Path.GetFileName(Linker.Location), (string)assembly.Element("Assembly"));
                Type type = Linker.GetType((string)assembly.Element("Type"), true);
                // With this exact types array, GetMethod returns null for any other signature, so
                // the assertion fails.
                Assert.NotNull(type.GetMethod((string)assembly.Element("Method"), BindingFlags.Public | BindingFlags.Static, null, parameters, null));
            }
        }
    }
}
