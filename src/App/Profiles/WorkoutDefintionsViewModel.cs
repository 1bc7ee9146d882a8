/*
 * Builds the workout picker: it loads workout definitions from the assembly's embedded resources
 * and then from a data folder, builds fixed training plans from them, and restores the rider and
 * bike profile choices, user count and content type from application settings. A search text and a
 * sort field pick which definitions the bound list shows and in what order. The selected plan
 * entry or workout is held in a shared selection object. Starting a workout saves the choices back
 * to settings, counts the ANT+ channels the chosen rider and bike profiles need, starts the ANT+
 * engine when any channel is needed, and closes the bound content only if every step succeeded.
 */
using VelvaVo.ViewModels;
using VelvaVo.Core.Sensors;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Text.RegularExpressions;

using g = System.Collections.Generic;
using Properties = VelvaVo.Properties;

namespace App.Profiles
{
    /// <summary>
    /// Constructed once per picker; the constructor does all loading, so every list and profile
    /// array is filled before any binding reads it.
    /// </summary>
    public sealed class WorkoutDefintionsViewModel : ActionViewModelBase
    {
        /// <summary>
        /// Filled only by BuildTrainingPlans, which appends to it, so a second call would list each
        /// plan twice.
        /// </summary>
        List<TrainingPlan> trainingPlans = new List<TrainingPlan>();

        /// <summary>
        /// Every definition that loaded, embedded ones first and external files after; the filter
        /// and the plan lookup both search this list and never change it.
        /// </summary>
        private readonly ObservableCollection<Workout> allWorkoutDefinitions = new ObservableCollection<Workout>();

        /// <summary>
        /// Holds the current selection for both the plain list and the plan entries; StartWorkout
        /// reads it through SelectedWorkout.
        /// </summary>
        private readonly WorkoutSelection defaultWorkout = new WorkoutSelection();

        /// <summary>
        /// The filtered and sorted copy the view shows; ApplyFilterAndSort replaces it with a new
        /// list each time instead of editing it.
        /// </summary>
        private g.List<Workout> workoutDefinitionList = new g.List<Workout>();
        /// <summary>
        /// Replaced in the constructor by BikeProfile.LoadAll; the initial empty list is only there
        /// until that call.
        /// </summary>
        private readonly List<BikeProfile> availableUserBikesProfiles = new List<BikeProfile>();

        private short numUsers;
        private ContentType ct;
        private List<RiderProfile> availableUserProfiles = new List<RiderProfile>();
        /// <summary>
        /// The values 1 to AppPaths.MAX_USERS offered as user counts.
        /// </summary>
        private List<short> availableUserNumberOptions = new List<short>();
        /// <summary>
        /// Sized to AppPaths.MAX_USERS, one slot per possible user; slot i pairs with
        /// BikeProfiles[i].
        /// </summary>
        private RiderProfile[] userProfiles;
        private BikeProfile[] bikeProfiles;

        private string searchText;
        /// <summary>
        /// Used by ApplyFilterAndSort; when it matches none of the four named fields, the list is
        /// sorted by workout name.
        /// </summary>
        private string sortField = StringResources.DecodeString(-2144489527);

