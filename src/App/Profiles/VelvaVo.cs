/*
 * Backs a WPF bike-profile editor. Profiles are loaded from data files into an observable list,
 * one is selected, and edits go to a clone of it so the selection can be compared with its edits,
 * saved or discarded. Commands search for power, speed and cadence devices through the working
 * copy's current device and fill three device lists; picking a device writes its unique identifier
 * back into the copy. Saving, deleting and loading all rebuild the list and reselect a profile,
 * and a saving flag keeps the discard prompt quiet during those reloads. A converter formats a
 * minute count as hours-and-minutes text.
 */
using VelvaVo.Core.Sensors;
using VelvaVo.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
namespace App.Profiles
{
	public sealed class BikeProfilesViewModel : ViewModelBase
	{
		private readonly ObservableCollection<BikeProfile> bikeProfiles = new ObservableCollection<BikeProfile>();

		/// <summary>
		/// Three resource strings joined with a blank line between each, since every gap is two
		/// line breaks.
		/// </summary>
		private readonly string noBikeProfilesText = string.Concat(new string[]
		{
			StringResources.DecodeString(-2144481307),
			Environment.NewLine,
			Environment.NewLine,
			StringResources.DecodeString(-2144481368),
			Environment.NewLine,
			Environment.NewLine,
			StringResources.DecodeString(-2144481591)
		});

		/// <summary>
		/// Set while a save, delete or reload is changing the selection, so that
		/// ConfirmDiscardChanges does not prompt in the middle of it.
		/// </summary>
		private bool isSaving;

		private BikeProfile selectedBikeProfile;

		/// <summary>
		/// The working copy that the view edits. The selected profile stays untouched until a save,
		/// so Equals between the two tells whether there are unsaved edits.
		/// </summary>
		private BikeProfile copyOfSelectedBikeProfile;

		private DeviceList powerServiceDevices;

		private DeviceList speedServiceDevices;

		private DeviceList cadenceServiceDevices;

		private ICommand getPowerDevicesCommand;

		private ICommand getSpeedDevicesCommand;

		private ICommand getCadenceDevicesCommand;

		private ICommand clearAllDevicesCommand;

		private ICommand selectDeviceCommand;

		/// <summary>
		/// Each read calls the factory again instead of keeping a list.
		/// </summary>
		public List<IPowerService> PowerSources
		{
			get
			{
				return ServiceFactory<IPowerService>.GetAllServices();
			}
		}

		public List<ISpeedService> SpeedSources
		{
			get
			{
				return ServiceFactory<ISpeedService>.GetAllServices();
			}
		}

		public List<ICadenceService> CadenceSources
		{
			get
			{
				return ServiceFactory<ICadenceService>.GetAllServices();
			}
		}

		public string NoBikeProfilesText
		{
			get
			{
				return this.noBikeProfilesText;
			}
		}

		public BikeProfile SelectedBikeProfile
		{
			get
			{
				return this.selectedBikeProfile;
			}
			set
			{
				// A null value, or the profile that is already selected, changes nothing and gives
				// no discard prompt.
				if (value == null || object.ReferenceEquals(value, this.selectedBikeProfile))
				{
					return;
				}
				this.ConfirmDiscardChanges();
				// A save there reloads the list, so the chosen profile is taken from the list as
				// it now stands.
				int index = this.BikeProfileList.IndexOf(value);
				if (index >= 0)
				{
					value = this.BikeProfileList[index];
				}
				this.selectedBikeProfile = value;
				base.OnPropertyChanged(StringResources.DecodeString(-2144485051));
				// The copy is made after the selection is set, so a save inside
				// ConfirmDiscardChanges cannot leave a copy of the old profile behind.
				this.CopyOfSelectedBikeProfile = this.selectedBikeProfile.Clone();
				this.ResetDevices();
				// Every new copy gets its own handler. A change to any of the three watched
				// properties empties the device lists, because they no longer match the copy's
				// devices.
				this.CopyOfSelectedBikeProfile.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
				{
					if (e.PropertyName == StringResources.DecodeString(-2144489662) || e.PropertyName == StringResources.DecodeString(-2144489714) || e.PropertyName == StringResources.DecodeString(-2144489700))
					{
						this.ResetDevices();
					}
				};
			}
		}

