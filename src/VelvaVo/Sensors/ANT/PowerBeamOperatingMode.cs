/*
 * Byte-sized operating modes in which every nonzero value keeps its low four bits clear, and zero
 * means none selected.
 */
using VelvaVo.Sensors;

namespace VelvaVo.Sensors.ANT
{
    internal enum PowerBeamOperatingMode : byte
    {
        NoModeSelected = 0x00,
        ManualTargetMode = 0x10,
        ManualSlopeMode = 0x20,
        CalibrationModeWarmUp = 0xC0,
        CalibrationModeRollDown = 0xD0,
        CalibrationModeManual = 0xE0,
        CalibrationModeRestoreFactoryDefaults = 0xF0
    };
}
