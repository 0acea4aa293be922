/*
 * Modal WPF message dialog whose icon, title, text and buttons are set by a status type. The
 * three-argument constructor fills in the text and picks an image from the assembly's resources.
 * The five-argument constructor runs that one first and then renames both buttons, so its captions
 * replace the "OK" set for Error and Success. Callers read the result of ShowDialog: true from the
 * save button, false from cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace IXVEVO.SCCM.Linker
{
    /// <summary>
    /// Interaction logic for CommonDialog.xaml
    /// </summary>
    public partial class CommonDialog : Window
    {
        public enum CommonDialogType
        {
            Info,
            Warning,
            Error,
            Success,
        }
        public CommonDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Info and Warning keep the cancel button visible, giving the user two choices. Error and
        /// Success hide it and relabel the save button "OK", so the user can only acknowledge the
        /// message.
        /// </summary>
        public CommonDialog(CommonDialogType statusType, string title, string content)
        {
            InitializeComponent();           
            ui_TextTitle.Text = title;
            ui_TextContent.Text = content;

            switch (statusType)
            {
                case CommonDialogType.Info:
                    ui_ImageStatus.Source = new BitmapImage(new Uri("pack://application:,,,/IXVEVO.SCCM.Linker;component/Images/warning.png", UriKind.Absolute));
                    ui_CancelButton.Visibility = Visibility.Visible;
                    break;
                case CommonDialogType.Warning:
                    ui_ImageStatus.Source = new BitmapImage(new Uri("pack://application:,,,/IXVEVO.SCCM.Linker;component/Images/warning.png", UriKind.Absolute));
                    ui_CancelButton.Visibility = Visibility.Visible;
                    break;
                case CommonDialogType.Error:
                    ui_ImageStatus.Source = new BitmapImage(new Uri("pack://application:,,,/IXVEVO.SCCM.Linker;component/Images/error.png", UriKind.Absolute));
                    ui_CancelButton.Visibility = Visibility.Hidden;
                    ui_SaveButton.Content = "OK";
                    break;
                case CommonDialogType.Success:
                    ui_ImageStatus.Source = new BitmapImage(new Uri("pack://application:,,,/IXVEVO.SCCM.Linker;component/Images/success.png", UriKind.Absolute));
                    ui_CancelButton.Visibility = Visibility.Hidden;
                    ui_SaveButton.Content = "OK";
                    break;

            }
        }

        /// <summary>
        /// The chained constructor runs before this body, so these captions win over any "OK" it
        /// set. The cancel caption is applied even when that button is hidden.
        /// </summary>
        public CommonDialog(CommonDialogType statusType, string title, string content, string SaveButtonName, string CancelbuttonName):this(statusType,title,content)
        {
            this.ui_SaveButton.Content = SaveButtonName;
            this.ui_CancelButton.Content = CancelbuttonName;
        }

        private void OnCancelButtonClicked(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog makes ShowDialog return this
            // value to its caller.
            DialogResult = false;
            Close();
        }

        private void OnSaveButtonClicked(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