        /// <summary>
        /// The order matters: workouts must be loaded before BuildTrainingPlans, because GetWorkout
        /// searches the loaded definitions, and the profile arrays must exist before the saved
        /// names are matched into them.
        /// </summary>
        public WorkoutDefintionsViewModel()
        {
            string[] userNames, bikeNames;
            // The saved names are comma-separated, one position per user slot, in the form
            // StartWorkout writes them; an empty position means that slot had no profile.
            string profilesString = Properties.Settings.Default.UserProfileNames;
            userNames = profilesString.Split(',');

            string bikeProfilesString = Properties.Settings.Default.BikeProfileNames;
            bikeNames = bikeProfilesString.Split(',');


            // Starts at 1, so zero users is never offered; with MAX_USERS of 4 the options are 1,
            // 2, 3 and 4.
            for (short i = 1; i <= AppPaths.MAX_USERS; i++)
            {
                availableUserNumberOptions.Add(i);
            }

            // Also selects the first sorted workout, so SelectedWorkout is set whenever at least
            // one definition loaded.
            LoadWorkouts();
            BuildTrainingPlans();

            // The arrays are always MAX_USERS long, whatever NumUsers is, so slots beyond the
            // current count keep their profiles if the count is raised later.
            UserProfiles = new RiderProfile[AppPaths.MAX_USERS];
            BikeProfiles = new BikeProfile[AppPaths.MAX_USERS];

            NumUsers = Properties.Settings.Default.NumberOfUsers;
            // Only the upper bound is enforced here; AreAntChannelsAvailable indexes the profile
            // arrays up to NumUsers, so it must not exceed their length.
            if (NumUsers > AppPaths.MAX_USERS) NumUsers = AppPaths.MAX_USERS;

            try {
                // A missing or unknown setting makes Enum.Parse throw, and the content type then
                // falls back to None.
                SelectedContentType = (ContentType)Enum.Parse(typeof(ContentType), Properties.Settings.Default.ContentType);
            } catch {
                SelectedContentType = ContentType.None;
            }

            UserProfileList = RiderProfile.GetUserProfiles();

            // If the linked users are not available in the profile list (user may have deleted them)
            // it is ok.
            foreach (RiderProfile up in UserProfileList)
            {
                for (int i = 0; i < AppPaths.MAX_USERS; i++)
                {
                    // A saved name is matched by exact string equality; when two profiles share a
                    // name, the later one in the list ends up in the slot.
                    if (userNames.Length > i && up.Name == userNames[i])
                    {
                        UserProfiles[i] = up;
                    }
                }
            }

            // Slots whose saved name matched no profile get the first profile, so with at least
            // one profile no slot stays null; with none, they all stay null.
            if (availableUserProfiles.Count > 0)
            {
                for (int i = 0; i < UserProfiles.Length; i++)
                {
                    if (UserProfiles[i] == null)
                    {
                        UserProfiles[i] = availableUserProfiles.First();
                    }
                }
            }

            // Bikes are restored the same way as riders: exact name match per slot, then the first
            // bike fills any empty slot.
            availableUserBikesProfiles = BikeProfile.LoadAll();

            foreach (BikeProfile up in BikeProfileList)
            {
                for (int i = 0; i < AppPaths.MAX_USERS; i++)
                {
                    if (bikeNames.Length > i && up.Name == bikeNames[i])
                    {
                        BikeProfiles[i] = up;
                    }
                }
            }

            if (availableUserBikesProfiles.Count > 0)
            {
                for (int i = 0; i < BikeProfiles.Length; i++)
                {
                    if (BikeProfiles[i] == null)
                    {
                        BikeProfiles[i] = availableUserBikesProfiles.First();
                    }
                }
            }

        }

        public List<WebVideoService> WebVideoServices
        {
            // The list and the selected service live on the shared AppPaths instance, so a change
            // here is seen by every other user of that instance.
            get { return AppPaths.Instance.WebVideoServices; }
        }

        public WebVideoService SelectedWebVideoService
        {
            get { return AppPaths.Instance.SelectedWebVideoService; }
            set { AppPaths.Instance.SelectedWebVideoService = value;}
        }


        public string SearchText
        {
            get { return searchText; }
            set
            {
                // Setting the same text again does nothing, so refiltering runs only on a real
                // change.
                if ( searchText != value )
                {
                    searchText = value;
                    OnPropertyChanged("SearchText");
                    ApplyFilterAndSort();
                }
            }
        }

        public List<TrainingPlan> TrainingPlans
        {
            get { return trainingPlans; }
            set
            {
                if (trainingPlans != value)
                {
                    trainingPlans = value;
                    OnPropertyChanged("TrainingPlans");
                }
            }
        }


