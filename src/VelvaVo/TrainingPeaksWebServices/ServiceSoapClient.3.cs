using System;

namespace VelvaVo.TrainingPeaksWebServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RestwiseScoreCompleted {
            add { this.restwiseScoreCompletedHandler += value; }
            remove { this.restwiseScoreCompletedHandler -= value; }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogNotesCompleted {
            add { this.logNotesCompletedHandler += value; }
            remove { this.logNotesCompletedHandler -= value; }
        }

        public event System.EventHandler<GetImportedFileHashesCompletedEventArgs> GetImportedFileHashesCompleted {
            add { this.getImportedFileHashesCompletedHandler += value; }
            remove { this.getImportedFileHashesCompletedHandler -= value; }
        }

        public event System.EventHandler<ImportFileForUserCompletedEventArgs> ImportFileForUserCompleted {
            add { this.importFileForUserCompletedHandler += value; }
            remove { this.importFileForUserCompletedHandler -= value; }
        }

        public event System.EventHandler<ImportFileForUserV2CompletedEventArgs> ImportFileForUserV2Completed {
            add { this.importFileForUserV2CompletedHandler += value; }
            remove { this.importFileForUserV2CompletedHandler -= value; }
        }

        public event System.EventHandler<ImportFileForUserV3CompletedEventArgs> ImportFileForUserV3Completed {
            add { this.importFileForUserV3CompletedHandler += value; }
            remove { this.importFileForUserV3CompletedHandler -= value; }
        }

        public event System.EventHandler<ShareWorkoutCompletedEventArgs> ShareWorkoutCompleted {
            add { this.shareWorkoutCompletedHandler += value; }
            remove { this.shareWorkoutCompletedHandler -= value; }
        }

        public event System.EventHandler<ImportFileForUserV4CompletedEventArgs> ImportFileForUserV4Completed {
            add { this.importFileForUserV4CompletedHandler += value; }
            remove { this.importFileForUserV4CompletedHandler -= value; }
        }

        public event System.EventHandler<AddWorkoutsForAthleteCompletedEventArgs> AddWorkoutsForAthleteCompleted {
            add { this.addWorkoutsForAthleteCompletedHandler += value; }
            remove { this.addWorkoutsForAthleteCompletedHandler -= value; }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWorkoutsForAccessibleAthleteCompleted {
            add { this.deleteWorkoutsForAccessibleAthleteCompletedHandler += value; }
            remove { this.deleteWorkoutsForAccessibleAthleteCompletedHandler -= value; }
        }

        public event System.EventHandler<AddWorkoutsForAccessibleAthleteCompletedEventArgs> AddWorkoutsForAccessibleAthleteCompleted {
            add { this.addWorkoutsForAccessibleAthleteCompletedHandler += value; }
            remove { this.addWorkoutsForAccessibleAthleteCompletedHandler -= value; }
        }

        public event System.EventHandler<UpdateWorkoutsForAthleteCompletedEventArgs> UpdateWorkoutsForAthleteCompleted {
            add { this.updateWorkoutsForAthleteCompletedHandler += value; }
            remove { this.updateWorkoutsForAthleteCompletedHandler -= value; }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWorkoutsForAthleteCompleted {
            add { this.deleteWorkoutsForAthleteCompletedHandler += value; }
            remove { this.deleteWorkoutsForAthleteCompletedHandler -= value; }
        }

        public event System.EventHandler<GetWorkoutsForAthleteCompletedEventArgs> GetWorkoutsForAthleteCompleted {
            add { this.getWorkoutsForAthleteCompletedHandler += value; }
            remove { this.getWorkoutsForAthleteCompletedHandler -= value; }
        }

        public event System.EventHandler<GetWorkoutsForAccessibleAthleteCompletedEventArgs> GetWorkoutsForAccessibleAthleteCompleted {
            add { this.getWorkoutsForAccessibleAthleteCompletedHandler += value; }
            remove { this.getWorkoutsForAccessibleAthleteCompletedHandler -= value; }
        }

        public event System.EventHandler<GetExtendedWorkoutsForAccessibleAthleteCompletedEventArgs> GetExtendedWorkoutsForAccessibleAthleteCompleted {
            add { this.getExtendedWorkoutsForAccessibleAthleteCompletedHandler += value; }
            remove { this.getExtendedWorkoutsForAccessibleAthleteCompletedHandler -= value; }
        }

        public event System.EventHandler<GetExtendedWorkoutDataForAccessibleAthleteCompletedEventArgs> GetExtendedWorkoutDataForAccessibleAthleteCompleted {
            add { this.getExtendedWorkoutDataForAccessibleAthleteCompletedHandler += value; }
            remove { this.getExtendedWorkoutDataForAccessibleAthleteCompletedHandler -= value; }
        }

        public event System.EventHandler<AuthenticateAccountCompletedEventArgs> AuthenticateAccountCompleted {
            add { this.authenticateAccountCompletedHandler += value; }
            remove { this.authenticateAccountCompletedHandler -= value; }
        }

        public event System.EventHandler<AuthenticateAccessibleAthleteCompletedEventArgs> AuthenticateAccessibleAthleteCompleted {
            add { this.authenticateAccessibleAthleteCompletedHandler += value; }
            remove { this.authenticateAccessibleAthleteCompletedHandler -= value; }
        }

        public event System.EventHandler<GetAccessibleAthletesCompletedEventArgs> GetAccessibleAthletesCompleted {
            add { this.getAccessibleAthletesCompletedHandler += value; }
            remove { this.getAccessibleAthletesCompletedHandler -= value; }
        }

        public string Version() {
            return base.Channel.Version();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginVersion(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVersion(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndVersion(System.IAsyncResult result) {
            return base.Channel.EndVersion(result);
        }

        private System.IAsyncResult OnBeginVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginVersion(callback, asyncState);
        }

        private object[] OnEndVersion(System.IAsyncResult result) {
            string retVal = this.EndVersion(result);
            return new object[] { retVal };
        }

        private void OnVersionCompleted(object state) {
            if ((this.versionCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.versionCompletedHandler(this, new VersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void VersionAsync() {
            this.VersionAsync(null);
        }

        public void VersionAsync(object userState) {
            if ((this.onBeginVersionDelegate == null)) {
                this.onBeginVersionDelegate = new BeginOperationDelegate(this.OnBeginVersion);
            }
            if ((this.onEndVersionDelegate == null)) {
                this.onEndVersionDelegate = new EndOperationDelegate(this.OnEndVersion);
            }
            if ((this.onVersionCompletedDelegate == null)) {
                this.onVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnVersionCompleted);
            }
            base.InvokeAsync(this.onBeginVersionDelegate, null, this.onEndVersionDelegate, this.onVersionCompletedDelegate, userState);
        }
    }
}
