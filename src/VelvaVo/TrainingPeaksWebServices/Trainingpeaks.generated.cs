/*
 * Declares two enums, Units and UserType, in the TrainingPeaks web service XML namespace;
 * XmlSerializer writes and reads each value by its member name, and both types are marked
 * serializable.
 */
namespace VelvaVo.TrainingPeaksWebServices {
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.trainingpeaks.com/TPWebServices/")]
    public enum Units {
        /// <summary>
        /// None is zero, so an unset Units field reads as None.
        /// </summary>
        None,
        English,
        Metric,
    }

    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.trainingpeaks.com/TPWebServices/")]
    public enum UserType {
        /// <summary>
        /// Unspecified is zero, so an unset UserType reads as Unspecified.
        /// </summary>
        Unspecified,
        CoachedAthlete,
        PaidCoach,
        TrainingPlan,
        SelfCoachedAthlete,
        DemoCoach,
        LogOnlySelfCoached,
    }
}