        public List<Workout> WorkoutDefinitionList
        {
            get { return workoutDefinitionList; }
            // Always raises the change notification, even when the same list is assigned again.
            set { workoutDefinitionList = value; OnPropertyChanged("WorkoutDefinitionList"); }
        }

        public ISelectable SelectedWorkout
        {
            // Can hold a plan entry (WorkoutItemViewModel) or a plain Workout; StartWorkout checks
            // for both.
            get { return defaultWorkout.SelectedItem; }
        }

        public ICommand SelectItem
        {
            get
            {
                // A new command is created on each read; each one calls WorkoutButtonClicked with
                // the command parameter.
                return new RelayCommand(WorkoutButtonClicked);
            }
        }

        public ICommand StartWorkoutCommand
        {
            get
            {
                return new RelayCommand((a) => StartWorkout() );
            }
        }

        /// <summary>
        /// The value must implement ISelectable, or the cast throws before the selection changes.
        /// </summary>
        private void SelectItemMethod(object value, bool isOptional)
        {
            defaultWorkout.SetSelectedItem((ISelectable)value, isOptional);
        }

        public ContentType SelectedContentType
        {
            get { return ct; }
            set
            {
                // The three IsContent flags are computed from ct, so each must be notified too, or
                // the bound controls would keep showing the old choice.
                ct = value;
                OnPropertyChanged("SelectedContentType");
                OnPropertyChanged("IsContentNone");
                OnPropertyChanged("IsContentWeb");
                OnPropertyChanged("IsContentLocalMedia");
            }
        }

        public bool IsContentNone
        {
            get { return ct == ContentType.None; }
            // A false value is ignored, so a control turning itself off does not reset the type;
            // only the control that turns on sets it.
            set { if (value) SelectedContentType = ContentType.None; }
        }

        public bool IsContentWeb
        {
            get { return ct == ContentType.Web; }
            set { if (value) SelectedContentType = ContentType.Web; }
        }

        public bool IsContentLocalMedia
        {
            get { return ct == ContentType.LocalMedia; }
            set { if (value) SelectedContentType = ContentType.LocalMedia; }
        }

        public short NumUsers
        {
            get { return numUsers; }
            set
            {
                // No range check here; the choices offered come from NumberOfUserOptions.
                numUsers = value;
                OnPropertyChanged("NumUsers");
            }
        }

        public RiderProfile[] UserProfiles
        {
            get { return userProfiles; }
            // The setter is private: the array is made once in the constructor and only its slots
            // change afterwards.
            private set { userProfiles = value; }
        }

        public BikeProfile[] BikeProfiles
        {
            get { return bikeProfiles; }
            private set { bikeProfiles = value; }
        }

        public List<BikeProfile> BikeProfileList
        {
            get { return availableUserBikesProfiles; }
        }

        /// <summary>
        /// The constructor replaces this with RiderProfile.GetUserProfiles() before matching saved
        /// names.
        /// </summary>
        public List<RiderProfile> UserProfileList
        {
            get { return availableUserProfiles; }
            set { availableUserProfiles = value; }
        }

        public List<short> NumberOfUserOptions
        {
            get
            {
                return availableUserNumberOptions;
            }
        }


