using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using VelvaVo.Core.Sensors;
using VelvaVo.Core.ViewModels;
using VelvaVo.Core.WebServices;
using VelvaVo.Properties;
using VelvaVo.Sensors.BLE;
using VelvaVo.Profiles;

namespace App.Profiles
{
    /// <summary>
    /// Backs the rider profile screen. The UI edits CopyOfSelectedUserProfile, and changes reach
    /// SelectedUserProfile and its file only through SaveChanges.
    /// </summary>
    public sealed class UserProfilesViewModel : ViewModelBase
    {
        /// <summary>
        /// True only while SaveChanges runs. Its reload reselects profiles, and without this flag
        /// every reselect would trigger the unsaved-changes prompt again from inside the save.
        /// </summary>
        bool _isSettingSelectedProfile;

        public UserProfilesViewModel()
        {
            GetHeartRateMonitorDevicesCommand = new RelayCommand(a =>
            {
                // An unpaired device starts a search. A paired one has its identifier reset
                // instead, so the same command both searches and unpairs.
                if (CopyOfSelectedUserProfile.HeartRateServiceDevice.DeviceIdentifier == DeviceBase.UnpairedDeviceText)
                {
                    // Results of an earlier search are disposed first, so the list holds only this
                    // search's devices.
                    DisposeDevices();

                    if (CopyOfSelectedUserProfile.HeartRateServiceDevice is AntDeviceBase)
                    {
                        var devices = ((AntDeviceBase)CopyOfSelectedUserProfile.HeartRateServiceDevice).SearchForDevices();
                        foreach (var dev in devices)
                        {
                            // One physical ANT device can report several services, so only the
                            // heart-rate ones are listed.
                            var hrm = dev as IHeartRateService;
                            if (hrm != null)
                            {
                                HeartRateServiceDevices.Add(hrm);
                            }
                        }

                        // Muscle oxygen sensors are searched for with the heart rate monitors.
                        var oxygenSearch = new MuscleOxygenSensor(0);
                        foreach (var dev in oxygenSearch.SearchForDevices())
                        {
                            AntMuscleOxygenMonitors.Add(dev);
                        }
                        oxygenSearch.Dispose();
                        oxygenSearch.ReleaseChannel();
                    }
                    else if (CopyOfSelectedUserProfile.HeartRateServiceDevice is BleDeviceBase)
                    {
                        // BLE discovery runs without being awaited. The list fills when discovery
                        // finishes, after this command has returned.
                        ConnectToBleHrmAsync();
                        return;
                    }
                }
                else
                {
                    if (CopyOfSelectedUserProfile.HeartRateServiceDevice is AntDeviceBase)
                    {
                        CopyOfSelectedUserProfile.HRMUniqueIdentifier = "LastAntHrm";
                    }
                    else if (CopyOfSelectedUserProfile.HeartRateServiceDevice is BleDeviceBase)
                    {
                        CopyOfSelectedUserProfile.HRMUniqueIdentifier = "";
                    }
                }
            });

            ClearAllDevicesCommand = new RelayCommand(ClearAllDevices);

            NewUserProfileCommand = new RelayCommand(NewUserProfile);

            SaveUserProfileCommand = new RelayCommand(SaveUserProfile);

            DeleteUserProfileCommand = new RelayCommand(DeleteUserProfile);

            HeartRateServiceDevices = new DeviceList();

            AntMuscleOxygenMonitors = new DeviceList();

            SelectDeviceCommand = new RelayCommand(SelectDeviceCommand_Executed);

            ConnectStravaCommand = new RelayCommand(ConnectStravaCommand_Executed);

            DisconnectStravaCommand = new RelayCommand(DisconnectStravaCommand_Executed);

            ConnectSportTracksCommand = new RelayCommand(a => {
                WebBrowser myWebBrowser = new WebBrowser();
                myWebBrowser.Source = new Uri(SportTracks.GetAuthorizationUrl());
                myWebBrowser.LoadCompleted += async (s, e) => {
                    string url = e.Uri.ToString();
                    // Sign-in ends with a redirect to localhost:1901, and that address is where
                    // the code is read.
                    if (url.Contains("localhost:1901")) {
                        string authcode = url.Replace(@"http://localhost:1901/?code=", "").Replace("localhost:1901", "").Replace(@"/?code=", "").Replace("&scope=fitness:read_write", "").Replace("&action=accepted", "");
                        // Only the refresh token is stored. The access token is used once here to
                        // fetch the athlete name.
                        var refreshToken = await SportTracks.GetRefreshToken(authcode);
                        var token = await SportTracks.RefreshAccessToken(refreshToken);
                        // These values land on the copy and take effect only when the profile is
                        // saved.
                        CopyOfSelectedUserProfile.SportTracksRefreshToken = refreshToken;
                        CopyOfSelectedUserProfile.SportTracksName = await SportTracks.GetAthleteName(token.AccessToken);
                        _authWindow.Close();
                    }
                };

                _authWindow = new Window() {
                    Content = myWebBrowser,
                    WindowStyle = WindowStyle.ToolWindow
                };

                _authWindow.Show();
            });

            DisconnectSportTracksCommand = new RelayCommand(async a => {
                CopyOfSelectedUserProfile.SportTracksRefreshToken = String.Empty;
                CopyOfSelectedUserProfile.SportTracksName = String.Empty;
            });

            LoadUserProfiles();
        }
        #region Public Properties

