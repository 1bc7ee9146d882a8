using System;
using VelvaVo.Core.ViewModels;

namespace App.Profiles
{
    /// <summary>
    /// A view model that asks its host for actions, such as closing the screen it is bound to.
    /// </summary>
    public class ActionViewModelBase : ViewModelBase
    {
        public sealed class ActionEventArgs : EventArgs
        {
            public ActionEventArgs(string action)
            {
                Action = action;
            }

            public string Action { get; private set; }
        }

        /// <summary>
        /// Raised for every action the view model asks of its host.
        /// </summary>
        public event EventHandler<ActionEventArgs> ActionRequested;

        public void RaiseAction(object sender, ActionEventArgs e)
        {
            if (ActionRequested != null)
            {
                ActionRequested(sender, e);
            }
        }

        protected void FireCloseBoundContent(object sender, ActionEventArgs e)
        {
            RaiseAction(sender, e);
        }
    }

    /// <summary>
    /// The rider's actions, written to the program's log.
    /// </summary>
    public static class ActivityLog
    {
        public static void Write(string activity)
        {
            AppLogger.Log("Activity: " + activity);
        }
    }

    /// <summary>
    /// A training plan: its description and weeks. The author is not shown.
    /// </summary>
    public sealed class TrainingPlan
    {
        private readonly System.Collections.Generic.List<TrainingWeekViewModel> weeks = new System.Collections.Generic.List<TrainingWeekViewModel>();

        public TrainingPlan(string author, string description)
        {
            Description = description;
        }

        public string Description { get; private set; }

        public System.Collections.Generic.List<TrainingWeekViewModel> Weeks
        {
            get { return weeks; }
        }
    }

    /// <summary>
    /// The one selected item of a list of selectable items.
    /// </summary>
    public sealed class WorkoutSelection
    {
        private ISelectable selectedItem;

        public ISelectable SelectedItem
        {
            get { return selectedItem; }
            set { SetSelectedItem(value, false); }
        }

        /// <summary>
        /// Selects the item and clears the one before. An optional selection of the item that is
        /// already selected clears it instead.
        /// </summary>
        public void SetSelectedItem(ISelectable item, bool isOptional)
        {
            if (isOptional && ReferenceEquals(item, selectedItem))
            {
                item = null;
            }
            if (selectedItem != null)
            {
                selectedItem.IsSelected = false;
            }
            selectedItem = item;
            if (selectedItem != null)
            {
                selectedItem.IsSelected = true;
            }
        }
    }
}