        /// <summary>
        /// Returns false and shows a message when more than 8 ANT+ channels would be needed;
        /// otherwise it logs the counts and returns true, with all three out values filled either
        /// way.
        /// </summary>
        bool AreAntChannelsAvailable(out int numAntChannels, out int numAntSensors, out bool contMode)
        {
            numAntChannels = 0;
            numAntSensors = 0;
            // Continuous mode starts on and is turned off by any one bike that cannot scan
            // continuously; with no complete pairs it stays on.
            contMode = true;

            var newUserProfiles = new List<RiderProfile>();
            var newBikeProfiles = new List<BikeProfile>();

            // Only the first numUsers slots count, and a slot counts only if it has both a rider
            // and a bike, so a rider without a bike adds nothing.
            for (int user = 0; user < numUsers; user++)
            {
                if (UserProfiles[user] != null && BikeProfiles[user] != null)
                {
                    newUserProfiles.Add(UserProfiles[user]);
                    newBikeProfiles.Add(BikeProfiles[user]);
                }
            }

            foreach(BikeProfile bp in newBikeProfiles)
            {
                if (!bp.IsContinuousScanningPossible)
                    contMode = false;
            }

            // Riders add channels only outside continuous mode; their sensors are always counted.
            // For example, two riders using 2 channels each add 4 channels when contMode is false
            // and none when it is true.
            foreach (RiderProfile up in newUserProfiles)
            {
                if (!contMode)
                {
                    numAntChannels += up.NumUsedAntChannels;
                }
                numAntSensors += up.NumSensors;
            }

            // The bike's own count depends on the mode, so the same bike can need a different
            // number of channels in each mode.
            foreach (BikeProfile bp in newBikeProfiles)
            {
                numAntChannels += bp.CountSensors( contMode );
                numAntSensors += bp.NumAntSensors;
            }

            // Continuous scanning needs one more channel whenever there is at least one sensor:
            // two bikes counting 1 channel each give 2 + 1 = 3.
            if (contMode && numAntSensors > 0 )
                numAntChannels += 1;


            // 8 channels is the limit: riders using 2 + 2 and bikes counting 2 + 2 in
            // non-continuous mode give exactly 8 and pass, while one more channel fails.
            if ( numAntChannels > 8 )
            {
                MessageDialogs.ShowMessageWithButtons(string.Format("You can't use the number of Ant+ sensors and controls you've selected.  You are trying to use {0} Ant+ channels, but only 8 are available.", numAntChannels)
                    + "\n\nChange your bike and user profiles." , "Cannot Start Content", MessageBoxButton.OK);

                AppLogger.Log( string.Format("User cannot use {0} Ant+ channels", numAntChannels));

                return false;
            }
            else
            {
                AppLogger.Log( string.Format("Using {0} Ant+ channels and {1} Ant+ sensors", numAntChannels, numAntSensors ));
            }

            return true;

        }

        /// <summary>
        /// Settings are saved before the ANT+ check, so the choices persist even when the check or
        /// the engine start then stops the workout from starting.
        /// </summary>
        public void StartWorkout()
        {
            // Save the setting in case the app crashes.  We'll reload them next time we start, giving the user a chance to update the data
            Properties.Settings.Default.NumberOfUsers = NumUsers;
            AppPaths.NumUsers = NumUsers;

            // Null slots are written as empty entries so each name stays at the same position as
            // its slot on the next load.
            Properties.Settings.Default.UserProfileNames = string.Join(",", UserProfiles.Select((a) => a == null ? string.Empty : a.Name));
            Properties.Settings.Default.BikeProfileNames = string.Join(",", BikeProfiles.Select((a) => a == null ? string.Empty : a.Name));

            Properties.Settings.Default.ContentType = SelectedContentType.ToString();

            Properties.Settings.Default.Save();

            // The selection can be a plan entry wrapped in WorkoutItemViewModel or a plain
            // Workout from the list. If it is neither, CurrentWorkout keeps its previous value.
            var planItem = SelectedWorkout as WorkoutItemViewModel;
            // Both casts give null when they do not apply, so at most one branch below runs.
            var listWorkout = SelectedWorkout as Workout;

            if (planItem != null)
            {
                AppPaths.Instance.CurrentWorkout = planItem.Workout;
                AppLogger.Log("loaded start of workout def");
            }
            else if (listWorkout != null)
            {
                AppPaths.Instance.CurrentWorkout = listWorkout;
            }

            int numAntChannels, numAntSensors;
            bool contMode;
            // On failure the message was already shown, and the content stays open.
            if (!AreAntChannelsAvailable(out numAntChannels, out numAntSensors, out contMode ))
                return;

            // When no ANT+ channel is needed, no session is made and the content closes straight
            // away.
            if (numAntChannels > 0)
            {
                var session = new TrainingSession();
                session.InitializeAntNetwork();
                AntDeviceBase.AntController.IsContinuousScanningMode = contMode;

                // A session that did not initialize, or a negative result from StartEngine, shuts
                // the network down and keeps the content open.
                if (!session.IsInitialized || AntDeviceBase.AntController.StartEngine() < 0)
                {
                    AntDeviceBase.ShutdownAntNetwork(string.Empty);
                    return;          // return if engine not started
                }
            }

            // Reached only when the channel check passed and the engine, if needed, started.
            FireCloseBoundContent(this, new ActionEventArgs("Close"));
        }

