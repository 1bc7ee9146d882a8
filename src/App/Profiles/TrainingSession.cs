using VelvaVo.Core.Sensors;

namespace App.Profiles
{
    /// <summary>
    /// A ride's use of the ANT network: started once before the sensors connect.
    /// </summary>
    public sealed class TrainingSession
    {
        public bool IsInitialized
        {
            get { return AntDeviceBase.AntController.Device != null; }
        }

        public void InitializeAntNetwork()
        {
            AntDeviceBase.AntController.Initialize();
        }
    }
}
