/*
 * Code-behind for a settings panel that edits bike profiles: it binds the view to its own
 * BikeProfilesViewModel and passes the save, default and delete button clicks on to it.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Profiles
{
    public sealed partial class SensorSettingsControl : UserControl
    {
        public BikeProfilesViewModel ViewModel = new BikeProfilesViewModel();

        public SensorSettingsControl()
        {
            InitializeComponent();
            // The DataContext is set after InitializeComponent so that the XAML bindings resolve
            // against ViewModel.
            base.DataContext = ViewModel;
        }

        private void SaveProfileButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.SaveSelectedProfile();
        }

        private void DefaultProfileButton_Click(object sender, RoutedEventArgs e)
        {
            // Replaces the selection with a new profile that uses 2.07, the same value as the
            // sensor's default wheel circumference.
            ViewModel.SelectedBikeProfile = new BikeProfile(StringResources.DecodeString(-2144490373), 2.07);
        }

        private void DeleteProfileButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult messageBoxResult = MessageDialogs.ShowMessageWithButtons(StringResources.DecodeString(-2144469316), StringResources.DecodeString(-2144472715), MessageBoxButton.YesNo);
            // The profile is deleted only when the user answers Yes; any other answer leaves it in
            // place.
            if (messageBoxResult == MessageBoxResult.Yes)
            {
                ViewModel.DeleteSelectedProfile();
            }
        }
    }
}
