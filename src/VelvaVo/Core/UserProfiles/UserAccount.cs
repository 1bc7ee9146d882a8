namespace VelvaVo.Core.UserProfiles
{
    /// <summary>
    /// The account the ride screen rides under; its kind is not read.
    /// </summary>
    public sealed class UserAccount
    {
        public enum AthleteType
        {
            DailyDriver
        }

        public UserAccount(AthleteType type)
        {
        }
    }
}