        /// <summary>
        /// Each plan is a list of weeks; each week takes its number and then seven workout slots,
        /// where null and any name GetWorkout cannot find both leave the slot empty.
        /// </summary>
        public void BuildTrainingPlans()
        {
            var plan1 = new TrainingPlan("Sam Porter", "CAT1; 8-Week Training Program");
            // Workouts are looked up by exact name, so renaming a workout file or resource empties
            // the matching slots here without any error.
            plan1.Weeks.Add( new TrainingWeekViewModel(1, null, GetWorkout( "Long Endurance (Current endurance:W > 95% FTP)" ), null, GetWorkout( "Base 2.2 160% x 2min" ), null, GetWorkout("VO2 Max ( Cruise Right )"), null ));
            plan1.Weeks.Add( new TrainingWeekViewModel(2, null, GetWorkout(StringResources.DecodeString(-2144483649)), null, GetWorkout(StringResources.DecodeString(-2144470705)), null, GetWorkout(StringResources.DecodeString(-2144470692)), null ));
            plan1.Weeks.Add( new TrainingWeekViewModel(3, null, GetWorkout(StringResources.DecodeString(-2144470670)), null, GetWorkout(StringResources.DecodeString(-2144470782)), null, GetWorkout(StringResources.DecodeString(-2144470771)), null ));
            plan1.Weeks.Add( new TrainingWeekViewModel(4, null, GetWorkout(StringResources.DecodeString(-2144470759)), null, GetWorkout(StringResources.DecodeString(-2144470745)), null, GetWorkout(StringResources.DecodeString(-2144470732)), null ));

            var plan2 = new TrainingPlan(StringResources.DecodeString(-2144470590), StringResources.DecodeString(-2144470577));
            plan2.Weeks.Add(new TrainingWeekViewModel(1, null, GetWorkout("Long Endurance (Current endurance:W > 95% FTP)"), null, GetWorkout("Base 2.2 160% x 2min"), null, GetWorkout(StringResources.DecodeString(-2144470952)), null));
            plan2.Weeks.Add(new TrainingWeekViewModel(2, null, GetWorkout(StringResources.DecodeString(-2144470934)), null, GetWorkout(StringResources.DecodeString(-2144470922)), null, GetWorkout(StringResources.DecodeString(-2144470771)), null));
            plan2.Weeks.Add(new TrainingWeekViewModel(3, null, GetWorkout(StringResources.DecodeString(-2144471034)), null, GetWorkout(StringResources.DecodeString(-2144471018)), null, GetWorkout(StringResources.DecodeString(-2144471007)), GetWorkout(StringResources.DecodeString(-2144470984))));
            plan2.Weeks.Add(new TrainingWeekViewModel(4, null, GetWorkout(StringResources.DecodeString(-2144470837)), null, GetWorkout(StringResources.DecodeString(-2144470745)), null, GetWorkout(StringResources.DecodeString(-2144470732)), null));

            var plan3 = new TrainingPlan(StringResources.DecodeString(-2144470825), StringResources.DecodeString(-2144470816));
            plan3.Weeks.Add(new TrainingWeekViewModel(1, null, GetWorkout("Long Endurance (Current endurance:W > 95% FTP)"), null, GetWorkout(StringResources.DecodeString(-2144470922)), null, GetWorkout(StringResources.DecodeString(-2144470771)), null));
            plan3.Weeks.Add(new TrainingWeekViewModel(2, null, GetWorkout(StringResources.DecodeString(-2144471034)), null, GetWorkout(StringResources.DecodeString(-2144470230)), null, GetWorkout(StringResources.DecodeString(-2144471007)), GetWorkout(StringResources.DecodeString(-2144470984))));
            plan3.Weeks.Add(new TrainingWeekViewModel(3, null, GetWorkout(StringResources.DecodeString(-2144470219)), null, GetWorkout(StringResources.DecodeString(-2144471018)), null, GetWorkout(StringResources.DecodeString(-2144470079)), GetWorkout("Base 2.2 160% x 2min")));
            plan3.Weeks.Add(new TrainingWeekViewModel(4, null, GetWorkout(StringResources.DecodeString(-2144470837)), null, GetWorkout(StringResources.DecodeString(-2144470745)), null, GetWorkout(StringResources.DecodeString(-2144470732)), null));

            var plan4 = new TrainingPlan(StringResources.DecodeString(-2144470067), StringResources.DecodeString(-2144470020));
            // This plan starts at week 0, and its only workout there is in the last slot.
            plan4.Weeks.Add(new TrainingWeekViewModel(0, null, null, null, null, null, null, GetWorkout("Long Endurance (Current endurance:W > 95% FTP)")));
            plan4.Weeks.Add(new TrainingWeekViewModel(1, null, GetWorkout(StringResources.DecodeString(-2144470461)), null, GetWorkout(StringResources.DecodeString(-2144470443)), null, null, GetWorkout(StringResources.DecodeString(-2144470426))));
            plan4.Weeks.Add(new TrainingWeekViewModel(2, null, GetWorkout(StringResources.DecodeString(-2144470461)), null, GetWorkout(StringResources.DecodeString(-2144470443)), null, null, GetWorkout(StringResources.DecodeString(-2144470934))));
            plan4.Weeks.Add(new TrainingWeekViewModel(3, null, GetWorkout(StringResources.DecodeString(-2144470405)), null, GetWorkout(StringResources.DecodeString(-2144470513)), null, null, GetWorkout(StringResources.DecodeString(-2144470922))));
            plan4.Weeks.Add(new TrainingWeekViewModel(4, null, GetWorkout(StringResources.DecodeString(-2144470405)), null, GetWorkout(StringResources.DecodeString(-2144470513)), null, null, GetWorkout(StringResources.DecodeString(-2144470426))));
            plan4.Weeks.Add(new TrainingWeekViewModel(5, null, GetWorkout(StringResources.DecodeString(-2144470494)), null, GetWorkout(StringResources.DecodeString(-2144470476)), null, null, GetWorkout(StringResources.DecodeString(-2144470934))));
            plan4.Weeks.Add(new TrainingWeekViewModel(6, null, GetWorkout(StringResources.DecodeString(-2144470494)), null, GetWorkout(StringResources.DecodeString(-2144470476)), null, null, GetWorkout("Long Endurance (Current endurance:W > 95% FTP)")));

            var plan5 = new TrainingPlan(StringResources.DecodeString(-2144470325), StringResources.DecodeString(-2144470281));
            // This plan has 12 weeks; every entry gets its own wrapper from GetWorkout, even when
            // the same workout repeats.
            plan5.Weeks.Add(new TrainingWeekViewModel(1, null, null, GetWorkout(StringResources.DecodeString(-2144469692)), null, null, GetWorkout(StringResources.DecodeString(-2144469669)), GetWorkout(StringResources.DecodeString(-2144469650))));
            plan5.Weeks.Add(new TrainingWeekViewModel(2, null, null, GetWorkout(StringResources.DecodeString(-2144469635)), null, null, GetWorkout(StringResources.DecodeString(-2144469744)), GetWorkout(StringResources.DecodeString(-2144469721))));
            plan5.Weeks.Add(new TrainingWeekViewModel(3, null, null, GetWorkout(StringResources.DecodeString(-2144469702)), null, null, GetWorkout(StringResources.DecodeString(-2144469559)), null));
            plan5.Weeks.Add(new TrainingWeekViewModel(4, null, GetWorkout("Long Endurance (Current endurance:W > 95% FTP)"), null, null, null, GetWorkout(StringResources.DecodeString(-2144469540)), GetWorkout(StringResources.DecodeString(-2144469517))));
            plan5.Weeks.Add(new TrainingWeekViewModel(5, null, null, GetWorkout(StringResources.DecodeString(-2144469626)), null, null, GetWorkout(StringResources.DecodeString(-2144469611)), GetWorkout(StringResources.DecodeString(-2144469592))));
            plan5.Weeks.Add(new TrainingWeekViewModel(6, null, null, GetWorkout(StringResources.DecodeString(-2144469569)), null, null, GetWorkout(StringResources.DecodeString(-2144469934)), null));
            plan5.Weeks.Add(new TrainingWeekViewModel(7, null, null, GetWorkout(StringResources.DecodeString(-2144469919)), null, null, GetWorkout(StringResources.DecodeString(-2144469900)), GetWorkout(StringResources.DecodeString(-2144470005))));
            plan5.Weeks.Add(new TrainingWeekViewModel(8, null, GetWorkout("Long Endurance (Current endurance:W > 95% FTP)"), null, null, null, GetWorkout(StringResources.DecodeString(-2144469986)), GetWorkout(StringResources.DecodeString(-2144469971))));
            plan5.Weeks.Add(new TrainingWeekViewModel(9, null, null, GetWorkout(StringResources.DecodeString(-2144469824)), null, null, GetWorkout(StringResources.DecodeString(-2144469801)), null));
            plan5.Weeks.Add(new TrainingWeekViewModel(10, null, GetWorkout(StringResources.DecodeString(-2144469782)), null, null, null, GetWorkout(StringResources.DecodeString(-2144469767)), GetWorkout(StringResources.DecodeString(-2144469876))));
            plan5.Weeks.Add(new TrainingWeekViewModel(11, null, GetWorkout(StringResources.DecodeString(-2144469853)), null, null, null, GetWorkout(StringResources.DecodeString(-2144469834)), null));
            plan5.Weeks.Add(new TrainingWeekViewModel(12, null, GetWorkout(StringResources.DecodeString(-2144469179)), null, GetWorkout(StringResources.DecodeString(-2144469160)), GetWorkout(StringResources.DecodeString(-2144469137)), null, null));

            // Plans are appended in this order, which is the order the view lists them.
            this.trainingPlans.Add(plan1);
            this.trainingPlans.Add(plan2);
            this.trainingPlans.Add(plan3);
            this.trainingPlans.Add(plan4);
            this.trainingPlans.Add(plan5);
        }

