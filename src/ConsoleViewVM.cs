/*
 * View model holding the plug-in name and description for ConsoleView. It raises a change
 * notification every time either property is set, even to the same value.
 */
using IXVEVO.SCCM.Linker.ViewModel;
using System.Windows;

namespace IXVEVO.SCCM.Linker
{
    public class ConsoleViewVM : ViewModelBase
    {
        private string _PluginName;
        public string PluginName
        {
            get
            {
                return _PluginName;
            }
            set
            {
                _PluginName = value;
                OnPropertyChanged("PluginName");
            }
        }

		private string _Description;
		public string Description
		{
			get
			{
                return _Description;
            }
			set
            {
                _Description = value;
                OnPropertyChanged("Description");
            }
		}

		/// <summary>
		/// The values pass through the setters, so notifications fire during construction, before
		/// any handler can have subscribed.
		/// </summary>
		public ConsoleViewVM(string pluginName, string description)
		{
            this.PluginName = pluginName;
            this.Description = description;
		}
    }
}
