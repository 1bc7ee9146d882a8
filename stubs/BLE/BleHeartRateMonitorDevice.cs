// Stand-in for the Bluetooth heart-rate strap (a device) and the Bluetooth stack behind it. There
// is no Bluetooth here: a discovery finds no device, and a strap sends no readings.
using System.Collections.Generic;
using System.Threading.Tasks;
using VelvaVo.Core.Sensors;

namespace VelvaVo.Sensors.BLE
{
    public abstract class BleDeviceBase
    {
    }

    public sealed class BleHeartRateMonitorDevice : BleDeviceBase, IHeartRateService
    {
        public event HeartRateDataEventHandler HeartRateDataUpdate { add { } remove { } }

        public string DeviceDescription { get { return "Bluetooth Smart Heart Rate Monitor"; } }
        public string InternalDeviceName { get { return "BleHeartRate"; } }
        public string DeviceIdentifier { get { return string.IsNullOrEmpty(UniqueDeviceIdentifier) ? DeviceBase.UnpairedDeviceText : UniqueDeviceIdentifier; } }
        private string uniqueDeviceIdentifier = string.Empty;

        public string UniqueDeviceIdentifier
        {
            get { return uniqueDeviceIdentifier; }
            set { uniqueDeviceIdentifier = value; }
        }

        /// <summary>
        /// The straps in reach: none here.
        /// </summary>
        public static Task<List<BleHeartRateMonitorDevice>> GetAvaiilableBleHrmDevices()
        {
            return Task.FromResult(new List<BleHeartRateMonitorDevice>());
        }

        public void StartReceivingData()
        {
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
            return new BleHeartRateMonitorDevice { UniqueDeviceIdentifier = UniqueDeviceIdentifier };
        }

        public void Dispose()
        {
        }
    }
}
