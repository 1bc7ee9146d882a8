using VelvaVo.Core.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App.Profiles
{
    /// <summary>
    /// Logika interakcji dla klasy WorkoutFileListViewItemTemplate.xaml
    /// </summary>
    public sealed partial class ControlPanelView : UserControl
    {
		/// <summary>
		/// This same instance is the DataContext, so outside code that holds this field talks to
		/// the bound view model.
		/// </summary>
		public WorkoutDefintionsViewModel viewModel = new WorkoutDefintionsViewModel();
        /// <summary>
        /// This stays false until the one-shot timer below fires. Until then, double clicks on the
        /// list are ignored.
        /// </summary>
        bool canDoubleClick = false;
        public ControlPanelView()
        {
            this.InitializeComponent();
            this.DataContext = viewModel;

            // Fires once after 250 ms and then stops itself. Its only job is to set
            // canDoubleClick.
            var timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = new System.TimeSpan(0, 0, 0, 0, 250);
            timer.Tick += (sender, e) =>
            {
                var localTimer = sender as System.Windows.Threading.DispatcherTimer;
                if (localTimer != null)
                {
                    localTimer.Stop();
                }
                canDoubleClick = true;
            };

            timer.Start();
        }

        private void OnActionButtonClick(object sender, RoutedEventArgs e)
        {
            viewModel.RaiseAction(this, new ActionViewModelBase.ActionEventArgs(StringResources.DecodeString(-2144483978)));
        }

        private void OnStartWorkoutClick(object sender, RoutedEventArgs e)
        {
            ActivityLog.Write(StringResources.DecodeString(-2144472221));
            viewModel.StartWorkout();
        }

        private void OnSortOrderSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly selected item counts, and its ToString text becomes the sort
            // key. Changes that only deselect are ignored.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                viewModel.SetWorkoutSortOrder(e.AddedItems[0].ToString());
            }
        }

        // this is done to fix really weird issue where the mouse was passing as double click 
        // through context menu always. (the tick count would be equal to the calling flow, no matter
        // how long we waited between event calls. So we use a timer to delay the double click after 
        // the form has loaded to ensure states are correct.
        private void OnWorkoutListDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double click that arrives inside the first 250 ms is logged and does not start a
            // workout.
            if (canDoubleClick)
            {
                ActivityLog.Write("Mouse Double Click");
                viewModel.StartWorkout();
            }
            else
            {
                ActivityLog.Write("Disallowed because this is probably called by context menu");
            }
        }
    }
}
