/*
 * Chooses an ANT+ or Bluetooth Smart heart rate monitor, each with a Description label.
 */
using System.ComponentModel;

namespace VelvaVo.Profiles
{
    public enum HeartRateMonitorSourceEnum
    {
        [Description("ANT+ Heart Rate Monitor")]
        AntHeartRateMonitor,
        [Description("Bluetooth Smart Heart Rate Monitor")]
        BleHeartRateMonitor
    }
}
