namespace VelvaVo.TrainingPeaksWebServices {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Xml;

    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.trainingpeaks.com/TPWebServices/")]
    public enum AthleteAccountTypes {
        
        CoachedPremium = 1,
        
        SelfCoachedPremium = 2,
        
        SharedSelfCoachedPremium = 4,
        
        SharedCoachedPremium = 8,
        
        CoachedFree = 16,
        
        SharedFree = 32,
        
        Plan = 64,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.trainingpeaks.com/TPWebServices/")]
    public enum AthleteType {
        
        Undefined,
        
        Swimmer = 1,
        
        Runner = 2,
        
        Duathlete = 3,
        
        Triathlete = 4,
        
        Other = 5,
        
        Cyclist = 6,
        
        MTB = 7,
        
        AdventureRacer = 8,
        
        Climber = 9,
        
        WeightLoss = 10,
    }
}