        /// <summary>
        /// Null if no loaded workout has exactly this name, so a plan day naming a missing workout
        /// stays empty, as the plan's null days are. Embedded workouts are loaded first,
        /// so they win over external files with the same name. Each call creates a new wrapper.
        /// </summary>
        private WorkoutItemViewModel GetWorkout(string name)
        {
            Workout workout = this.allWorkoutDefinitions.FirstOrDefault(c => c.WorkoutName == name);
            return workout == null ? null : new WorkoutItemViewModel(workout);
        }



        /// <summary>
        /// Resorts the current filtered set at once, using the stored search text.
        /// </summary>
        public void SetWorkoutSortOrder(string field)
        {
            sortField = field;
            ApplyFilterAndSort();
        }

        /// <summary>
        /// Works from the full loaded list each time, so clearing the search brings back every
        /// definition.
        /// </summary>
        public void ApplyFilterAndSort()
        {
            List<Workout> defsToFilter;

            // The text is used as a regular expression, case-insensitive, matched anywhere in the
            // name or the type; "base" matches "Base 2.2 160% x 2min".
            if (!string.IsNullOrEmpty(searchText))
            {
                // Text that is not a whole pattern yet, such as an open bracket, leaves the list
                // as it is.
                try
                {
                    defsToFilter = this.allWorkoutDefinitions.Where((c) =>
                        Regex.Match(c.WorkoutName, this.searchText, RegexOptions.IgnoreCase).Success
                        || Regex.Match(c.WorkoutType, this.searchText, RegexOptions.IgnoreCase).Success
                    ).ToList();
                }
                catch (ArgumentException)
                {
                    return;
                }
            }
            else
                defsToFilter = this.allWorkoutDefinitions.ToList();


            // Every order is ascending; OrderBy is stable, so workouts with equal keys keep their
            // loaded order, embedded before external.
            if (sortField == "Type")
                WorkoutDefinitionList = defsToFilter.OrderBy((a) => a.WorkoutType).ToList();
            else if (sortField == "Duration")
                WorkoutDefinitionList = defsToFilter.OrderBy((a) => a.WorkoutMinutes).ToList();
            else if (sortField == "Intensity")
                WorkoutDefinitionList = defsToFilter.OrderBy((a) => a.Intensity).ToList();
            else if (sortField == "Load")
                WorkoutDefinitionList = defsToFilter.OrderBy((a) => a.TrainingLoad).ToList();
            else
                WorkoutDefinitionList = defsToFilter.OrderBy((a) => a.WorkoutName).ToList();

        }