		public BikeProfile CopyOfSelectedBikeProfile
		{
			get
			{
				return this.copyOfSelectedBikeProfile;
			}
			set
			{
				this.copyOfSelectedBikeProfile = value;
				base.OnPropertyChanged(StringResources.DecodeString(-2144485021));
			}
		}

		public ObservableCollection<BikeProfile> BikeProfileList
		{
			get
			{
				return this.bikeProfiles;
			}
		}

		/// <summary>
		/// Only the constructor replaces these lists; after that they are filled and cleared in
		/// place, so no change event is raised for them.
		/// </summary>
		public DeviceList PowerServiceDevices
		{
			get
			{
				return this.powerServiceDevices;
			}
			private set
			{
				this.powerServiceDevices = value;
			}
		}

		public DeviceList SpeedServiceDevices
		{
			get
			{
				return this.speedServiceDevices;
			}
			private set
			{
				this.speedServiceDevices = value;
			}
		}

		public DeviceList CadenceServiceDevices
		{
			get
			{
				return this.cadenceServiceDevices;
			}
			private set
			{
				this.cadenceServiceDevices = value;
			}
		}

		public ICommand GetPowerDevicesCommand
		{
			get
			{
				return this.getPowerDevicesCommand;
			}
			private set
			{
				this.getPowerDevicesCommand = value;
			}
		}

		public ICommand GetSpeedDevicesCommand
		{
			get
			{
				return this.getSpeedDevicesCommand;
			}
			private set
			{
				this.getSpeedDevicesCommand = value;
			}
		}

		public ICommand GetCadenceDevicesCommand
		{
			get
			{
				return this.getCadenceDevicesCommand;
			}
			private set
			{
				this.getCadenceDevicesCommand = value;
			}
		}

		public ICommand ClearAllDevicesCommand
		{
			get
			{
				return this.clearAllDevicesCommand;
			}
			private set
			{
				this.clearAllDevicesCommand = value;
			}
		}

		public ICommand SelectDeviceCommand
		{
			get
			{
				return this.selectDeviceCommand;
			}
			private set
			{
				this.selectDeviceCommand = value;
			}
		}

		public BikeProfilesViewModel()
		{
			this.GetPowerDevicesCommand = new RelayCommand(new Action<object>(this.GetPowerDevices));
			this.GetSpeedDevicesCommand = new RelayCommand(new Action<object>(this.GetSpeedDevices));
			// Works the same way as GetPowerDevices, but for the cadence device and identifier.
			this.GetCadenceDevicesCommand = new RelayCommand(delegate(object parameter)
			{
				ICadenceService cadenceServiceDevice = this.CopyOfSelectedBikeProfile.CadenceServiceDevice;
				if (cadenceServiceDevice.DeviceIdentifier == DeviceBase.UnpairedDeviceText)
				{
					this.ResetDevices();
					List<IDeviceBase> list = cadenceServiceDevice.SearchForDevices();
					foreach (IDeviceBase device in list)
					{
						ICadenceService cadenceService = device as ICadenceService;
						if (cadenceService != null)
						{
							this.CadenceServiceDevices.Add(cadenceService);
						}
					}
					return;
				}
				this.CopyOfSelectedBikeProfile.CadenceUniqueIdentifier = StringResources.DecodeString(-2144499176);
			});
			this.ClearAllDevicesCommand = new RelayCommand(new Action<object>(this.ClearAllDevices));
			this.SelectDeviceCommand = new RelayCommand(new Action<object>(this.SelectDevice));
			this.PowerServiceDevices = new DeviceList();
			this.SpeedServiceDevices = new DeviceList();
			this.CadenceServiceDevices = new DeviceList();
			// Runs last because selecting the first profile calls ResetDevices, which iterates all
			// three device lists, so they must already exist.
			this.LoadProfiles();
		}