        public List<IHeartRateService> HeartRateSources
        {
            get { return ServiceFactory<IHeartRateService>.GetAllServices(); }
        }

        readonly string _noUserProfilesText = "No profiles selected or created.\nClick New User Profile from the main bar." +
                                              Environment.NewLine + Environment.NewLine +
                                              "Create/pick a user profile to enable app settings and receive riding data." +
                                              Environment.NewLine + Environment.NewLine +
                                              "A User Profile is just setup for your rider weight and speedo and power size.";

        public string NoUserProfilesText
        {
            get { return _noUserProfilesText; }
        }

        public string WeightText
        {
            get { return Settings.Default.IsMetric ? "Weight (kg)" : "Weight (lbs)"; }
        }

        /// <summary>
        /// The list of devices that are services for the device. These are IHeartRate.
        /// By ANT spec, some devices require extra information hence a heart rate monitor can
        /// contain a speed service and a heart rate service, creating two found devices from one
        /// physical device.
        /// </summary>
        public DeviceList HeartRateServiceDevices { get; private set; }

        public DeviceList AntMuscleOxygenMonitors { get; private set; }

        RiderProfile selectedUserProfile;
        /// <summary>
        /// This is the actual profile for the application.
        /// Shouldn't be modified outside of saves,
        /// Instead modify the CopyOfSelectedUserProfile
        /// </summary>
        public RiderProfile SelectedUserProfile {
            get { return selectedUserProfile; }
            set {
                // The check is by reference, so reselecting the same instance keeps the current
                // copy and its edits.
                if (value == null || ReferenceEquals(value, selectedUserProfile))
                    return;

                // This must run before selectedUserProfile is replaced, because it compares the
                // outgoing profile with its copy.
                ConfirmDiscardChanges();
                // A save there reloads the list, so the chosen profile is taken from the list as
                // it now stands.
                int index = UserProfileList.IndexOf(value);
                if (index >= 0)
                    value = UserProfileList[index];

                selectedUserProfile = value;

                OnPropertyChanged("SelectedUserProfile");

                //When we change the selected one we also 
                //Get a copy to make changes to without damaging the original
                CopyOfSelectedUserProfile = selectedUserProfile.GetCopy();

                // Devices found for the previous profile are released when the selection changes.
                DisposeDevices();

                CopyOfSelectedUserProfile.PropertyChanged += CopyOfSelectedUserProfile_PropertyChanged;
            }
        }


        RiderProfile copyOfSelectedUserProfile;
        /// <summary>
        /// This is the copy of SelectedUserProfile's value that is modifiable.
        /// The UI should bind to this and modify it. Once modified it can be
        /// saved to restore it's values to SelectedUserProfile.
        /// </summary>
        public RiderProfile CopyOfSelectedUserProfile {
            get { return copyOfSelectedUserProfile; }
            set {
                copyOfSelectedUserProfile = value;
                OnPropertyChanged("CopyOfSelectedUserProfile");
            }
        }

