/*
 * Declares the device contracts and the fixed set of devices the program offers. Each reading kind
 * is an interface that adds one event to IDeviceBase, and a device may implement several of them,
 * as None does for power, cadence and speed. ServiceRegistry builds one instance of each device,
 * and ServiceFactory<T> filters those by interface, so every caller of GetAllServices gets the
 * same instances in registry order. TrainerList names the trainer choices as text, using the name
 * constants of None and the ANT trainer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using App.Profiles;
using VelvaVo.Core.ViewModels;
using VelvaVo.Sensors.BLE;

namespace VelvaVo.Core.Sensors
{
    /// <summary>
    /// A source of readings that a bike or rider profile can pair with.
    /// </summary>
    public interface IDeviceBase : IDisposable
    {
        string DeviceDescription { get; }
        string InternalDeviceName { get; }
        string DeviceIdentifier { get; }
        /// <summary>
        /// This is the only settable member, and None's DeepClone carries it into the copy.
        /// </summary>
        string UniqueDeviceIdentifier { get; set; }
        void ConnectToDevice();
        List<IDeviceBase> SearchForDevices();
        IDeviceBase DeepClone();
    }

    public interface IPowerService : IDeviceBase
    {
        event PowerDataEventHandler PowerDataUpdate;
    }

    public interface ICadenceService : IDeviceBase
    {
        event CadenceDataEventHandler CadenceDataUpdate;
    }

    public interface ISpeedService : IDeviceBase
    {
        event SpeedDataEventHandler SpeedDataUpdate;
    }

    public interface IHeartRateService : IDeviceBase
    {
        event HeartRateDataEventHandler HeartRateDataUpdate;
    }

    /// <summary>
    /// A trainer whose resistance the program sets: ControlModes lists the modes by index.
    /// </summary>
    public interface IElectronicTrainer : IDeviceBase
    {
        string[] ControlModes { get; }
        void UpdateResistanceMode(int controlIndex, ushort value);
    }

    public static class DeviceBase
    {
        public const string UnpairedDeviceText = "Not paired";
    }

    /// <summary>
    /// The registered services: one shared instance of each, None first.
    /// </summary>
    public static class ServiceFactory<T> where T : class, IDeviceBase
    {
        public static List<T> GetAllServices()
        {
            // OfType keeps registry order and builds a new list on each call, but the devices in
            // it are the shared registry instances. None comes first in power, cadence and speed
            // lists and is absent from heart-rate lists, because it does not implement
            // IHeartRateService.
            return ServiceRegistry.Services.OfType<T>().ToList();
        }
    }

    internal static class ServiceRegistry
    {
        /// <summary>
        /// This list is built once, no later than the first use of the class, and its order is the
        /// order of every GetAllServices list.
        /// </summary>
        internal static readonly List<IDeviceBase> Services = new List<IDeviceBase>
        {
            new None(),
            new AntBikeSensor(),
            new CadenceSensor(),
            new CadenceSpeedSensor(),
            new AntTrainerDevice(),
            new HeartRateSensor(),
            new BleHeartRateMonitorDevice(),
        };
    }

    public sealed class DeviceList : ObservableCollection<IDeviceBase>
    {
    }

    /// <summary>
    /// No sensor: the source of a bike that gives no such readings.
    /// </summary>
    public sealed class None : IPowerService, ICadenceService, ISpeedService
    {
        public const string InternalName = "None";

        /// <summary>
        /// The accessors store nothing. Subscribing keeps no handler, so None never raises these
        /// events, and removing a handler that was never added is harmless.
        /// </summary>
        public event PowerDataEventHandler PowerDataUpdate { add { } remove { } }
        public event CadenceDataEventHandler CadenceDataUpdate { add { } remove { } }
        public event SpeedDataEventHandler SpeedDataUpdate { add { } remove { } }

        public string DeviceDescription { get { return "None"; } }
        public string InternalDeviceName { get { return InternalName; } }
        public string DeviceIdentifier { get { return string.Empty; } }
        private string uniqueDeviceIdentifier = string.Empty;

        public string UniqueDeviceIdentifier
        {
            get { return uniqueDeviceIdentifier; }
            set { uniqueDeviceIdentifier = value; }
        }

        public void ConnectToDevice()
        {
        }

        public List<IDeviceBase> SearchForDevices()
        {
            return new List<IDeviceBase>();
        }

        public IDeviceBase DeepClone()
        {
            // Only the identifier needs copying, because every other member is constant.
            return new None { UniqueDeviceIdentifier = UniqueDeviceIdentifier };
        }

        public void Dispose()
        {
        }
    }

    public static class CalculatedPowerService
    {
        public const string InternalName = "CalculatedPower";
    }

    public static class Constants
    {
        public const string ExternalSourceName = "External";
    }

    public sealed class Trainer
    {
        public Trainer(string trainerName)
        {
            TrainerName = trainerName;
        }

        public string TrainerName { get; private set; }

        /// <summary>
        /// ToString returns the name, so anything that shows a Trainer as text shows that name.
        /// </summary>
        public override string ToString()
        {
            return TrainerName;
        }
    }

    /// <summary>
    /// The trainers a bike profile can name: none, or the ANT trainer.
    /// </summary>
    public sealed class TrainerList : List<Trainer>
    {
        public TrainerList()
        {
            // None is added first, so index 0 is the no-trainer choice.
            Add(new Trainer(None.InternalName));
            Add(new Trainer(AntTrainerDevice.DeviceNameText));
        }
    }

    /// <summary>
    /// The values a cadence page carries.
    /// </summary>
    public sealed class OperatingInfoViewModel : ViewModelBase
    {
        public int TotalRides { get; set; }
        public int TotalSessions { get; set; }
        public int CumulativeOperatingTime { get; set; }
        public int TotalDistance { get; set; }
        public int SerialNumber { get; set; }
        public int MaxPower { get; set; }
        public int AveragePower { get; set; }
        public int Odometer { get; set; }
        public DateTime LastServiceDate { get; set; }
    }
}
