/*
 * Fixed display labels for a trainer's control modes, kept as public string constants. C# copies
 * const values into each assembly that uses them, so a changed label reaches other assemblies only
 * when they are rebuilt.
 */
namespace VelvaVo.Core.Resources
{
    /// <summary>
    /// The labels of the trainer control modes: the grade mode, then the ERG targets in watts.
    /// </summary>
    public static class ComputrainerControls
    {
        /// <summary>
        /// The member name speaks of a rolling tire, but the text shown is "Grade".
        /// </summary>
        public const string RealWorldRollingTire = "Grade";
        /// <summary>
        /// The ERG labels run from 0 to 250 W in steps of 10, 26 in all, each written as "ERG", the
        /// watts, then "W".
        /// </summary>
        public const string ErgMode0 = "ERG 0 W";
        public const string ErgMode10 = "ERG 10 W";
        public const string ErgMode20 = "ERG 20 W";
        public const string ErgMode30 = "ERG 30 W";
        public const string ErgMode40 = "ERG 40 W";
        public const string ErgMode50 = "ERG 50 W";
        public const string ErgMode60 = "ERG 60 W";
        public const string ErgMode70 = "ERG 70 W";
        public const string ErgMode80 = "ERG 80 W";
        public const string ErgMode90 = "ERG 90 W";
        public const string ErgMode100 = "ERG 100 W";
        public const string ErgMode110 = "ERG 110 W";
        public const string ErgMode120 = "ERG 120 W";
        public const string ErgMode130 = "ERG 130 W";
        public const string ErgMode140 = "ERG 140 W";
        public const string ErgMode150 = "ERG 150 W";
        public const string ErgMode160 = "ERG 160 W";
        public const string ErgMode170 = "ERG 170 W";
        public const string ErgMode180 = "ERG 180 W";
        public const string ErgMode190 = "ERG 190 W";
        public const string ErgMode200 = "ERG 200 W";
        public const string ErgMode210 = "ERG 210 W";
        public const string ErgMode220 = "ERG 220 W";
        public const string ErgMode230 = "ERG 230 W";
        public const string ErgMode240 = "ERG 240 W";
        public const string ErgMode250 = "ERG 250 W";
    }
}
