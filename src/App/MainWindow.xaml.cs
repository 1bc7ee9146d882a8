/*
 * Passes choices between the window's screens and runs one ride at a time. A library Close action
 * copies the chosen workout, rider and bike into the fields that Start reads to build a
 * RideSession, and it fills the ride screen's targets. So no ride can start until a Close has set
 * a bike. Stop ends the session and clears it.
 */
using System;
using System.Windows;
using App.Profiles;
using VelvaVo.Profiles;

namespace VelvaVo
{
    /// <summary>
    /// The main window: one tab per screen. The library is built anew from the saved profiles
    /// each time it is shown; starting a workout there opens the ride screen with that workout and
    /// the rider and bike chosen for slot 1. Start and Stop run the ride.
    /// </summary>
    public partial class MainWindow : Window
    {
        private RiderProfile rider = new RiderProfile();
        private BikeProfile bike;
        private Workout workout = new Workout();
        private RideSession ride;

        public MainWindow()
        {
            InitializeComponent();
            TrainerModes.ItemsSource = new AntTrainerDevice().ControlModes;
            RidersTab.DataContext = new UserProfilesViewModel();
            Genders.ItemsSource = Enum.GetValues(typeof(GenderEnum));
            HeartRateSources.ItemsSource = Enum.GetValues(typeof(HeartRateMonitorSourceEnum));
            Library.IsVisibleChanged += (sender, e) =>
            {
                if (Library.IsVisible)
                {
                    // Each time the library is shown it gets a new view model, so the handler is
                    // attached to that new one. Hiding the library does nothing.
                    Library.viewModel = new WorkoutDefintionsViewModel();
                    Library.DataContext = Library.viewModel;
                    Library.viewModel.ActionRequested += OnLibraryAction;
                }
            };
            Editor.AddNextStateHandler((sender, e) => EditorTab.IsSelected = true);
        }

        private void OnLibraryAction(object sender, ActionViewModelBase.ActionEventArgs e)
        {
            if (e.Action == "Close")
            {
                // A CurrentWorkout that is null or is not a Workout leaves the previous workout in
                // place.
                workout = AppPaths.Instance.CurrentWorkout as Workout ?? workout;
                rider = Library.viewModel.UserProfiles[0] ?? rider;
                // This may be null, and then Start does nothing.
                bike = Library.viewModel.BikeProfiles[0];
                Dashboard.UserProfile = rider;
                Dashboard.RebuildTargetValues(workout.WorkoutList);
                RideTab.IsSelected = true;
            }
        }

        private void Start_Click(object sender, RoutedEventArgs e)
        {
            // A second Start while a ride runs is ignored.
            if (ride == null && bike != null)
            {
                ride = new RideSession(Dashboard, rider, bike, workout);
                ride.Start();
            }
        }

        private void Stop_Click(object sender, RoutedEventArgs e)
        {
            if (ride != null)
            {
                ride.Stop();
                // Clearing the field lets the next Start build a new session.
                ride = null;
            }
        }

        private void OpenRide_Click(object sender, RoutedEventArgs e)
        {
            // The file dialog starts in the folder of finished rides.
            var dialog = new Microsoft.Win32.OpenFileDialog { InitialDirectory = AppPaths.RootSaveDirectory };
            if (dialog.ShowDialog() == true)
            {
                var view = new WorkoutDetailView(dialog.FileName);
                // "AllView" leaves the ride: the analysis tab is emptied.
                view.AddNextStateHandler((s, args) =>
                {
                    if (args.NextState == "AllView")
                    {
                        Analysis.Content = null;
                    }
                });
                Analysis.Content = view;
            }
        }
    }
}
