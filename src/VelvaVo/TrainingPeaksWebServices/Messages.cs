namespace VelvaVo.TrainingPeaksWebServices {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.trainingpeaks.com/TPWebServices/")]
    public partial class PersonBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportFileForUser", WrapperNamespace="http://www.trainingpeaks.com/TPWebServices/", IsWrapped=true)]
    public partial class ImportFileForUserRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportFileForUserResponse", WrapperNamespace="http://www.trainingpeaks.com/TPWebServices/", IsWrapped=true)]
    public partial class ImportFileForUserResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportFileForUserV2", WrapperNamespace="http://www.trainingpeaks.com/TPWebServices/", IsWrapped=true)]
    public partial class ImportFileForUserV2Request {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportFileForUserV2Response", WrapperNamespace="http://www.trainingpeaks.com/TPWebServices/", IsWrapped=true)]
    public partial class ImportFileForUserV2Response {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportFileForUserV3", WrapperNamespace="http://www.trainingpeaks.com/TPWebServices/", IsWrapped=true)]
    public partial class ImportFileForUserV3Request {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportFileForUserV3Response", WrapperNamespace="http://www.trainingpeaks.com/TPWebServices/", IsWrapped=true)]
    public partial class ImportFileForUserV3Response {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportFileForUserV4", WrapperNamespace="http://www.trainingpeaks.com/TPWebServices/", IsWrapped=true)]
    public partial class ImportFileForUserV4Request {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportFileForUserV4Response", WrapperNamespace="http://www.trainingpeaks.com/TPWebServices/", IsWrapped=true)]
    public partial class ImportFileForUserV4Response {
    }
}
