namespace VelvaVo.Core.UserProfiles
{
    /// <summary>
    /// The kind of account the ride screen rides under.
    /// </summary>
    public sealed class UserAccount
    {
        public enum AthleteType
        {
            DailyDriver
        }

        public UserAccount(AthleteType type)
        {
            Type = type;
        }

        public AthleteType Type { get; private set; }
    }
}
