/*
 * Two transition kinds, with Step numbered 0 and Ramp numbered 1.
 */
namespace VelvaVo
{
    public enum TransitionTypeEnum
    {
        Step, 
        Ramp
    }
}
