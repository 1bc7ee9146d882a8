/*
 * Binding item that pairs one Workout with list selection and completion flags, raising
 * PropertyChanged under each property's own name so list templates refresh.
 */
using VelvaVo.Core.ViewModels;

namespace App.Profiles
{
    /// <summary>
    /// List item for one Workout. Each setter raises PropertyChanged only when the value really
    /// changes.
    /// </summary>
    public sealed class WorkoutItemViewModel : ViewModelBase, ISelectable
    {
        /// <summary>
        /// Leaves Workout null and both flags false.
        /// </summary>
        public WorkoutItemViewModel() { }

        /// <summary>
        /// Assigns through the setter, so PropertyChanged fires inside the constructor, before any
        /// caller can have subscribed.
        /// </summary>
        public WorkoutItemViewModel(Workout workout) => Workout = workout;

        bool isSelected = false;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    // The name passed must match the property name exactly, or bindings to
                    // IsSelected will not update.
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        bool isCompleted = false;
        public bool IsCompleted
        {
            get { return isCompleted; }
            set
            {
                if (isCompleted != value)
                {
                    isCompleted = value;
                    OnPropertyChanged("IsCompleted");
                }
            }
        }

        Workout workout;
        public Workout Workout
        {
            get { return workout; }
            set
            {
                // This is reference comparison unless Workout defines its own != operator.
                if (workout != value)
                {
                    workout = value;
                    OnPropertyChanged("Workout");
                }
            }
        }
    }
}
