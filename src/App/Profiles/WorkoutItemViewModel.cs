using VelvaVo.Core.ViewModels;

namespace App.Profiles
{
    /// <summary>
    /// List item for one Workout2. Each setter raises PropertyChanged only when the value really
    /// changes.
    /// </summary>
    public sealed class WorkoutItemViewModel : ViewModelBase, ISelectable
    {
        public WorkoutItemViewModel() { }

        public WorkoutItemViewModel(Workout2 workout) => Workout = workout;

        bool isSelected = false;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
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

        Workout2 workout;
        public Workout2 Workout
        {
            get { return workout; }
            set
            {
                // This is reference comparison unless Workout2 defines its own != operator.
                if (workout != value)
                {
                    workout = value;
                    OnPropertyChanged("Workout");
                }
            }
        }
    }
}