        /// <summary>
        /// Every found workout is kept, so a name can appear twice when an embedded and an external
        /// definition share it.
        /// </summary>
        private void LoadWorkouts()
        {
            var sw = new Stopwatch();

            sw.Start();

            // Get the embedded definitions
            var assembly = Assembly.GetExecutingAssembly();
      
            // Only resources whose names start with the given prefix are read as workouts; others
            // are skipped.
            foreach (var resource in ManifestResources.GetAllResourceNames(assembly))
            {
                if (resource.StartsWith(StringResources.DecodeString(-2144469222)))
                {
                    using ( var stream = assembly.GetManifestResourceStream(resource) )
                    {
                        if ( stream != null )
                        {
                            using (var reader = new StreamReader(stream))
                            {
                                var fileContents = reader.ReadToEnd();
                                // The whole resource is read into a string before parsing; a null
                                // result skips that resource.
                                var definition = Workout.FromXml(new StringReader(fileContents));


                                if (definition != null)
                                    allWorkoutDefinitions.Add(definition);
                            }
                        }
                    }
                }
            }

            // The folder path is appended directly to dataRoot, so dataRoot must carry its own
            // trailing separator if the path needs one.
            var folder = AppPaths.dataRoot + StringResources.DecodeString(-2144469193);

            // Creating the folder first means GetFiles finds an empty folder instead of throwing
            // when it does not exist yet.
            Directory.CreateDirectory(folder);
            AppLogger.Log("Loading definitions from folder " + folder);

            // Now get external definitions.
            var definitionFiles = Directory.GetFiles(folder, StringResources.DecodeString(-2144493561), System.IO.SearchOption.AllDirectories);
            AppLogger.Log(definitionFiles.Length + " external workout definitions" );
            // Subfolders are searched too; a file that LoadFromFile returns as null is skipped.
            foreach (var file in definitionFiles)
            {
                var definition = Workout.LoadFromFile(file);

                if (definition != null)
                    allWorkoutDefinitions.Add(definition);
            }

            sw.Stop();

            // ApplyFilterAndSort replaces this list straight after, with the search text still
            // unset at this point, so the result is all definitions in the current sort order.
            WorkoutDefinitionList = allWorkoutDefinitions.ToList();
            ApplyFilterAndSort();

            // Picks the first workout in the sorted list as the default selection; with no
            // definitions nothing is selected.
            if (workoutDefinitionList.Count > 0)
                defaultWorkout.SelectedItem = workoutDefinitionList.First();

        }

        /// <summary>
        /// The selection from a click is never optional.
        /// </summary>
        private void WorkoutButtonClicked(object workoutSelection)
        {
            SelectItemMethod(workoutSelection, false);
        }
    }
}