		private void SelectDevice(object parameter)
		{
			// ResetDevices empties all three lists after the first match, so later blocks find a
			// count of zero. At most one identifier is set per call, even for a device that
			// implements several of these interfaces.
			if (this.PowerServiceDevices.Count > 0)
			{
				IPowerService powerService = parameter as IPowerService;
				if (powerService != null)
				{
					this.CopyOfSelectedBikeProfile.PowerUniqueIdentifier = powerService.UniqueDeviceIdentifier;
					this.ResetDevices();
				}
			}
			if (this.SpeedServiceDevices.Count > 0)
			{
				ISpeedService speedService = parameter as ISpeedService;
				if (speedService != null)
				{
					this.CopyOfSelectedBikeProfile.SpeedUniqueIdentifier = speedService.UniqueDeviceIdentifier;
					this.ResetDevices();
				}
			}
			if (this.CadenceServiceDevices.Count > 0)
			{
				ICadenceService cadenceService = parameter as ICadenceService;
				if (cadenceService != null)
				{
					this.CopyOfSelectedBikeProfile.CadenceUniqueIdentifier = cadenceService.UniqueDeviceIdentifier;
					this.ResetDevices();
				}
			}
		}

		private void ClearAllDevices(object parameter)
		{
			this.ResetDevices();
		}

		private void GetPowerDevices(object parameter)
		{
			IPowerService powerServiceDevice = this.CopyOfSelectedBikeProfile.PowerServiceDevice;
			// A search happens only when the copy's device reports the unpaired text. Otherwise
			// the command writes a fixed resource string into PowerUniqueIdentifier and does not
			// search.
			if (powerServiceDevice.DeviceIdentifier == DeviceBase.UnpairedDeviceText)
			{
				// Any earlier search results are disposed first, so only this search's devices are
				// shown.
				this.ResetDevices();
				List<IDeviceBase> list = powerServiceDevice.SearchForDevices();
				foreach (IDeviceBase device in list)
				{
					// Results that are not power services are dropped.
					IPowerService powerService = device as IPowerService;
					if (powerService != null)
					{
						this.PowerServiceDevices.Add(powerService);
					}
				}
				return;
			}
			this.CopyOfSelectedBikeProfile.PowerUniqueIdentifier = StringResources.DecodeString(-2144499176);
		}

		private void GetSpeedDevices(object parameter)
		{
			ISpeedService speedServiceDevice = this.CopyOfSelectedBikeProfile.SpeedServiceDevice;
			if (speedServiceDevice.DeviceIdentifier == DeviceBase.UnpairedDeviceText)
			{
				this.ResetDevices();
				List<IDeviceBase> list = speedServiceDevice.SearchForDevices();
				foreach (IDeviceBase device in list)
				{
					ISpeedService speedService = device as ISpeedService;
					if (speedService != null)
					{
						this.SpeedServiceDevices.Add(speedService);
					}
				}
				return;
			}
			this.CopyOfSelectedBikeProfile.SpeedUniqueIdentifier = StringResources.DecodeString(-2144499176);
		}

		public void ResetDevices()
		{
			// Each device is disposed before the lists are cleared; clearing first would lose the
			// references needed to dispose them.
			foreach (IDeviceBase device in this.PowerServiceDevices)
			{
				device.Dispose();
			}
			foreach (IDeviceBase device in this.SpeedServiceDevices)
			{
				device.Dispose();
			}
			foreach (IDeviceBase device in this.CadenceServiceDevices)
			{
				device.Dispose();
			}
			this.PowerServiceDevices.Clear();
			this.CadenceServiceDevices.Clear();
			this.SpeedServiceDevices.Clear();
		}

		public void DeleteSelectedProfile()
		{
			// The file path is built from the saved name, not the working copy's name.
			// LoadProfiles then selects the first remaining profile; the flag drops the deleted
			// profile's edits without a prompt.
			string path = AppPaths.dataRoot + StringResources.DecodeString(-2144489857) + this.selectedBikeProfile.Name + StringResources.DecodeString(-2144489968);
			System.IO.File.Delete(path);
			this.isSaving = true;
			this.LoadProfiles();
			this.isSaving = false;
		}

