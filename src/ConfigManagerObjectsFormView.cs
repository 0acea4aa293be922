/*
 * Empty overview type derived from OverviewBase that adds no behaviour.
 */
using Microsoft.ConfigurationManagement.AdminConsole.Views.Common;

namespace IXVEVO.SCCM.Linker
{
    public class ConfigManagerObjectsFormView : OverviewBase
    {
        public ConfigManagerObjectsFormView()
        {
        }
    }
}
