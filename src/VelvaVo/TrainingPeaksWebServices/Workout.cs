using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace VelvaVo.TrainingPeaksWebServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.trainingpeaks.com/TPWebServices/")]
    public class Workout : INotifyPropertyChanged {
        
        private int workoutIdField;
        
        private System.Nullable<System.DateTime> workoutDayField;
        
        private string workoutTypeDescriptionField;
        
        private System.Nullable<double> plannedDistanceInMetersField;
        
        private string plannedPaceField;
        
        private System.Nullable<double> distanceInMetersField;
        
        private System.Nullable<short> powerAverageField;
        
        private System.Nullable<short> powerMaximumField;
        
        private System.Nullable<long> timeTotalInSecondsField;
        
        private System.Nullable<long> plannedTimeTotalInSecondsField;
        
        private System.Nullable<double> velocityMaximumField;
        
        private System.Nullable<double> velocityAverageField;
        
        private System.Nullable<ushort> cadenceMaximumField;
        
        private System.Nullable<ushort> cadenceAverageField;
        
        private System.Nullable<ushort> heartRateMaximumField;
        
        private System.Nullable<ushort> heartRateMinimumField;
        
        private System.Nullable<ushort> heartRateAverageField;
        
        private System.Nullable<System.DateTime> startTimeField;
        
        private System.Nullable<double> elevationGainField;
        
        private System.Nullable<double> elevationLossField;
        
        private System.Nullable<double> elevationMinimumField;
        
        private System.Nullable<double> elevationMaximumField;
        
        private System.Nullable<double> elevationAverageField;
        
        private string descriptionField;
        
        private string coachCommentsField;
        
        private string workoutCodeField;
        
        private string titleField;
        
        private System.Nullable<System.DateTime> startTimePlannedField;
        

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int WorkoutId {
            get {
                return this.workoutIdField;
            }
            set {
                this.workoutIdField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482773));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public System.Nullable<System.DateTime> WorkoutDay {
            get {
                return this.workoutDayField;
            }
            set {
                this.workoutDayField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482757));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string WorkoutTypeDescription {
            get {
                return this.workoutTypeDescriptionField;
            }
            set {
                this.workoutTypeDescriptionField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482616));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
        public System.Nullable<double> PlannedDistanceInMeters {
            get {
                return this.plannedDistanceInMetersField;
            }
            set {
                this.plannedDistanceInMetersField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482587));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string PlannedPace {
            get {
                return this.plannedPaceField;
            }
            set {
                this.plannedPaceField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482681));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5, IsNullable=true)]
        public System.Nullable<double> DistanceInMeters {
            get {
                return this.distanceInMetersField;
            }
            set {
                this.distanceInMetersField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482667));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6, IsNullable=true)]
        public System.Nullable<short> PowerAverage {
            get {
                return this.powerAverageField;
            }
            set {
                this.powerAverageField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482644));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7, IsNullable=true)]
        public System.Nullable<short> PowerMaximum {
            get {
                return this.powerMaximumField;
            }
            set {
                this.powerMaximumField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144481981));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8, IsNullable=true)]
        public System.Nullable<long> TimeTotalInSeconds {
            get {
                return this.timeTotalInSecondsField;
            }
            set {
                this.timeTotalInSecondsField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144481962));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9, IsNullable=true)]
        public System.Nullable<long> PlannedTimeTotalInSeconds {
            get {
                return this.plannedTimeTotalInSecondsField;
            }
            set {
                this.plannedTimeTotalInSecondsField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144481937));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10, IsNullable=true)]
        public System.Nullable<double> VelocityMaximum {
            get {
                return this.velocityMaximumField;
            }
            set {
                this.velocityMaximumField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482033));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11, IsNullable=true)]
        public System.Nullable<double> VelocityAverage {
            get {
                return this.velocityAverageField;
            }
            set {
                this.velocityAverageField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482015));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12, IsNullable=true)]
        public System.Nullable<ushort> CadenceMaximum {
            get {
                return this.cadenceMaximumField;
            }
            set {
                this.cadenceMaximumField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144481989));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13, IsNullable=true)]
        public System.Nullable<ushort> CadenceAverage {
            get {
                return this.cadenceAverageField;
            }
            set {
                this.cadenceAverageField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144481844));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14, IsNullable=true)]
        public System.Nullable<ushort> HeartRateMaximum {
            get {
                return this.heartRateMaximumField;
            }
            set {
                this.heartRateMaximumField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144481823));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15, IsNullable=true)]
        public System.Nullable<ushort> HeartRateMinimum {
            get {
                return this.heartRateMinimumField;
            }
            set {
                this.heartRateMinimumField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144481800));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16, IsNullable=true)]
        public System.Nullable<ushort> HeartRateAverage {
            get {
                return this.heartRateAverageField;
            }
            set {
                this.heartRateAverageField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144481901));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17, IsNullable=true)]
        public System.Nullable<System.DateTime> StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144481878));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18, IsNullable=true)]
        public System.Nullable<double> ElevationGain {
            get {
                return this.elevationGainField;
            }
            set {
                this.elevationGainField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144481862));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19, IsNullable=true)]
        public System.Nullable<double> ElevationLoss {
            get {
                return this.elevationLossField;
            }
            set {
                this.elevationLossField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482226));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20, IsNullable=true)]
        public System.Nullable<double> ElevationMinimum {
            get {
                return this.elevationMinimumField;
            }
            set {
                this.elevationMinimumField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482206));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21, IsNullable=true)]
        public System.Nullable<double> ElevationMaximum {
            get {
                return this.elevationMaximumField;
            }
            set {
                this.elevationMaximumField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482187));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22, IsNullable=true)]
        public System.Nullable<double> ElevationAverage {
            get {
                return this.elevationAverageField;
            }
            set {
                this.elevationAverageField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482292));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144486862));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string CoachComments {
            get {
                return this.coachCommentsField;
            }
            set {
                this.coachCommentsField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482265));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string WorkoutCode {
            get {
                return this.workoutCodeField;
            }
            set {
                this.workoutCodeField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482245));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144490592));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27, IsNullable=true)]
        public System.Nullable<System.DateTime> StartTimePlanned {
            get {
                return this.startTimePlannedField;
            }
            set {
                this.startTimePlannedField = value;
                this.RaisePropertyChanged(StringResources.DecodeString(-2144482103));
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
