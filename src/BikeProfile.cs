/*
 * Keeps one bike's sensor setup and stores it as attributes of a single XML element, one file per
 * profile. The setup covers the cadence, speed and power sources, their device identifiers, wheel
 * size, trainer and power-transmit settings. Each source setter looks its name up among the
 * registered services and installs this profile's own device for it, falling back to the first
 * registered service when nothing matches. CopyIdentifers then gives equal identifiers to sources
 * that name the same device. The visibility and sensor-count properties compare the three source
 * names so a shared device is neither shown nor counted twice. LoadAll scans the data folder, and
 * LoadFromFile rebuilds each profile through those same setters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using App.Profiles;
using VelvaVo.Core.Sensors;
using VelvaVo.Core.ViewModels;

/// <summary>
/// View model for one bike setup. Cadence, speed and power each hold a copy of a registered
/// service, found by its internal device name; sources that share a name share one device.
/// </summary>
public sealed class BikeProfile : ViewModelBase
{
    /// <summary>
    /// Read only by AreEqual, GetHashCode and Clone in this code, so it affects equality but
    /// nothing else shown here.
    /// </summary>
    private bool isLocked;
    private bool isTransmitPowerEnabled;
    private Trainer myTrainer;
    private ICadenceService cadenceServiceDevice;
    private ISpeedService speedServiceDevice;
    private IPowerService powerServiceDevice;
    private bool isFakeBikeProfile;
    /// <summary>
    /// Starting values come from the string resource table; the constructor's source setters then
    /// overwrite the three source names.
    /// </summary>
    private string name = StringResources.DecodeString(-2144490373);
    private string cadenceSource = StringResources.DecodeString(-2144490486);
    private string speedSource = StringResources.DecodeString(-2144490486);
    private string powerSource = StringResources.DecodeString(-2144490486);
    /// <summary>
    /// 2.07 m, which WheelCircumferenceInMm reports as 2070.
    /// </summary>
    private double wheelCircumferenceInMeters = 2.07;
    /// <summary>
    /// A non-zero ID together with IsTransmitPowerEnabled counts as one more ANT sensor and turns
    /// off continuous scanning.
    /// </summary>
    private ushort transmitBikePowerDeviceId = 12345;

    /// <summary>
    /// Takes the first trainer and a copy of the first registered service of each kind, so those
    /// lists must not be empty or First() throws. The source setters run here, which look the
    /// service up again and copy identifiers.
    /// </summary>
    public BikeProfile()
    {
        MyTrainer = TrainerInformationList.First();
        IsFakeBikeProfile = false;
        // Each device is assigned before its source, so the source setter's OwnDevice call finds
        // this same instance under that name and returns it rather than cloning again.
        CadenceServiceDevice = OwnDevice(ServiceFactory<ICadenceService>.GetAllServices().First());
        CadenceSource = CadenceServiceDevice.InternalDeviceName;

        SpeedServiceDevice = OwnDevice(ServiceFactory<ISpeedService>.GetAllServices().First());
        SpeedSource = SpeedServiceDevice.InternalDeviceName;

        PowerServiceDevice = OwnDevice(ServiceFactory<IPowerService>.GetAllServices().First());
        PowerSource = PowerServiceDevice.InternalDeviceName;
        IsProfileOldVersion = false;
    }//BikeProfile

    /// <summary>
    /// Chains to the default constructor for devices and sources, then writes the fields directly,
    /// so no change notification is raised for the name or the wheel size.
    /// </summary>
    public BikeProfile(string name, double wheelCircumferenceInMeters)
        : this()
    {
        this.name = name;
        this.wheelCircumferenceInMeters = wheelCircumferenceInMeters;
    }//BikeProfile

    /// <summary>
    /// Static, so every profile reads the same trainer list; LoadFromFile matches saved trainer
    /// names against it.
    /// </summary>
    private static readonly TrainerList trainerInformationList = new TrainerList();

    /// <summary>
    /// Only LoadFromFile sets this to true, for a file that has no PowerUniqueIdentifier attribute.
    /// </summary>
    public bool IsProfileOldVersion { get; set; }

    /// <summary>
    /// False when power comes from None or from the calculated power service, and true for any
    /// other source name.
    /// </summary>
    public bool IsPowerSourceVisible
    {
        get
        {
            if (PowerSource == None.InternalName) return false;
            if (PowerSource == CalculatedPowerService.InternalName) return false;
            return true;
        }//get
    }

    public bool IsSpeedSourceVisible
    {
        get
        {
            // A speed source equal to the power source is the same device, so it is shown once,
            // under power.
            if (SpeedSource == PowerSource) return false;
            if (SpeedSource == None.InternalName) return false;
            
            return true;
        }
    }

    public bool IsCadenceSourceVisible
    {
        get
        {
            // Cadence is hidden when it shares a source with power or speed, or is None. This
            // follows the same order in which NumAntSensors skips duplicates.
            if (CadenceSource == PowerSource) return false;
            if (CadenceSource == SpeedSource) return false;
            if (CadenceSource == None.InternalName) return false;

            return true;
        }
    }

    public bool IsContinuousScanningPossible
    {
        get
        {
            // The fake profile counts no sensors anywhere, so it always allows scanning.
            if (IsFakeBikeProfile) return true;

            var returnValue = true;
            // Either condition alone is enough: transmitting power under a non-zero device ID, or
            // taking power or speed from the ANT trainer device.
            if (IsTransmitPowerEnabled && TransmitBikePowerDeviceId != 0)
            {
                returnValue = false;
            }//if         

            if (PowerSource == AntTrainerDevice.DeviceNameText ||
                SpeedSource == AntTrainerDevice.DeviceNameText)
            {
                returnValue = false;
            }//if

            return returnValue;
        }//get
    }

    /// <summary>
    /// Counts distinct ANT-named sources plus the power transmitter, comparing names upper-cased so
    /// any casing of the prefix matches. Example: cadence and speed both "ANT+ A", power "ANT+ B",
    /// transmit on with ID 12345 gives 1 + 0 + 1 + 1 = 3.
    /// </summary>
    public ushort NumAntSensors
    {
        get
        {
            ushort ret = 0;
            if (IsFakeBikeProfile) return ret;

            if (CadenceSource.ToUpper().StartsWith("ANT"))
            {
                ret++;
            }
            // A source equal to an earlier one is the same device and is not counted again.
            if (SpeedSource != CadenceSource
                && SpeedSource.ToUpper().StartsWith("ANT"))
            {
                ret++;
            }
            if (PowerSource != SpeedSource
                && PowerSource != CadenceSource
                && PowerSource.ToUpper().StartsWith("ANT"))
            {
                ret++;
            }
            if (IsTransmitPowerEnabled
                && TransmitBikePowerDeviceId != 0)
            {
                ret++;
            }

            return ret;
        }//get
    }

    #region Public Properties
    /// <summary>
    /// Raises a notification but leaves CadenceSource alone; only the source setter keeps the name
    /// and the device in step.
    /// </summary>
    public ICadenceService CadenceServiceDevice
    {
        get { return cadenceServiceDevice; }
        set
        {
            cadenceServiceDevice = value;
            OnPropertyChanged("CadenceServiceDevice");
        }//set            
    }

    public ISpeedService SpeedServiceDevice
    {
        get { return speedServiceDevice; }
        set
        {
            speedServiceDevice = value;
            OnPropertyChanged("SpeedServiceDevice");
        }//set            
    }

    public IPowerService PowerServiceDevice
    {
        get { return powerServiceDevice; }
        set
        {
            powerServiceDevice = value;
            OnPropertyChanged("PowerServiceDevice");
        }//set            
    }


    /// <summary>
    /// Reads and writes the device object itself, so it throws while the device is null. When a
    /// device is shared with another source, a change shows up on both.
    /// </summary>
    public string CadenceUniqueIdentifier
    {
        get { return cadenceServiceDevice.UniqueDeviceIdentifier; }
        set
        {
            // The equality guard ends the mutual calls with CopyIdentifers: the nested pass finds
            // the identifier already equal and returns.
            if (cadenceServiceDevice.UniqueDeviceIdentifier == value) return;
            cadenceServiceDevice.UniqueDeviceIdentifier = value;
            OnPropertyChanged("CadenceUniqueIdentifier");
            CopyIdentifers();
        }
    }

    public string SpeedUniqueIdentifier
    {
        get { return speedServiceDevice.UniqueDeviceIdentifier; }
        set
        {
            if (speedServiceDevice.UniqueDeviceIdentifier == value) return;
            speedServiceDevice.UniqueDeviceIdentifier = value;
            OnPropertyChanged("SpeedUniqueIdentifier");
            CopyIdentifers();
        }
    }

    public string PowerUniqueIdentifier
    {
        get { return powerServiceDevice.UniqueDeviceIdentifier; }
        set
        {
            if (powerServiceDevice.UniqueDeviceIdentifier == value) return;
            powerServiceDevice.UniqueDeviceIdentifier = value;
            OnPropertyChanged("PowerUniqueIdentifier");
            CopyIdentifers();
        }
    }

    public string CadenceSource
    {
        get { return cadenceSource; }
        set
        {
            if (cadenceSource == value) return;
            cadenceSource = value;
            OnPropertyChanged("CadenceSource");
            // Speed and cadence visibility both compare against this name, so both flags are
            // raised; power visibility does not depend on cadence.
            OnPropertyChanged("IsSpeedSourceVisible");
            OnPropertyChanged("IsCadenceSourceVisible");
            bool foundMatch = false;

            // Looks the name up among all registered cadence services. OwnDevice returns the
            // instance another of this profile's sources already holds under that name, or else a
            // fresh copy.
            foreach (ICadenceService service in ServiceFactory<ICadenceService>.GetAllServices())
            {
                if (service.InternalDeviceName == cadenceSource)
                {
                    CadenceServiceDevice = OwnDevice(service);
                    foundMatch = true;
                    break;
                }//if
            }//foreach

            // An unknown name falls back to the first registered service. The recursive setter
            // call installs that device, so CopyIdentifers runs in both the inner and the outer
            // call. Example: a saved name that is no longer registered becomes the first service's
            // name.
            if (!foundMatch)
            {
                CadenceSource = ServiceFactory<ICadenceService>.GetAllServices().First().InternalDeviceName;
            }//if

            // Runs after the device swap, so a source that now shares a device with another takes
            // over that partner's identifier.
            CopyIdentifers();
        }
    }

    public string SpeedSource
    {
        get { return speedSource; }
        set
        {
            if (speedSource == value) return;
            speedSource = value;
            OnPropertyChanged("SpeedSource");
            OnPropertyChanged("IsSpeedSourceVisible");
            OnPropertyChanged("IsCadenceSourceVisible");
            // Same lookup and fallback as CadenceSource, over the registered speed services.
            bool foundMatch = false;

            foreach (ISpeedService service in ServiceFactory<ISpeedService>.GetAllServices())
            {
                if (service.InternalDeviceName == speedSource)
                {
                    SpeedServiceDevice = OwnDevice(service);
                    foundMatch = true;
                    break;
                }//if
            }//foreach

            if (!foundMatch)
            {
                SpeedSource = ServiceFactory<ISpeedService>.GetAllServices().First().InternalDeviceName;
            }//if

            CopyIdentifers();
        }
    }

    public string PowerSource
    {
        get { return powerSource; }
        set
        {
            if (powerSource == value) return;
            powerSource = value;
            OnPropertyChanged("PowerSource");
            // All three visibility flags read PowerSource, so all three are raised here.
            OnPropertyChanged("IsPowerSourceVisible");
            OnPropertyChanged("IsSpeedSourceVisible");
            OnPropertyChanged("IsCadenceSourceVisible");
            bool foundMatch = false;

            foreach (IPowerService service in ServiceFactory<IPowerService>.GetAllServices())
            {
                if (service.InternalDeviceName == powerSource)
                {
                    PowerServiceDevice = OwnDevice(service);
                    foundMatch = true;
                    break;
                }//if
            }//foreach

            if (!foundMatch)
            {
                PowerSource = ServiceFactory<IPowerService>.GetAllServices().First().InternalDeviceName;
            }//if

            CopyIdentifers();
        }
    }

    /// <summary>
    /// The name is also part of the save file path, so saving after a rename writes a new file and
    /// leaves the old one in place.
    /// </summary>
    public string Name
    {
        get { return name; }
        set
        {
            name = value;
            OnPropertyChanged("Name");
        }
    }

    public double WheelCircumferenceInMeters
    {
        get { return wheelCircumferenceInMeters; }
        set
        {
            wheelCircumferenceInMeters = value;
            OnPropertyChanged("WheelCircumferenceInMeters");
            OnPropertyChanged("WheelCircumferenceInMm");
        }
    }

    /// <summary>
    /// Both units are views of the one meters field, so each setter raises both notifications.
    /// Example: setting 2100 stores 2.1.
    /// </summary>
    public double WheelCircumferenceInMm
    {
        get { return wheelCircumferenceInMeters * 1000; }
        set
        {
            wheelCircumferenceInMeters = value / 1000;
            OnPropertyChanged("WheelCircumferenceInMeters");
            OnPropertyChanged("WheelCircumferenceInMm");
        }
    }

    public ushort TransmitBikePowerDeviceId
    {
        get { return transmitBikePowerDeviceId; }
        set
        {
            transmitBikePowerDeviceId = value;
            OnPropertyChanged("TransmitBikePowerDeviceId");
        }
    }

    public bool IsTransmitPowerEnabled
    {
        get { return isTransmitPowerEnabled; }
        set
        {
            isTransmitPowerEnabled = value;
            OnPropertyChanged("IsTransmitPowerEnabled");
        }
    }

    /// <summary>
    /// Instance access to the static list, so every profile returns the same object.
    /// </summary>
    public TrainerList TrainerInformationList
    {
        get { return trainerInformationList; }
    }

    public Trainer MyTrainer
    {
        get { return myTrainer; }
        set
        {
            myTrainer = value;
            OnPropertyChanged("MyTrainer");
        }
    }

    /// <summary>
    /// Unlike the other setters, this raises no change notification.
    /// </summary>
    public bool IsFakeBikeProfile
    {
        get { return isFakeBikeProfile; }
        set
        {
            isFakeBikeProfile = value;
        }
    }
    #endregion

    /// <summary>
    /// Compares source names, identifiers, name, wheel size, transmit settings, the locked flag and
    /// the trainer through object.Equals. IsFakeBikeProfile and IsProfileOldVersion are left out.
    /// The identifier getters need non-null devices on both sides.
    /// </summary>
    protected bool AreEqual(BikeProfile other)
    {
        return string.Equals(cadenceSource, other.cadenceSource) && string.Equals(speedSource, other.speedSource) && string.Equals(powerSource, other.powerSource) && String.Equals(name, other.name) && CadenceUniqueIdentifier == other.CadenceUniqueIdentifier && SpeedUniqueIdentifier == other.SpeedUniqueIdentifier && PowerUniqueIdentifier == other.PowerUniqueIdentifier && wheelCircumferenceInMeters.Equals(other.wheelCircumferenceInMeters) && transmitBikePowerDeviceId == other.transmitBikePowerDeviceId && isLocked.Equals(other.isLocked) && isTransmitPowerEnabled.Equals(other.isTransmitPowerEnabled) && Equals(myTrainer, other.myTrainer);
    }

    /// <summary>
    /// Hashes the same fields AreEqual compares, so equal profiles hash alike. The
    /// multiply-by-397-then-XOR chain runs unchecked so overflow wraps instead of throwing.
    /// </summary>
    public override int GetHashCode()
    {
        unchecked
        {
            var hashCode = (CadenceSource != null ? CadenceSource.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (SpeedSource != null ? SpeedSource.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (PowerSource != null ? PowerSource.GetHashCode() : 0);
            // An older file leaves the identifiers null.
            hashCode = (hashCode * 397) ^ (CadenceUniqueIdentifier != null ? CadenceUniqueIdentifier.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (SpeedUniqueIdentifier != null ? SpeedUniqueIdentifier.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (PowerUniqueIdentifier != null ? PowerUniqueIdentifier.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ WheelCircumferenceInMeters.GetHashCode();
            hashCode = (hashCode * 397) ^ TransmitBikePowerDeviceId.GetHashCode();
            hashCode = (hashCode * 397) ^ isLocked.GetHashCode();
            hashCode = (hashCode * 397) ^ isTransmitPowerEnabled.GetHashCode();
            hashCode = (hashCode * 397) ^ (MyTrainer != null ? MyTrainer.GetHashCode() : 0);
            return hashCode;
        }
    }//GetHashCode

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        // Requires an exact type match; anything that is not a BikeProfile is unequal.
        if (obj.GetType() != this.GetType()) return false;
        return AreEqual((BikeProfile)obj);
    }

    /// <summary>
    /// In velocity mode it counts speed and power set to the external source name, and counts power
    /// only if it differs from speed, so both external gives 1. Otherwise it counts exactly as
    /// NumAntSensors does.
    /// </summary>
    public ushort CountSensors(bool isVelocity)
    {
        if (IsFakeBikeProfile) return 0;

        ushort ret = 0;
        if (isVelocity)
        {
            if (SpeedSource == Constants.ExternalSourceName)
            {
                ret++;
            }
            if (PowerSource == Constants.ExternalSourceName 
                && PowerSource != SpeedSource)
            {
                ret++;
            }
        }
        else
        {
            if (CadenceSource.ToUpper().StartsWith("ANT"))
            {
                ret++;
            }
            if (SpeedSource != CadenceSource
                && SpeedSource.ToUpper().StartsWith("ANT"))
            {
                ret++;
            }
            if (PowerSource != SpeedSource
                && PowerSource != CadenceSource
                && PowerSource.ToUpper().StartsWith("ANT"))
            {
                ret++;
            }
            if (IsTransmitPowerEnabled
                && TransmitBikePowerDeviceId != 0)
            {
                ret++;
            }
        }

        return ret;
    }//CountSensors

    /// <summary>
    /// This profile's own device for a registered service: the one another of its sources holds
    /// under that name, else a copy, so no two profiles share a device.
    /// </summary>
    private T OwnDevice<T>(T service) where T : class, IDeviceBase
    {
        // Fields still null during construction fail the type test and are skipped. A device held
        // for power is reused for speed only if that same object also implements the speed
        // interface.
        foreach (IDeviceBase device in new IDeviceBase[] { powerServiceDevice, speedServiceDevice, cadenceServiceDevice })
        {
            if (device is T && device.InternalDeviceName == service.InternalDeviceName)
            {
                return (T)device;
            }
        }
        return (T)service.DeepClone();
    }

    private void CopyIdentifers()
    {
        // Returns early while the cadence or power device is unassigned, as in the constructor
        // before the power device is set.
        if (cadenceServiceDevice == null) return;
        if (speedSource == null) return;
        if (powerServiceDevice == null) return;

        //if they refer to the same devices, make sure they use the same unique identifier (instead of not having one, because they are redundant)
        if (PowerSource == SpeedSource)
        {
            // Power is copied to speed first, then cadence copies from speed and from power, so
            // when all three share a source every identifier ends as power's. Example: power "P1",
            // speed "S1", cadence "C1" on one source: speed becomes P1, then cadence becomes P1.
            SpeedUniqueIdentifier = PowerUniqueIdentifier;
        }

        if (CadenceSource == SpeedSource)
        {
            CadenceUniqueIdentifier = SpeedUniqueIdentifier;
        }

        if (CadenceSource == PowerSource)
        {
            CadenceUniqueIdentifier = PowerUniqueIdentifier;
        }
    }//CopyIdentifers

    public void SaveToFile()
    {
        AppLogger.Log("Save Profile: " + name);
        // The name goes straight into the file name, and LoadAll finds profiles by this same
        // prefix and suffix.
        string filepath = AppPaths.dataRoot + "Sensor.Profile." + name + ".profile";

        // A null encoding makes XmlTextWriter write UTF-8 and leave the encoding out of the XML
        // declaration.
        using (XmlTextWriter w = new XmlTextWriter(filepath, null))
        {
            w.WriteStartDocument();
            // The timestamp is an XML comment in the local date format and is not read back.
            w.WriteComment("Created: " + DateTime.Now);

            // Every value goes into attributes of one bikeprofile element, which is what
            // LoadFromFile looks for.
            w.WriteStartElement("bikeprofile");
            w.WriteStartAttribute("Name");
            w.WriteString(Name);
            w.WriteEndAttribute();
            w.WriteStartAttribute("bikepowersource");
            w.WriteString(powerSource);
            AppLogger.Log("PowerSource: " + powerSource);
            w.WriteEndAttribute();
            w.WriteStartAttribute("bikecadencesource");
            w.WriteString(cadenceSource);
            AppLogger.Log("bikecadencesource: " + cadenceSource);
            w.WriteEndAttribute();
            w.WriteStartAttribute("bikespeedsource");
            w.WriteString(speedSource);
            AppLogger.Log("bikepowersource: " + speedSource);
            w.WriteEndAttribute();
            w.WriteStartAttribute("PowerUniqueIdentifier");
            w.WriteString(this.PowerUniqueIdentifier);
            AppLogger.Log("BikePowerID: " + this.PowerUniqueIdentifier);
            w.WriteEndAttribute();
            w.WriteStartAttribute("CadenceUniqueIdentifier");
            w.WriteString(this.CadenceUniqueIdentifier);
            AppLogger.Log("BikeCadenceID: " + this.CadenceUniqueIdentifier);
            w.WriteEndAttribute();
            w.WriteStartAttribute("SpeedUniqueIdentifier");
            w.WriteString(this.SpeedUniqueIdentifier);
            AppLogger.Log("BikepowerID: " + this.SpeedUniqueIdentifier);
            w.WriteEndAttribute();
            w.WriteStartAttribute("WheelCircumferenceInMm");
            // Invariant culture keeps a period as the decimal mark, for example 2105.5 rather than
            // 2105,5, so LoadFromFile's invariant parse reads it back on any locale.
            w.WriteString(this.WheelCircumferenceInMm.ToString(CultureInfo.InvariantCulture));
            AppLogger.Log("WheelCircumferenceInMillimeters: " + this.WheelCircumferenceInMm.ToString(CultureInfo.InvariantCulture));
            w.WriteEndAttribute();
            w.WriteStartAttribute("IsTransmitPowerEnabled");
            w.WriteString(this.IsTransmitPowerEnabled.ToString(CultureInfo.InvariantCulture));
            AppLogger.Log("IsTransmitPowerEnabled: " + this.IsTransmitPowerEnabled.ToString(CultureInfo.InvariantCulture));
            w.WriteEndAttribute();
            w.WriteStartAttribute("TransmitBikePowerDeviceId");
            w.WriteString(transmitBikePowerDeviceId.ToString(CultureInfo.InvariantCulture));
            AppLogger.Log("TransmitBikePowerDeviceId: " + transmitBikePowerDeviceId.ToString(CultureInfo.InvariantCulture));
            w.WriteEndAttribute();
            w.WriteStartAttribute("TrainerName");
            // The trainer is saved by name only and matched by name on load; myTrainer must be set
            // here.
            w.WriteString(myTrainer.TrainerName);
            AppLogger.Log("TrainerName: " + myTrainer.TrainerName);
            w.WriteEndAttribute();
            w.WriteEndElement();

            w.WriteEndDocument();
            w.Close();
            AppLogger.Log("");
        }//using
    }//SaveToFile

    /// <summary>
    /// The service devices are deep-cloned so the copy's identifiers change independently. Fields
    /// are set directly because the source setters would swap in new copies of the services.
    /// The trainer object is shared, not copied.
    /// </summary>
    public BikeProfile Clone()
    {
        // The constructor gives the new profile default devices and sources, and all of them are
        // overwritten below.
        BikeProfile p = new BikeProfile();
        p.name = name;
        p.powerServiceDevice = (IPowerService)powerServiceDevice.DeepClone();
        p.cadenceServiceDevice = (ICadenceService)cadenceServiceDevice.DeepClone();
        p.speedServiceDevice = (ISpeedService)speedServiceDevice.DeepClone();
        p.powerSource = powerSource;
        p.cadenceSource = cadenceSource;
        p.speedSource = speedSource;
        // These go through the setters after the sources and devices are in place, so
        // CopyIdentifers compares the copied sources and writes onto the cloned devices.
        p.PowerUniqueIdentifier = PowerUniqueIdentifier;
        p.CadenceUniqueIdentifier = CadenceUniqueIdentifier;
        p.SpeedUniqueIdentifier = SpeedUniqueIdentifier;
        p.wheelCircumferenceInMeters = wheelCircumferenceInMeters;
        p.transmitBikePowerDeviceId = transmitBikePowerDeviceId;
        p.isLocked = this.isLocked;
        p.IsFakeBikeProfile = this.IsFakeBikeProfile;
        p.isTransmitPowerEnabled = this.isTransmitPowerEnabled;
        // IsProfileOldVersion is not copied and stays false on the clone.
        p.myTrainer = this.myTrainer;
        return p;
    }

    public static BikeProfile LoadFromFile(string filepath)
    {
        BikeProfile p;
        p = new BikeProfile();
        // The placeholder marks whether a bikeprofile element was read at all; if it is still
        // there at the end, the method returns null.
        p.Name = "TestName";
        try
        {
            using (XmlTextReader r = new XmlTextReader(filepath))
            {
                while (r.Read())
                {
                    // If a file holds several bikeprofile elements, each one overwrites the values
                    // read from the one before.
                    if (r.NodeType == XmlNodeType.Element && r.LocalName == "bikeprofile")
                    {
                        // Sources are set before identifiers because each source setter may
                        // install a different device object, which would drop an identifier
                        // written to the old one. A missing attribute falls back to the first
                        // registered service.
                        if (r.GetAttribute("bikepowersource") != null)
                        {
                            p.PowerSource = r.GetAttribute("bikepowersource");
                        }
                        else
                        {
                            p.PowerSource = ServiceFactory<IPowerService>.GetAllServices().First().InternalDeviceName;
                        }
                        if (r.GetAttribute("bikespeedsource") != null)
                        {
                            p.SpeedSource = r.GetAttribute("bikespeedsource");
                        }
                        else
                        {
                            p.SpeedSource = ServiceFactory<ISpeedService>.GetAllServices().First().InternalDeviceName;
                        }
                        if (r.GetAttribute("bikecadencesource") != null)
                        {
                            p.CadenceSource = r.GetAttribute("bikecadencesource");
                        }
                        else
                        {
                            p.CadenceSource = ServiceFactory<ICadenceService>.GetAllServices().First().InternalDeviceName;
                        }
                        // A missing Name attribute yields null rather than the placeholder, so
                        // such a file still loads.
                        p.Name = r.GetAttribute("Name");
                        p.CadenceUniqueIdentifier = r.GetAttribute("CadenceUniqueIdentifier");
                        p.PowerUniqueIdentifier = r.GetAttribute("PowerUniqueIdentifier");
                        p.SpeedUniqueIdentifier = r.GetAttribute("SpeedUniqueIdentifier");
                        // Convert returns 0 or false for a missing attribute, so a file without
                        // these values loads with a zero wheel size and a zero transmit ID.
                        // Malformed text throws and ends in the catch below.
                        p.WheelCircumferenceInMm = Convert.ToDouble(r.GetAttribute("WheelCircumferenceInMm"), CultureInfo.InvariantCulture);
                        p.IsTransmitPowerEnabled = Convert.ToBoolean(r.GetAttribute("IsTransmitPowerEnabled"), CultureInfo.InvariantCulture);
                        p.transmitBikePowerDeviceId = Convert.ToUInt16(r.GetAttribute("TransmitBikePowerDeviceId"), CultureInfo.InvariantCulture);
                        // A file without this attribute is flagged as the older format.
                        if (r.GetAttribute("PowerUniqueIdentifier") == null)
                        {
                            p.IsProfileOldVersion = true;
                        }

                        // When no trainer name matches, the profile keeps the first trainer the
                        // constructor assigned.
                        var trainerName = r.GetAttribute("TrainerName");
                        foreach (Trainer t in trainerInformationList)
                        {
                            if (t.TrainerName == trainerName)
                            {
                                p.MyTrainer = t;
                                break;
                            }//if
                        }//foreach
                    }//if
                }//while
            }

            if (p.Name == "TestName")
            {
                p = null;
            }
        }
        catch
        {
            // Any exception while opening or reading, such as a missing file, bad XML or an
            // unparsable number, makes the method return null instead of throwing.
            p = null;
        }


        return p;
    } // LoadFromFile

    public static List<BikeProfile> LoadAll()
    {
        string directory = AppPaths.dataRoot;
        // CreateDirectory does nothing when the folder already exists, so GetFiles always has a
        // directory to read.
        Directory.CreateDirectory(directory);
        var profilePaths = Directory.GetFiles(directory, "Sensor.Profile.*.profile");
        // Files that LoadFromFile rejects come back as null and are dropped here.
        List<BikeProfile> profiles = profilePaths.Select(BikeProfile.LoadFromFile).Where(p => p != null).ToList();

        //Add the "fake" profile
        profiles.Add(new BikeProfile() { IsFakeBikeProfile = true, Name = "Fake Bike Data" });
        // The fake profile always comes last in the list.
        return profiles;
    }//LoadAll
}//BikeProfile