		public void SaveSelectedProfile()
		{
			this.isSaving = true;
			// The name is kept because LoadProfiles replaces the list and selects its first entry.
			// The loop below uses it to find the saved profile again.
			string name = this.CopyOfSelectedBikeProfile.Name;
			// On rename, the old file is moved to the new name before saving, so the old name
			// doesn't linger as a second profile. File.Move throws if the destination already
			// exists, and then nothing is saved.
			if (this.selectedBikeProfile.Name != this.copyOfSelectedBikeProfile.Name)
			{
				string destFileName = AppPaths.dataRoot + StringResources.DecodeString(-2144489857) + this.copyOfSelectedBikeProfile.Name + StringResources.DecodeString(-2144489968);
				string sourceFileName = AppPaths.dataRoot + StringResources.DecodeString(-2144489857) + this.selectedBikeProfile.Name + StringResources.DecodeString(-2144489968);
				if (System.IO.File.Exists(sourceFileName))
				{
					try
					{
						System.IO.File.Move(sourceFileName, destFileName);
					}
					catch (IOException moveException)
					{
						MessageDialogs.ShowMessage(moveException.Message);
						this.isSaving = false;
						return;
					}
				}
			}
			// The copy is saved, not the selected profile, so the edits reach the file.
			this.CopyOfSelectedBikeProfile.SaveToFile();
			this.LoadProfiles();
			// When several loaded profiles share the name, the last one wins. When the match is
			// the first entry, which LoadProfiles already selected, the setter returns early and
			// keeps the fresh copy.
			foreach (BikeProfile current in this.BikeProfileList)
			{
				if (current.Name == name)
				{
					this.SelectedBikeProfile = current;
				}
			}
			this.isSaving = false;
		}

		public void LoadProfiles()
		{
			this.BikeProfileList.Clear();
			// Profiles flagged IsFakeBikeProfile are removed and null entries are skipped, so
			// neither ever appears in the list.
			List<BikeProfile> profiles = BikeProfile.LoadAll();
			profiles.RemoveAll(profile => profile.IsFakeBikeProfile);
			foreach (BikeProfile current in profiles)
			{
				if (current != null)
				{
					this.BikeProfileList.Add(current);
				}
			}
			if (this.bikeProfiles.Count > 0)
			{
				this.SelectedBikeProfile = this.bikeProfiles[0];
				return;
			}
			// With no stored profiles, a profile built from a resource name and these constructor
			// values becomes the selection. It is not added to BikeProfileList and is not saved
			// here.
			this.SelectedBikeProfile = new BikeProfile(StringResources.DecodeString(-2144490373), 2.07);
		}

		public void ConfirmDiscardChanges()
		{
			// Prompts only when a profile was already selected, its copy differs from it by
			// Equals, and no save or reload is running. On the first selection,
			// selectedBikeProfile is still null and nothing is asked.
			if (this.selectedBikeProfile != null && !this.selectedBikeProfile.Equals(this.copyOfSelectedBikeProfile) && !this.isSaving)
			{
				MessageBoxResult messageBoxResult = MessageDialogs.ShowMessageWithButtons(StringResources.DecodeString(-2144485117), StringResources.DecodeString(-2144484917), MessageBoxButton.YesNo);
				if (messageBoxResult == MessageBoxResult.Yes)
				{
					// Yes saves the pending edits. That reloads the list, which is why the
					// SelectedBikeProfile setter looks its value up again afterwards.
					this.SaveSelectedProfile();
					return;
				}
				// No throws the edits away by replacing the copy with a fresh clone of the saved
				// profile.
				this.CopyOfSelectedBikeProfile = this.selectedBikeProfile.Clone();
			}
		}
	}
	[ValueConversion(typeof(double), typeof(string))]
	public sealed class MinutesToTimeTextConverter : IValueConverter
	{
		public MinutesToTimeTextConverter()
		{
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The value must be a boxed double; an int or null throws here. The cast to int drops
			// any fraction, so 90.7 becomes 90 minutes.
			double minutes = (double)value;
			TimeSpan timeSpan = new TimeSpan(0, (int)minutes, 0);
			string text = timeSpan.Minutes.ToString();
			// A resource string is put in front until the minutes text is at least two characters
			// long. For 125 minutes, Hours is 2 and Minutes is 5, so "5" gets one prefix.
			while (text.Length < 2)
			{
				text = StringResources.DecodeString(-2144499176) + text;
			}
			// TimeSpan.Hours is only the hours part of the time, from 0 to 23. For 1500 minutes,
			// Hours is 1 and Minutes is 0.
			return timeSpan.Hours + StringResources.DecodeString(-2144499168) + text;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
