/*
 * Selects cadence, power or both as the source, with Description attributes supplying
 * human-readable labels.
 */
using System.ComponentModel;

namespace VelvaVo
{
    public enum AutoPlayPauseSourceEnum
    {
        [Description("Cadence")]
        Cadence,
        [Description("Power")]
        Power,
        [Description("Cadence and Power")]
        Both
    }
}