        void CopyOfSelectedUserProfile_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "HeartRateServiceDevice") {
                // The listed devices are released, and clearing the list unselects the radio
                // button.
                foreach (var d in HeartRateServiceDevices) {
                    d.Dispose();
                }
                HeartRateServiceDevices.Clear();
            }
        }

        readonly ObservableCollection<RiderProfile> userProfileList = new ObservableCollection<RiderProfile>();
        /// <summary>
        /// The user profiles loaded from the profile directory, if any. Observable.
        /// </summary>
        public ObservableCollection<RiderProfile> UserProfileList
        {
            get { return userProfileList; }
        }

        #endregion

        #region Bound Commands

        #region Save User Profile

        public ICommand SaveUserProfileCommand { get; private set; }

        /// <summary>
        /// If the user selects yes and wants to delete the selected user profile, then we 
        /// delete the selected one and load the first one in our list, if any.
        /// </summary>
        /// <param name="o"></param>
        void DeleteUserProfile(object o)
        {
            //Ask the user if they want to delete the user profile
            var res = MessageDialogs.ShowMessageWithButtons("Are you sure you want to permanently delete this user profile? This cannot be undone.", "Delete User Profile", MessageBoxButton.YesNo);
            if (res == MessageBoxResult.Yes)
            {
                // The file name format must match the one used in SaveChanges. For example, a
                // profile named "Rider1" maps to dataRoot + "DefaultProfile_Rider1.json".
                string path = AppPaths.dataRoot + "DefaultProfile_" + SelectedUserProfile.Name + ".json";
                File.Delete(path);
                // Reloading selects the first remaining profile, or a fresh unsaved one if none
                // are left. The flag drops the deleted profile's edits without a prompt.
                _isSettingSelectedProfile = true;
                LoadUserProfiles();
                _isSettingSelectedProfile = false;
            }
        }

        public ICommand DeleteUserProfileCommand { get; private set; }
        #endregion

        #region New User Profile

        void NewUserProfile(object o)
        {
            // Assigning through the setter brings up the unsaved-changes prompt. Nothing is
            // written to disk until the profile is saved.
            SelectedUserProfile = new RiderProfile("New User Profile", string.Empty, GenderEnum.Male, DateTime.Now.AddYears(-25), 175D, 150);
        }

        public ICommand NewUserProfileCommand { get; private set; }
        #endregion

        public ICommand GetHeartRateMonitorDevicesCommand { get; private set; }
        public ICommand ClearAllDevicesCommand { get; private set; }
        public ICommand SelectDeviceCommand { get; private set; }

        public ICommand ConnectStravaCommand { get; private set; }
        public ICommand DisconnectStravaCommand { get; private set; }

        public ICommand ConnectSportTracksCommand { get; private set; }
        public ICommand DisconnectSportTracksCommand { get; private set; }

        void DisconnectStravaCommand_Executed(object o) {
            CopyOfSelectedUserProfile.StravaAccessToken = String.Empty;
            CopyOfSelectedUserProfile.StravaName = String.Empty;
        }

        Window _authWindow;
        void ConnectStravaCommand_Executed(object o) {

            WebBrowser myWebBrowser = new WebBrowser();
            myWebBrowser.Source = new Uri(Strava.GetAuthorizationUrl());
            myWebBrowser.LoadCompleted += StravaLoginComplete;

            _authWindow = new Window() {
                Content = myWebBrowser,
                WindowStyle = WindowStyle.ToolWindow
            };

            _authWindow.Show();
        }

        async void StravaLoginComplete(object sender, NavigationEventArgs e) {
            var url = e.Uri.ToString();
            if (url.Contains("localhost:1901")) {
                string authcode = url.Replace(@"http://localhost:1901/?code=", "").Replace("localhost:1901", "").Replace(@"/?code=", "").Replace("&scope=view_private,write&state=", "");
                var token = await Strava.GetAccessToken(authcode);
                CopyOfSelectedUserProfile.StravaAccessToken = token;
                CopyOfSelectedUserProfile.StravaName = await Strava.GetAthleteName(token);
                _authWindow.Close();
            }
        }


        void SelectDeviceCommand_Executed(object o) {
            //If we have multiple Hrm we try to set the right selection
            if (HeartRateServiceDevices.Count > 0) {
                //Get the clicked actual device object
                var device = o as IHeartRateService;

                if (device != null) {
                    //Set our copy user profiles device to the right one
                    CopyOfSelectedUserProfile.HRMUniqueIdentifier = device.UniqueDeviceIdentifier;
                    //Forces radiobutton to be clicked
                    DisposeDevices();
                }
            }

            //If we have multiple Amo
            if (AntMuscleOxygenMonitors.Count > 0) {
                // The clicked item is tested against both kinds. After a heart-rate pick,
                // DisposeDevices has already emptied both lists, so this block is skipped.
                var device = o as MuscleOxygenSensor;

                if (device != null) {
                    CopyOfSelectedUserProfile.MuscleOxygenDeviceId = device.DeviceId;
                    DisposeDevices();
                }
            }
        }
        #endregion

        #region Private Methods

        //Saves the changes made to CopyOfSelectedUserProfile
        void SaveUserProfile(object o) {
            SaveChanges();
        }

        void ClearAllDevices(object o) {
            DisposeDevices();
        }

        #endregion

        /// <summary>
        /// Each device is disposed first and the lists are cleared afterwards. Clearing inside the
        /// foreach would modify the collection being enumerated.
        /// </summary>
        public void DisposeDevices() {
            //kill all those extra hrms like a bad boss
            foreach (var d in AntMuscleOxygenMonitors) {
                d.Dispose();
                // A found muscle oxygen sensor holds the channel its constructor opened.
                ((AntDeviceBase)d).ReleaseChannel();
            }

            foreach (var d in HeartRateServiceDevices) {
                d.Dispose();
            }

            AntMuscleOxygenMonitors.Clear();
            HeartRateServiceDevices.Clear();
        }

        async void ConnectToBleHrmAsync() {
            var discovered = await BleHeartRateMonitorDevice.GetAvaiilableBleHrmDevices();
            // An empty result leaves the list as it was.
            if (discovered.Count > 0) {
                foreach (var dev in discovered) {
                    // Listed devices are already receiving data, and DisposeDevices is what
                    // releases them.
                    dev.StartReceivingData();
                    HeartRateServiceDevices.Add(dev);
                }
            }
        }

        public void LoadUserProfiles()
        {
            // The list is rebuilt from disk each time, and null entries are skipped.
            UserProfileList.Clear();
            var profiles = RiderProfile.GetUserProfiles();
            foreach (var userProfile in profiles)
            {
                if (userProfile != null)
                    UserProfileList.Add(userProfile);
            }

            //If we have loaded a user profile, make sure to set the default
            if (userProfileList.Count > 0)
            {
                // This goes through the setter, so it prompts about unsaved edits unless a save is
                // running.
                SelectedUserProfile = userProfileList[0];
            }
            //Otherwise give them a new one
            else
            {
                SelectedUserProfile = new RiderProfile("New User Profile", string.Empty, GenderEnum.Male, DateTime.Now.AddYears(-25), 175D, 150);
            }
        }

        /*
         * Once we hit this function we're going to check if there is an unsaved profile.
        * If there is and we're not saving.
        * Prompt the user for them to save if they want.
        * If they do then we save the changes to the unsaved profile
        * If they dont then we reset the copy to the saved profile.
        */
        public void ConfirmDiscardChanges() {
            if (selectedUserProfile == null)
                return;

            // Any difference reported by RiderProfile.Equals counts as an unsaved change.
            bool equalObject = selectedUserProfile.Equals(copyOfSelectedUserProfile);
            //Only asks if it's still not saved and we are not in the middle of saving
            if (!equalObject && !_isSettingSelectedProfile)
            {
                //Notify the user they have unsaved changes
                var result = MessageDialogs.ShowMessageWithButtons("You have made unsaved changes to the current profile. Would you like to save your changes in the current profile before closing?", "Unsaved Changes", MessageBoxButton.YesNo);
                //If yes, then save the changes
                if (result == MessageBoxResult.Yes) {
                    SaveChanges();
                } else {
                    // Choosing No throws the edits away by copying the saved profile again.
                    CopyOfSelectedUserProfile = selectedUserProfile.GetCopy();
                }
            }
        }

        /// <summary>
        /// Copies changed data from the copy vm to the base selectedprofile
        /// </summary>
        void SaveChanges()
        {
            // FTP must be at least 1. A rejected save changes no file and leaves the flag
            // untouched.
            if (copyOfSelectedUserProfile.Ftp <= 0)
            {
                MessageDialogs.ShowMessageWithTitle("FTP value needs to be 1 Watt or more.", "Bad FTP");
                return;
            }

            _isSettingSelectedProfile = true;

            //black magic that saves the name to the right file
            var oldName = CopyOfSelectedUserProfile.Name;
            // On a rename, the old file is moved to the new name before saving, so no file is left
            // under the old name. File.Move throws if the new name already exists, and then
            // nothing is saved.
            if (selectedUserProfile.Name != copyOfSelectedUserProfile.Name) {
                var newpath = AppPaths.dataRoot + "DefaultProfile_" + copyOfSelectedUserProfile.Name + ".json";
                var oldpath = AppPaths.dataRoot + "DefaultProfile_" + selectedUserProfile.Name + ".json";
                if (File.Exists(oldpath)) {
                    try {
                        File.Move(oldpath, newpath);
                    }
                    catch (IOException moveException) {
                        MessageDialogs.ShowMessage(moveException.Message);
                        _isSettingSelectedProfile = false;
                        return;
                    }
                }
            }

            //Update the copy to the file
            CopyOfSelectedUserProfile.SaveUserProfile();
            //Refresh it
            LoadUserProfiles();

            //Set the current selected profile again to update stuff
            foreach (var prof in UserProfileList)
                if (prof.Name == oldName)
                    SelectedUserProfile = prof;

            _isSettingSelectedProfile = false;
        }
    }
}
