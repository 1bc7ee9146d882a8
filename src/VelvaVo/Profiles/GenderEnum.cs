/*
 * Two-value gender choice, with Male numbered 0 and Female numbered 1 by default.
 */
namespace VelvaVo.Profiles
{
    public enum GenderEnum
    {
        Male,
        Female
    }
}
