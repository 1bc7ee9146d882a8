using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace VelvaVo.TrainingPeaksWebServices {
	[GeneratedCode("System.Xml", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[XmlType(Namespace = "http://www.trainingpeaks.com/TPWebServices/")]
	public class WorkoutResult : INotifyPropertyChanged {
		
		private int workoutIdField;
		
		private string sharedWorkoutUrlField;
		
		private string sharedWorkoutUrlShortenedField;
		
		[XmlElementAttribute(Order=0)]
		public int WorkoutId {
			get {
				return this.workoutIdField;
			}
			set {
				this.workoutIdField = value;
				this.RaisePropertyChanged(StringResources.DecodeString(-2144482773));
			}
		}
		
		[XmlElementAttribute(Order=1)]
		public string SharedWorkoutUrl {
			get {
				return this.sharedWorkoutUrlField;
			}
			set {
				this.sharedWorkoutUrlField = value;
				this.RaisePropertyChanged(StringResources.DecodeString(-2144482080));
			}
		}
		
		[XmlElementAttribute(Order=2)]
		public string SharedWorkoutUrlShortened {
			get {
				return this.sharedWorkoutUrlShortenedField;
			}
			set {
				this.sharedWorkoutUrlShortenedField = value;
				this.RaisePropertyChanged(StringResources.DecodeString(-2144482053));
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
