/*
 * Checks ConsoleViewVM's change notifications and the ViewModelBase.MemberInfoGetting helpers that
 * take a lambda and return a member's name.
 */
using System.Collections.Generic;
using IXVEVO.SCCM.Linker.ViewModel;
using Xunit;

namespace IXVEVO.SCCM.Linker.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void ConsoleViewVMRaisesPropertyChangedWithTheChangedPropertysName()
        {
            ConsoleViewVM vm = new ConsoleViewVM("Tasks", "IXVEVO Printer Security Tasks");
            List<string> changed = new List<string>();
            vm.PropertyChanged += (sender, args) => changed.Add(args.PropertyName);

            vm.PluginName = "Reports";
            vm.Description = "IXVEVO Printer Security Reports";

            // Each setter must raise exactly one event, in assignment order, carrying its
            // property's name.
            Assert.Equal(new[] { "PluginName", "Description" }, changed);
            Assert.Equal("Reports", vm.PluginName);
        }

        [Fact]
        public void MemberInfoGettingNamesTheMemberOfAnExpression()
        {
            ConsoleViewVM vm = new ConsoleViewVM("Tasks", null);

            // The expected result is the name of the property accessed in the lambda, not its
            // value, for both GetMemberName and GetPropertyName.
            Assert.Equal("PluginName", ViewModelBase.MemberInfoGetting.GetMemberName(() => vm.PluginName));
            Assert.Equal("Description", ViewModelBase.MemberInfoGetting.GetPropertyName(() => vm.Description));
        }
    }
}
