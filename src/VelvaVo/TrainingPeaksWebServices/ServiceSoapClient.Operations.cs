using System;

namespace VelvaVo.TrainingPeaksWebServices {
    public partial class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {

        /// <summary>
        /// The add and remove accessors store subscribers in a private handler field, and
        /// OnRestwiseScoreCompleted reads that field when the call finishes. A handler attached
        /// after RestwiseScoreAsync returns still runs, as long as it is attached before the
        /// completion is delivered. When the last handler is removed the field becomes null, and
        /// the outcome of any call still in flight, including its error, is dropped without notice.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RestwiseScoreCompleted {
            add { this.restwiseScoreCompletedHandler += value; }
            remove { this.restwiseScoreCompletedHandler -= value; }
        }

        /// <summary>
        /// LogNotes returns nothing, so this event uses the plain AsyncCompletedEventArgs and
        /// carries only Error, Cancelled and UserState. There is no result to read.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogNotesCompleted {
            add { this.logNotesCompletedHandler += value; }
            remove { this.logNotesCompletedHandler -= value; }
        }

        /// <summary>
        /// The typed event args receive e.Results from the completion step, so this is where the
        /// returned hash array reaches subscribers.
        /// </summary>
        public event System.EventHandler<GetImportedFileHashesCompletedEventArgs> GetImportedFileHashesCompleted {
            add { this.getImportedFileHashesCompletedHandler += value; }
            remove { this.getImportedFileHashesCompletedHandler -= value; }
        }

        /// <summary>
        /// Each ImportFileForUser version has its own completed-args type. Handlers for one version
        /// never receive completions of another.
        /// </summary>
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

        /// <summary>
        /// Subscribing to ImportFileForUserV4Completed does not observe V1, V2 or V3 calls. Each
        /// version raises only its own event.
        /// </summary>
        public event System.EventHandler<ImportFileForUserV4CompletedEventArgs> ImportFileForUserV4Completed {
            add { this.importFileForUserV4CompletedHandler += value; }
            remove { this.importFileForUserV4CompletedHandler -= value; }
        }

        public event System.EventHandler<AddWorkoutsForAthleteCompletedEventArgs> AddWorkoutsForAthleteCompleted {
            add { this.addWorkoutsForAthleteCompletedHandler += value; }
            remove { this.addWorkoutsForAthleteCompletedHandler -= value; }
        }

        /// <summary>
        /// DeleteWorkoutsForAccessibleAthlete is a void operation, so this event carries no result,
        /// only success, error or cancellation.
        /// </summary>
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

        /// <summary>
        /// The typed args hand back the Guid produced by AuthenticateAccount through e.Results.
        /// </summary>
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

        /// <summary>
        /// Blocks the calling thread until the reply arrives. A fault from the service surfaces
        /// here as an exception rather than through an event.
        /// </summary>
        public string Version() {
            return base.Channel.Version();
        }

        /// <summary>
        /// EditorBrowsable Advanced only hides this member from IntelliSense, and it stays
        /// callable. Each BeginVersion must be matched by exactly one EndVersion on the returned
        /// IAsyncResult, or the result and any fault are never collected.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginVersion(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVersion(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndVersion(System.IAsyncResult result) {
            return base.Channel.EndVersion(result);
        }

        /// <summary>
        /// Version takes no arguments, so inValues is ignored. VersionAsync passes null for it, and
        /// indexing it here would throw.
        /// </summary>
        private System.IAsyncResult OnBeginVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginVersion(callback, asyncState);
        }

        /// <summary>
        /// The string is placed at index 0 of the returned array, which becomes e.Results for
        /// VersionCompletedEventArgs. Returning a different shape would desynchronise the completed
        /// args from the result.
        /// </summary>
        private object[] OnEndVersion(System.IAsyncResult result) {
            string retVal = this.EndVersion(result);
            return new object[] { retVal };
        }

        /// <summary>
        /// InvokeAsync delivers this callback through the SynchronizationContext captured when
        /// VersionAsync was called, so in a UI application it runs on the UI thread. The cast is
        /// valid only because InvokeAsync always passes an InvokeAsyncCompletedEventArgs as the
        /// state. If no handler is attached, the reply and any error are discarded.
        /// </summary>
        private void OnVersionCompleted(object state) {
            if ((this.versionCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.versionCompletedHandler(this, new VersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null user state. Concurrent calls started this way
        /// cannot be told apart in the completed handler.
        /// </summary>
        public void VersionAsync() {
            this.VersionAsync(null);
        }

        /// <summary>
        /// The three delegates are built on first use and reused for every later call on this
        /// client instance. If two threads race here, each builds an equivalent delegate and the
        /// last assignment wins, so behaviour does not change.
        /// </summary>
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
            // Null is passed as the argument array because Version has no parameters. userState
            // comes back unchanged as e.UserState.
            base.InvokeAsync(this.onBeginVersionDelegate, null, this.onEndVersionDelegate, this.onVersionCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call. Every argument, including the password, is serialized into the request
        /// message as an ordinary parameter.
        /// </summary>
        public PersonBase CreateFreePersonalEditionAccountForAffiliate(string affiliateCode, string firstName, string lastName, string username, string password, string emailAddress, bool optIn) {
            return base.Channel.CreateFreePersonalEditionAccountForAffiliate(affiliateCode, firstName, lastName, username, password, emailAddress, optIn);
        }

        /// <summary>
        /// Argument order matches the synchronous overload, followed by the standard callback and
        /// state pair. Results and faults are collected only by
        /// EndCreateFreePersonalEditionAccountForAffiliate.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateFreePersonalEditionAccountForAffiliate(string affiliateCode, string firstName, string lastName, string username, string password, string emailAddress, bool optIn, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateFreePersonalEditionAccountForAffiliate(affiliateCode, firstName, lastName, username, password, emailAddress, optIn, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PersonBase EndCreateFreePersonalEditionAccountForAffiliate(System.IAsyncResult result) {
            return base.Channel.EndCreateFreePersonalEditionAccountForAffiliate(result);
        }

        /// <summary>
        /// The indexes here must match the element order of the array built in
        /// CreateFreePersonalEditionAccountForAffiliateAsync: affiliateCode 0 through emailAddress
        /// 5, then optIn 6. Swapping two string slots would compile and run, but it would send the
        /// wrong values, because all six strings share a type. The bool at index 6 is unboxed and
        /// must have been boxed as a bool.
        /// </summary>
        private System.IAsyncResult OnBeginCreateFreePersonalEditionAccountForAffiliate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string affiliateCode = ((string)(inValues[0]));
            string firstName = ((string)(inValues[1]));
            string lastName = ((string)(inValues[2]));
            string username = ((string)(inValues[3]));
            string password = ((string)(inValues[4]));
            string emailAddress = ((string)(inValues[5]));
            bool optIn = ((bool)(inValues[6]));
            return this.BeginCreateFreePersonalEditionAccountForAffiliate(affiliateCode, firstName, lastName, username, password, emailAddress, optIn, callback, asyncState);
        }

        /// <summary>
        /// The returned PersonBase sits alone at index 0 of e.Results, where the typed completed
        /// args expect it.
        /// </summary>
        private object[] OnEndCreateFreePersonalEditionAccountForAffiliate(System.IAsyncResult result) {
            PersonBase retVal = this.EndCreateFreePersonalEditionAccountForAffiliate(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs on the captured context. A missing handler means the created account's details are
        /// never seen by the caller, even though the service call went ahead.
        /// </summary>
        private void OnCreateFreePersonalEditionAccountForAffiliateCompleted(object state) {
            if ((this.createFreePersonalEditionAccountForAffiliateCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.createFreePersonalEditionAccountForAffiliateCompletedHandler(this, new CreateFreePersonalEditionAccountForAffiliateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void CreateFreePersonalEditionAccountForAffiliateAsync(string affiliateCode, string firstName, string lastName, string username, string password, string emailAddress, bool optIn) {
            this.CreateFreePersonalEditionAccountForAffiliateAsync(affiliateCode, firstName, lastName, username, password, emailAddress, optIn, null);
        }

        /// <summary>
        /// The cached delegates are shared by every concurrent call of this operation on the
        /// instance. The per-call data travels only in the argument array and userState.
        /// </summary>
        public void CreateFreePersonalEditionAccountForAffiliateAsync(string affiliateCode, string firstName, string lastName, string username, string password, string emailAddress, bool optIn, object userState) {
            if ((this.onBeginCreateFreePersonalEditionAccountForAffiliateDelegate == null)) {
                this.onBeginCreateFreePersonalEditionAccountForAffiliateDelegate = new BeginOperationDelegate(this.OnBeginCreateFreePersonalEditionAccountForAffiliate);
            }
            if ((this.onEndCreateFreePersonalEditionAccountForAffiliateDelegate == null)) {
                this.onEndCreateFreePersonalEditionAccountForAffiliateDelegate = new EndOperationDelegate(this.OnEndCreateFreePersonalEditionAccountForAffiliate);
            }
            if ((this.onCreateFreePersonalEditionAccountForAffiliateCompletedDelegate == null)) {
                this.onCreateFreePersonalEditionAccountForAffiliateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateFreePersonalEditionAccountForAffiliateCompleted);
            }
            // The element order of this array is the contract with
            // OnBeginCreateFreePersonalEditionAccountForAffiliate. Add or reorder parameters in
            // both places together.
            base.InvokeAsync(this.onBeginCreateFreePersonalEditionAccountForAffiliateDelegate, new object[] {
                        affiliateCode,
                        firstName,
                        lastName,
                        username,
                        password,
                        emailAddress,
                        optIn}, this.onEndCreateFreePersonalEditionAccountForAffiliateDelegate, this.onCreateFreePersonalEditionAccountForAffiliateCompletedDelegate, userState);
        }

        /// <summary>
        /// Unlike most operations here, this one takes a sessionId rather than a username and
        /// password. toEmails is a single string, so any separator rules are left to the service.
        /// </summary>
        public void SendEMail(string sessionId, string toEmails, string subject, string body, bool isHtml) {
            base.Channel.SendEMail(sessionId, toEmails, subject, body, isHtml);
        }

        /// <summary>
        /// Paired with EndSendEMail. The body and subject are serialized when the call is started
        /// through the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendEMail(string sessionId, string toEmails, string subject, string body, bool isHtml, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendEMail(sessionId, toEmails, subject, body, isHtml, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendEMail(System.IAsyncResult result) {
            base.Channel.EndSendEMail(result);
        }

        /// <summary>
        /// Slots 0 to 3 are strings and slot 4 is the boxed isHtml flag. The order must match
        /// SendEMailAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSendEMail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sessionId = ((string)(inValues[0]));
            string toEmails = ((string)(inValues[1]));
            string subject = ((string)(inValues[2]));
            string body = ((string)(inValues[3]));
            bool isHtml = ((bool)(inValues[4]));
            return this.BeginSendEMail(sessionId, toEmails, subject, body, isHtml, callback, asyncState);
        }

        /// <summary>
        /// The operation returns nothing, so null stands in for Results. OnSendEMailCompleted
        /// builds a plain AsyncCompletedEventArgs and never reads it.
        /// </summary>
        private object[] OnEndSendEMail(System.IAsyncResult result) {
            this.EndSendEMail(result);
            return null;
        }

        /// <summary>
        /// Only Error, Cancelled and UserState reach the subscriber. If no handler is attached, a
        /// failed send goes unnoticed.
        /// </summary>
        private void OnSendEMailCompleted(object state) {
            if ((this.sendEMailCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.sendEMailCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SendEMailAsync(string sessionId, string toEmails, string subject, string body, bool isHtml) {
            this.SendEMailAsync(sessionId, toEmails, subject, body, isHtml, null);
        }

        /// <summary>
        /// Lazy-builds the three shared delegates, then hands the five arguments to InvokeAsync in
        /// the order OnBeginSendEMail reads them.
        /// </summary>
        public void SendEMailAsync(string sessionId, string toEmails, string subject, string body, bool isHtml, object userState) {
            if ((this.onBeginSendEMailDelegate == null)) {
                this.onBeginSendEMailDelegate = new BeginOperationDelegate(this.OnBeginSendEMail);
            }
            if ((this.onEndSendEMailDelegate == null)) {
                this.onEndSendEMailDelegate = new EndOperationDelegate(this.OnEndSendEMail);
            }
            if ((this.onSendEMailCompletedDelegate == null)) {
                this.onSendEMailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendEMailCompleted);
            }
            base.InvokeAsync(this.onBeginSendEMailDelegate, new object[] {
                        sessionId,
                        toEmails,
                        subject,
                        body,
                        isHtml}, this.onEndSendEMailDelegate, this.onSendEMailCompletedDelegate, userState);
        }

        /// <summary>
        /// Systolic and diastolic are bytes, so only 0 to 255 can be sent. A caller converting from
        /// int must check the range first: in an unchecked context (byte)300 becomes 44 and is sent
        /// silently, while a checked context throws OverflowException.
        /// </summary>
        public void LogBloodPressure(string username, string password, System.DateTime date, byte systolic, byte diastolic) {
            base.Channel.LogBloodPressure(username, password, date, systolic, diastolic);
        }

        /// <summary>
        /// Same range rule as the blocking overload. The byte values are passed through unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogBloodPressure(string username, string password, System.DateTime date, byte systolic, byte diastolic, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogBloodPressure(username, password, date, systolic, diastolic, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogBloodPressure(System.IAsyncResult result) {
            base.Channel.EndLogBloodPressure(result);
        }

        /// <summary>
        /// Unboxing must use the exact boxed type. Slots 3 and 4 hold boxed bytes because
        /// LogBloodPressureAsync takes byte parameters, and an int boxed into either slot would
        /// throw InvalidCastException here. The date in slot 2 is a value type unboxed the same
        /// way.
        /// </summary>
        private System.IAsyncResult OnBeginLogBloodPressure(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte systolic = ((byte)(inValues[3]));
            byte diastolic = ((byte)(inValues[4]));
            return this.BeginLogBloodPressure(username, password, date, systolic, diastolic, callback, asyncState);
        }

        /// <summary>
        /// Void operation, so null is returned for Results.
        /// </summary>
        private object[] OnEndLogBloodPressure(System.IAsyncResult result) {
            this.EndLogBloodPressure(result);
            return null;
        }

        /// <summary>
        /// Subscribers see only whether the reading was logged, through Error and Cancelled.
        /// </summary>
        private void OnLogBloodPressureCompleted(object state) {
            if ((this.logBloodPressureCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logBloodPressureCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogBloodPressureAsync(string username, string password, System.DateTime date, byte systolic, byte diastolic) {
            this.LogBloodPressureAsync(username, password, date, systolic, diastolic, null);
        }

        /// <summary>
        /// date, systolic and diastolic are value types, so the array holds boxed copies taken at
        /// this moment. Changing the caller's variables afterwards does not alter what is sent.
        /// </summary>
        public void LogBloodPressureAsync(string username, string password, System.DateTime date, byte systolic, byte diastolic, object userState) {
            if ((this.onBeginLogBloodPressureDelegate == null)) {
                this.onBeginLogBloodPressureDelegate = new BeginOperationDelegate(this.OnBeginLogBloodPressure);
            }
            if ((this.onEndLogBloodPressureDelegate == null)) {
                this.onEndLogBloodPressureDelegate = new EndOperationDelegate(this.OnEndLogBloodPressure);
            }
            if ((this.onLogBloodPressureCompletedDelegate == null)) {
                this.onLogBloodPressureCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogBloodPressureCompleted);
            }
            base.InvokeAsync(this.onBeginLogBloodPressureDelegate, new object[] {
                        username,
                        password,
                        date,
                        systolic,
                        diastolic}, this.onEndLogBloodPressureDelegate, this.onLogBloodPressureCompletedDelegate, userState);
        }

        /// <summary>
        /// The weight is a float, so it carries about seven significant digits. 72.35f is stored as
        /// roughly 72.3499985, and a round trip through a float will not always reproduce the
        /// decimal the user typed.
        /// </summary>
        public void LogWeight(string username, string password, System.DateTime date, float weightInKg) {
            base.Channel.LogWeight(username, password, date, weightInKg);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogWeight(string username, string password, System.DateTime date, float weightInKg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogWeight(username, password, date, weightInKg, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogWeight(System.IAsyncResult result) {
            base.Channel.EndLogWeight(result);
        }

        /// <summary>
        /// Slot 3 must hold a boxed float. A boxed double would throw InvalidCastException on this
        /// unbox, although the typed LogWeightAsync parameter rules that out.
        /// </summary>
        private System.IAsyncResult OnBeginLogWeight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            float weightInKg = ((float)(inValues[3]));
            return this.BeginLogWeight(username, password, date, weightInKg, callback, asyncState);
        }

        /// <summary>
        /// Void operation, so there are no Results to pass on.
        /// </summary>
        private object[] OnEndLogWeight(System.IAsyncResult result) {
            this.EndLogWeight(result);
            return null;
        }

        private void OnLogWeightCompleted(object state) {
            if ((this.logWeightCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logWeightCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogWeightAsync(string username, string password, System.DateTime date, float weightInKg) {
            this.LogWeightAsync(username, password, date, weightInKg, null);
        }

        /// <summary>
        /// Builds the shared delegates once, then queues the four arguments in the order
        /// OnBeginLogWeight reads them.
        /// </summary>
        public void LogWeightAsync(string username, string password, System.DateTime date, float weightInKg, object userState) {
            if ((this.onBeginLogWeightDelegate == null)) {
                this.onBeginLogWeightDelegate = new BeginOperationDelegate(this.OnBeginLogWeight);
            }
            if ((this.onEndLogWeightDelegate == null)) {
                this.onEndLogWeightDelegate = new EndOperationDelegate(this.OnEndLogWeight);
            }
            if ((this.onLogWeightCompletedDelegate == null)) {
                this.onLogWeightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogWeightCompleted);
            }
            base.InvokeAsync(this.onBeginLogWeightDelegate, new object[] {
                        username,
                        password,
                        date,
                        weightInKg}, this.onEndLogWeightDelegate, this.onLogWeightCompletedDelegate, userState);
        }

        /// <summary>
        /// Both measurements are floats. The percentage is sent exactly as given, with no range
        /// check in this client, so 18.5 means 18.5 and not 0.185 unless the caller passes it that
        /// way.
        /// </summary>
        public void LogWeightAndPercentBodyFat(string username, string password, System.DateTime date, float weightInKg, float percentBodyFat) {
            base.Channel.LogWeightAndPercentBodyFat(username, password, date, weightInKg, percentBodyFat);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogWeightAndPercentBodyFat(string username, string password, System.DateTime date, float weightInKg, float percentBodyFat, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogWeightAndPercentBodyFat(username, password, date, weightInKg, percentBodyFat, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogWeightAndPercentBodyFat(System.IAsyncResult result) {
            base.Channel.EndLogWeightAndPercentBodyFat(result);
        }

        /// <summary>
        /// Slots 3 and 4 are both floats. Swapping them would compile and quietly exchange weight
        /// and body fat, so keep the order in step with LogWeightAndPercentBodyFatAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLogWeightAndPercentBodyFat(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            float weightInKg = ((float)(inValues[3]));
            float percentBodyFat = ((float)(inValues[4]));
            return this.BeginLogWeightAndPercentBodyFat(username, password, date, weightInKg, percentBodyFat, callback, asyncState);
        }

        /// <summary>
        /// Nothing is returned, so null is passed on as Results.
        /// </summary>
        private object[] OnEndLogWeightAndPercentBodyFat(System.IAsyncResult result) {
            this.EndLogWeightAndPercentBodyFat(result);
            return null;
        }

        private void OnLogWeightAndPercentBodyFatCompleted(object state) {
            if ((this.logWeightAndPercentBodyFatCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logWeightAndPercentBodyFatCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogWeightAndPercentBodyFatAsync(string username, string password, System.DateTime date, float weightInKg, float percentBodyFat) {
            this.LogWeightAndPercentBodyFatAsync(username, password, date, weightInKg, percentBodyFat, null);
        }

        /// <summary>
        /// The array order here is weight then body fat, matching the indexes read in
        /// OnBeginLogWeightAndPercentBodyFat.
        /// </summary>
        public void LogWeightAndPercentBodyFatAsync(string username, string password, System.DateTime date, float weightInKg, float percentBodyFat, object userState) {
            if ((this.onBeginLogWeightAndPercentBodyFatDelegate == null)) {
                this.onBeginLogWeightAndPercentBodyFatDelegate = new BeginOperationDelegate(this.OnBeginLogWeightAndPercentBodyFat);
            }
            if ((this.onEndLogWeightAndPercentBodyFatDelegate == null)) {
                this.onEndLogWeightAndPercentBodyFatDelegate = new EndOperationDelegate(this.OnEndLogWeightAndPercentBodyFat);
            }
            if ((this.onLogWeightAndPercentBodyFatCompletedDelegate == null)) {
                this.onLogWeightAndPercentBodyFatCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogWeightAndPercentBodyFatCompleted);
            }
            base.InvokeAsync(this.onBeginLogWeightAndPercentBodyFatDelegate, new object[] {
                        username,
                        password,
                        date,
                        weightInKg,
                        percentBodyFat}, this.onEndLogWeightAndPercentBodyFatDelegate, this.onLogWeightAndPercentBodyFatCompletedDelegate, userState);
        }

        /// <summary>
        /// The pulse is a byte, so 0 to 255 is the only range that can be expressed. A larger value
        /// converted from int wraps in an unchecked context, for example (byte)260 == 4.
        /// </summary>
        public void LogPulse(string username, string password, System.DateTime date, byte pulse) {
            base.Channel.LogPulse(username, password, date, pulse);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogPulse(string username, string password, System.DateTime date, byte pulse, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogPulse(username, password, date, pulse, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogPulse(System.IAsyncResult result) {
            base.Channel.EndLogPulse(result);
        }

        /// <summary>
        /// Slot 3 is unboxed as byte and must have been boxed from a byte.
        /// </summary>
        private System.IAsyncResult OnBeginLogPulse(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte pulse = ((byte)(inValues[3]));
            return this.BeginLogPulse(username, password, date, pulse, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndLogPulse(System.IAsyncResult result) {
            this.EndLogPulse(result);
            return null;
        }

        private void OnLogPulseCompleted(object state) {
            if ((this.logPulseCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logPulseCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogPulseAsync(string username, string password, System.DateTime date, byte pulse) {
            this.LogPulseAsync(username, password, date, pulse, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginLogPulse unpacks them.
        /// </summary>
        public void LogPulseAsync(string username, string password, System.DateTime date, byte pulse, object userState) {
            if ((this.onBeginLogPulseDelegate == null)) {
                this.onBeginLogPulseDelegate = new BeginOperationDelegate(this.OnBeginLogPulse);
            }
            if ((this.onEndLogPulseDelegate == null)) {
                this.onEndLogPulseDelegate = new EndOperationDelegate(this.OnEndLogPulse);
            }
            if ((this.onLogPulseCompletedDelegate == null)) {
                this.onLogPulseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogPulseCompleted);
            }
            base.InvokeAsync(this.onBeginLogPulseDelegate, new object[] {
                        username,
                        password,
                        date,
                        pulse}, this.onEndLogPulseDelegate, this.onLogPulseCompletedDelegate, userState);
        }

        /// <summary>
        /// hoursSlept is a double, so fractional values go through as given. For example, 7.5 is
        /// sent for seven and a half hours.
        /// </summary>
        public void LogHoursSlept(string username, string password, System.DateTime date, double hoursSlept) {
            base.Channel.LogHoursSlept(username, password, date, hoursSlept);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogHoursSlept(string username, string password, System.DateTime date, double hoursSlept, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogHoursSlept(username, password, date, hoursSlept, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogHoursSlept(System.IAsyncResult result) {
            base.Channel.EndLogHoursSlept(result);
        }

        /// <summary>
        /// Slot 3 must hold a boxed double. A boxed int such as 8 would throw InvalidCastException
        /// here, which the typed LogHoursSleptAsync parameter prevents.
        /// </summary>
        private System.IAsyncResult OnBeginLogHoursSlept(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            double hoursSlept = ((double)(inValues[3]));
            return this.BeginLogHoursSlept(username, password, date, hoursSlept, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndLogHoursSlept(System.IAsyncResult result) {
            this.EndLogHoursSlept(result);
            return null;
        }

        private void OnLogHoursSleptCompleted(object state) {
            if ((this.logHoursSleptCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logHoursSleptCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogHoursSleptAsync(string username, string password, System.DateTime date, double hoursSlept) {
            this.LogHoursSleptAsync(username, password, date, hoursSlept, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginLogHoursSlept reads them.
        /// </summary>
        public void LogHoursSleptAsync(string username, string password, System.DateTime date, double hoursSlept, object userState) {
            if ((this.onBeginLogHoursSleptDelegate == null)) {
                this.onBeginLogHoursSleptDelegate = new BeginOperationDelegate(this.OnBeginLogHoursSlept);
            }
            if ((this.onEndLogHoursSleptDelegate == null)) {
                this.onEndLogHoursSleptDelegate = new EndOperationDelegate(this.OnEndLogHoursSlept);
            }
            if ((this.onLogHoursSleptCompletedDelegate == null)) {
                this.onLogHoursSleptCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogHoursSleptCompleted);
            }
            base.InvokeAsync(this.onBeginLogHoursSleptDelegate, new object[] {
                        username,
                        password,
                        date,
                        hoursSlept}, this.onEndLogHoursSleptDelegate, this.onLogHoursSleptCompletedDelegate, userState);
        }

        /// <summary>
        /// sleepQuality is a byte, limited to 0 to 255 by its type. This client applies no narrower
        /// scale.
        /// </summary>
        public void LogSleepQuality(string username, string password, System.DateTime date, byte sleepQuality) {
            base.Channel.LogSleepQuality(username, password, date, sleepQuality);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogSleepQuality(string username, string password, System.DateTime date, byte sleepQuality, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogSleepQuality(username, password, date, sleepQuality, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogSleepQuality(System.IAsyncResult result) {
            base.Channel.EndLogSleepQuality(result);
        }

        /// <summary>
        /// Slot 3 is unboxed as byte.
        /// </summary>
        private System.IAsyncResult OnBeginLogSleepQuality(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte sleepQuality = ((byte)(inValues[3]));
            return this.BeginLogSleepQuality(username, password, date, sleepQuality, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndLogSleepQuality(System.IAsyncResult result) {
            this.EndLogSleepQuality(result);
            return null;
        }

        private void OnLogSleepQualityCompleted(object state) {
            if ((this.logSleepQualityCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logSleepQualityCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogSleepQualityAsync(string username, string password, System.DateTime date, byte sleepQuality) {
            this.LogSleepQualityAsync(username, password, date, sleepQuality, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginLogSleepQuality reads them.
        /// </summary>
        public void LogSleepQualityAsync(string username, string password, System.DateTime date, byte sleepQuality, object userState) {
            if ((this.onBeginLogSleepQualityDelegate == null)) {
                this.onBeginLogSleepQualityDelegate = new BeginOperationDelegate(this.OnBeginLogSleepQuality);
            }
            if ((this.onEndLogSleepQualityDelegate == null)) {
                this.onEndLogSleepQualityDelegate = new EndOperationDelegate(this.OnEndLogSleepQuality);
            }
            if ((this.onLogSleepQualityCompletedDelegate == null)) {
                this.onLogSleepQualityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogSleepQualityCompleted);
            }
            base.InvokeAsync(this.onBeginLogSleepQualityDelegate, new object[] {
                        username,
                        password,
                        date,
                        sleepQuality}, this.onEndLogSleepQualityDelegate, this.onLogSleepQualityCompletedDelegate, userState);
        }

        /// <summary>
        /// timesWoken is declared as a double, so the value is sent as a double on the wire. A
        /// count of 3 travels as 3.0.
        /// </summary>
        public void LogTimesWoken(string username, string password, System.DateTime date, double timesWoken) {
            base.Channel.LogTimesWoken(username, password, date, timesWoken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogTimesWoken(string username, string password, System.DateTime date, double timesWoken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogTimesWoken(username, password, date, timesWoken, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogTimesWoken(System.IAsyncResult result) {
            base.Channel.EndLogTimesWoken(result);
        }

        /// <summary>
        /// Slot 3 is unboxed as double. Boxing an int count here directly, instead of going through
        /// LogTimesWokenAsync, would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginLogTimesWoken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            double timesWoken = ((double)(inValues[3]));
            return this.BeginLogTimesWoken(username, password, date, timesWoken, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndLogTimesWoken(System.IAsyncResult result) {
            this.EndLogTimesWoken(result);
            return null;
        }

        private void OnLogTimesWokenCompleted(object state) {
            if ((this.logTimesWokenCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logTimesWokenCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogTimesWokenAsync(string username, string password, System.DateTime date, double timesWoken) {
            this.LogTimesWokenAsync(username, password, date, timesWoken, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginLogTimesWoken reads them.
        /// </summary>
        public void LogTimesWokenAsync(string username, string password, System.DateTime date, double timesWoken, object userState) {
            if ((this.onBeginLogTimesWokenDelegate == null)) {
                this.onBeginLogTimesWokenDelegate = new BeginOperationDelegate(this.OnBeginLogTimesWoken);
            }
            if ((this.onEndLogTimesWokenDelegate == null)) {
                this.onEndLogTimesWokenDelegate = new EndOperationDelegate(this.OnEndLogTimesWoken);
            }
            if ((this.onLogTimesWokenCompletedDelegate == null)) {
                this.onLogTimesWokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogTimesWokenCompleted);
            }
            base.InvokeAsync(this.onBeginLogTimesWokenDelegate, new object[] {
                        username,
                        password,
                        date,
                        timesWoken}, this.onEndLogTimesWokenDelegate, this.onLogTimesWokenCompletedDelegate, userState);
        }

        /// <summary>
        /// timeAwake is a double and is sent unchanged. This client does not fix or check its unit.
        /// </summary>
        public void LogTimeAwake(string username, string password, System.DateTime date, double timeAwake) {
            base.Channel.LogTimeAwake(username, password, date, timeAwake);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogTimeAwake(string username, string password, System.DateTime date, double timeAwake, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogTimeAwake(username, password, date, timeAwake, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogTimeAwake(System.IAsyncResult result) {
            base.Channel.EndLogTimeAwake(result);
        }

        /// <summary>
        /// Slot 3 is unboxed as double.
        /// </summary>
        private System.IAsyncResult OnBeginLogTimeAwake(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            double timeAwake = ((double)(inValues[3]));
            return this.BeginLogTimeAwake(username, password, date, timeAwake, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndLogTimeAwake(System.IAsyncResult result) {
            this.EndLogTimeAwake(result);
            return null;
        }

        /// <summary>
        /// If no handler is attached, the completion is discarded.
        /// </summary>
        private void OnLogTimeAwakeCompleted(object state) {
            if ((this.logTimeAwakeCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logTimeAwakeCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state to the overload that carries one.
        /// </summary>
        public void LogTimeAwakeAsync(string username, string password, System.DateTime date, double timeAwake) {
            this.LogTimeAwakeAsync(username, password, date, timeAwake, null);
        }

        /// <summary>
        /// Completes a LogUrineColor call started with BeginLogUrineColor and rethrows any fault
        /// from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogUrineColor(System.IAsyncResult result) {
            base.Channel.EndLogUrineColor(result);
        }

        /// <summary>
        /// The colour value in slot 3 is unboxed as byte, so it must have been boxed from a byte,
        /// as LogUrineColorAsync guarantees.
        /// </summary>
        private System.IAsyncResult OnBeginLogUrineColor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte urinecolor = ((byte)(inValues[3]));
            return this.BeginLogUrineColor(username, password, date, urinecolor, callback, asyncState);
        }

        /// <summary>
        /// Void operation, so there are no Results.
        /// </summary>
        private object[] OnEndLogUrineColor(System.IAsyncResult result) {
            this.EndLogUrineColor(result);
            return null;
        }

        /// <summary>
        /// Subscribers receive only Error, Cancelled and UserState.
        /// </summary>
        private void OnLogUrineColorCompleted(object state) {
            if ((this.logUrineColorCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logUrineColorCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void LogUrineColorAsync(string username, string password, System.DateTime date, byte urinecolor) {
            this.LogUrineColorAsync(username, password, date, urinecolor, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginLogUrineColor reads them.
        /// </summary>
        public void LogUrineColorAsync(string username, string password, System.DateTime date, byte urinecolor, object userState) {
            if ((this.onBeginLogUrineColorDelegate == null)) {
                this.onBeginLogUrineColorDelegate = new BeginOperationDelegate(this.OnBeginLogUrineColor);
            }
            if ((this.onEndLogUrineColorDelegate == null)) {
                this.onEndLogUrineColorDelegate = new EndOperationDelegate(this.OnEndLogUrineColor);
            }
            if ((this.onLogUrineColorCompletedDelegate == null)) {
                this.onLogUrineColorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogUrineColorCompleted);
            }
            base.InvokeAsync(this.onBeginLogUrineColorDelegate, new object[] {
                        username,
                        password,
                        date,
                        urinecolor}, this.onEndLogUrineColorDelegate, this.onLogUrineColorCompletedDelegate, userState);
        }

        /// <summary>
        /// steps is an int, so a daily count up to 2,147,483,647 fits. Summing several large counts
        /// in int before calling could overflow.
        /// </summary>
        public void LogSteps(string username, string password, System.DateTime date, int steps) {
            base.Channel.LogSteps(username, password, date, steps);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogSteps(string username, string password, System.DateTime date, int steps, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogSteps(username, password, date, steps, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogSteps(System.IAsyncResult result) {
            base.Channel.EndLogSteps(result);
        }

        /// <summary>
        /// Slot 3 is unboxed as int. A boxed long would throw InvalidCastException here, although
        /// LogStepsAsync takes an int.
        /// </summary>
        private System.IAsyncResult OnBeginLogSteps(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            int steps = ((int)(inValues[3]));
            return this.BeginLogSteps(username, password, date, steps, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndLogSteps(System.IAsyncResult result) {
            this.EndLogSteps(result);
            return null;
        }

        private void OnLogStepsCompleted(object state) {
            if ((this.logStepsCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logStepsCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogStepsAsync(string username, string password, System.DateTime date, int steps) {
            this.LogStepsAsync(username, password, date, steps, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginLogSteps reads them.
        /// </summary>
        public void LogStepsAsync(string username, string password, System.DateTime date, int steps, object userState) {
            if ((this.onBeginLogStepsDelegate == null)) {
                this.onBeginLogStepsDelegate = new BeginOperationDelegate(this.OnBeginLogSteps);
            }
            if ((this.onEndLogStepsDelegate == null)) {
                this.onEndLogStepsDelegate = new EndOperationDelegate(this.OnEndLogSteps);
            }
            if ((this.onLogStepsCompletedDelegate == null)) {
                this.onLogStepsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogStepsCompleted);
            }
            base.InvokeAsync(this.onBeginLogStepsDelegate, new object[] {
                        username,
                        password,
                        date,
                        steps}, this.onEndLogStepsDelegate, this.onLogStepsCompletedDelegate, userState);
        }

        /// <summary>
        /// totalSkinFoldInMM is a whole number of millimetres. A measurement such as 12.6 mm has to
        /// be converted by the caller: (int)12.6 truncates to 12, while Math.Round gives 13.
        /// </summary>
        public void LogSkinFold(string username, string password, System.DateTime date, int totalSkinFoldInMM) {
            base.Channel.LogSkinFold(username, password, date, totalSkinFoldInMM);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogSkinFold(string username, string password, System.DateTime date, int totalSkinFoldInMM, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogSkinFold(username, password, date, totalSkinFoldInMM, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogSkinFold(System.IAsyncResult result) {
            base.Channel.EndLogSkinFold(result);
        }

        /// <summary>
        /// Slot 3 is unboxed as int.
        /// </summary>
        private System.IAsyncResult OnBeginLogSkinFold(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            int totalSkinFoldInMM = ((int)(inValues[3]));
            return this.BeginLogSkinFold(username, password, date, totalSkinFoldInMM, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndLogSkinFold(System.IAsyncResult result) {
            this.EndLogSkinFold(result);
            return null;
        }

        private void OnLogSkinFoldCompleted(object state) {
            if ((this.logSkinFoldCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logSkinFoldCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogSkinFoldAsync(string username, string password, System.DateTime date, int totalSkinFoldInMM) {
            this.LogSkinFoldAsync(username, password, date, totalSkinFoldInMM, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginLogSkinFold reads them.
        /// </summary>
        public void LogSkinFoldAsync(string username, string password, System.DateTime date, int totalSkinFoldInMM, object userState) {
            if ((this.onBeginLogSkinFoldDelegate == null)) {
                this.onBeginLogSkinFoldDelegate = new BeginOperationDelegate(this.OnBeginLogSkinFold);
            }
            if ((this.onEndLogSkinFoldDelegate == null)) {
                this.onEndLogSkinFoldDelegate = new EndOperationDelegate(this.OnEndLogSkinFold);
            }
            if ((this.onLogSkinFoldCompletedDelegate == null)) {
                this.onLogSkinFoldCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogSkinFoldCompleted);
            }
            base.InvokeAsync(this.onBeginLogSkinFoldDelegate, new object[] {
                        username,
                        password,
                        date,
                        totalSkinFoldInMM}, this.onEndLogSkinFoldDelegate, this.onLogSkinFoldCompletedDelegate, userState);
        }

        /// <summary>
        /// spO2 is a byte, so whole values from 0 to 255 are all that can be sent. A fractional
        /// reading must be rounded by the caller.
        /// </summary>
        public void LogSPO2(string username, string password, System.DateTime date, byte spO2) {
            base.Channel.LogSPO2(username, password, date, spO2);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogSPO2(string username, string password, System.DateTime date, byte spO2, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogSPO2(username, password, date, spO2, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogSPO2(System.IAsyncResult result) {
            base.Channel.EndLogSPO2(result);
        }

        /// <summary>
        /// Slot 3 is unboxed as byte.
        /// </summary>
        private System.IAsyncResult OnBeginLogSPO2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte spO2 = ((byte)(inValues[3]));
            return this.BeginLogSPO2(username, password, date, spO2, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndLogSPO2(System.IAsyncResult result) {
            this.EndLogSPO2(result);
            return null;
        }

        private void OnLogSPO2Completed(object state) {
            if ((this.logSPO2CompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logSPO2CompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogSPO2Async(string username, string password, System.DateTime date, byte spO2) {
            this.LogSPO2Async(username, password, date, spO2, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginLogSPO2 reads them.
        /// </summary>
        public void LogSPO2Async(string username, string password, System.DateTime date, byte spO2, object userState) {
            if ((this.onBeginLogSPO2Delegate == null)) {
                this.onBeginLogSPO2Delegate = new BeginOperationDelegate(this.OnBeginLogSPO2);
            }
            if ((this.onEndLogSPO2Delegate == null)) {
                this.onEndLogSPO2Delegate = new EndOperationDelegate(this.OnEndLogSPO2);
            }
            if ((this.onLogSPO2CompletedDelegate == null)) {
                this.onLogSPO2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogSPO2Completed);
            }
            base.InvokeAsync(this.onBeginLogSPO2Delegate, new object[] {
                        username,
                        password,
                        date,
                        spO2}, this.onEndLogSPO2Delegate, this.onLogSPO2CompletedDelegate, userState);
        }

        /// <summary>
        /// mood is a byte. This client imposes no scale beyond the 0 to 255 range of the type.
        /// </summary>
        public void LogMood(string username, string password, System.DateTime date, byte mood) {
            base.Channel.LogMood(username, password, date, mood);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogMood(string username, string password, System.DateTime date, byte mood, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogMood(username, password, date, mood, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogMood(System.IAsyncResult result) {
            base.Channel.EndLogMood(result);
        }

        /// <summary>
        /// Slot 3 is unboxed as byte.
        /// </summary>
        private System.IAsyncResult OnBeginLogMood(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte mood = ((byte)(inValues[3]));
            return this.BeginLogMood(username, password, date, mood, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndLogMood(System.IAsyncResult result) {
            this.EndLogMood(result);
            return null;
        }

        private void OnLogMoodCompleted(object state) {
            if ((this.logMoodCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logMoodCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogMoodAsync(string username, string password, System.DateTime date, byte mood) {
            this.LogMoodAsync(username, password, date, mood, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginLogMood reads them.
        /// </summary>
        public void LogMoodAsync(string username, string password, System.DateTime date, byte mood, object userState) {
            if ((this.onBeginLogMoodDelegate == null)) {
                this.onBeginLogMoodDelegate = new BeginOperationDelegate(this.OnBeginLogMood);
            }
            if ((this.onEndLogMoodDelegate == null)) {
                this.onEndLogMoodDelegate = new EndOperationDelegate(this.OnEndLogMood);
            }
            if ((this.onLogMoodCompletedDelegate == null)) {
                this.onLogMoodCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogMoodCompleted);
            }
            base.InvokeAsync(this.onBeginLogMoodDelegate, new object[] {
                        username,
                        password,
                        date,
                        mood}, this.onEndLogMoodDelegate, this.onLogMoodCompletedDelegate, userState);
        }

        /// <summary>
        /// The date is sent as given. This client does not shift it to the previous day despite the
        /// operation's name, and rank is a byte limited to 0 to 255.
        /// </summary>
        public void YesterdaysTraining(string username, string password, System.DateTime date, byte rank) {
            base.Channel.YesterdaysTraining(username, password, date, rank);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginYesterdaysTraining(string username, string password, System.DateTime date, byte rank, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginYesterdaysTraining(username, password, date, rank, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndYesterdaysTraining(System.IAsyncResult result) {
            base.Channel.EndYesterdaysTraining(result);
        }

        /// <summary>
        /// Slot 3 is unboxed as byte.
        /// </summary>
        private System.IAsyncResult OnBeginYesterdaysTraining(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte rank = ((byte)(inValues[3]));
            return this.BeginYesterdaysTraining(username, password, date, rank, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndYesterdaysTraining(System.IAsyncResult result) {
            this.EndYesterdaysTraining(result);
            return null;
        }

        private void OnYesterdaysTrainingCompleted(object state) {
            if ((this.yesterdaysTrainingCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.yesterdaysTrainingCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void YesterdaysTrainingAsync(string username, string password, System.DateTime date, byte rank) {
            this.YesterdaysTrainingAsync(username, password, date, rank, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginYesterdaysTraining reads them.
        /// </summary>
        public void YesterdaysTrainingAsync(string username, string password, System.DateTime date, byte rank, object userState) {
            if ((this.onBeginYesterdaysTrainingDelegate == null)) {
                this.onBeginYesterdaysTrainingDelegate = new BeginOperationDelegate(this.OnBeginYesterdaysTraining);
            }
            if ((this.onEndYesterdaysTrainingDelegate == null)) {
                this.onEndYesterdaysTrainingDelegate = new EndOperationDelegate(this.OnEndYesterdaysTraining);
            }
            if ((this.onYesterdaysTrainingCompletedDelegate == null)) {
                this.onYesterdaysTrainingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnYesterdaysTrainingCompleted);
            }
            base.InvokeAsync(this.onBeginYesterdaysTrainingDelegate, new object[] {
                        username,
                        password,
                        date,
                        rank}, this.onEndYesterdaysTrainingDelegate, this.onYesterdaysTrainingCompletedDelegate, userState);
        }

        /// <summary>
        /// score is a byte, limited to 0 to 255. Values are passed through without a range check.
        /// </summary>
        public void RestwiseScore(string username, string password, System.DateTime date, byte score) {
            base.Channel.RestwiseScore(username, password, date, score);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRestwiseScore(string username, string password, System.DateTime date, byte score, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRestwiseScore(username, password, date, score, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRestwiseScore(System.IAsyncResult result) {
            base.Channel.EndRestwiseScore(result);
        }

        /// <summary>
        /// Slot 3 is unboxed as byte.
        /// </summary>
        private System.IAsyncResult OnBeginRestwiseScore(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte score = ((byte)(inValues[3]));
            return this.BeginRestwiseScore(username, password, date, score, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndRestwiseScore(System.IAsyncResult result) {
            this.EndRestwiseScore(result);
            return null;
        }

        private void OnRestwiseScoreCompleted(object state) {
            if ((this.restwiseScoreCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.restwiseScoreCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void RestwiseScoreAsync(string username, string password, System.DateTime date, byte score) {
            this.RestwiseScoreAsync(username, password, date, score, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginRestwiseScore reads them.
        /// </summary>
        public void RestwiseScoreAsync(string username, string password, System.DateTime date, byte score, object userState) {
            if ((this.onBeginRestwiseScoreDelegate == null)) {
                this.onBeginRestwiseScoreDelegate = new BeginOperationDelegate(this.OnBeginRestwiseScore);
            }
            if ((this.onEndRestwiseScoreDelegate == null)) {
                this.onEndRestwiseScoreDelegate = new EndOperationDelegate(this.OnEndRestwiseScore);
            }
            if ((this.onRestwiseScoreCompletedDelegate == null)) {
                this.onRestwiseScoreCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestwiseScoreCompleted);
            }
            base.InvokeAsync(this.onBeginRestwiseScoreDelegate, new object[] {
                        username,
                        password,
                        date,
                        score}, this.onEndRestwiseScoreDelegate, this.onRestwiseScoreCompletedDelegate, userState);
        }

        /// <summary>
        /// notes is the only free-text field in the logging operations. A null reference is passed
        /// through to the channel unchanged, and this client does not check its length.
        /// </summary>
        public void LogNotes(string username, string password, System.DateTime date, string notes) {
            base.Channel.LogNotes(username, password, date, notes);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogNotes(string username, string password, System.DateTime date, string notes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogNotes(username, password, date, notes, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogNotes(System.IAsyncResult result) {
            base.Channel.EndLogNotes(result);
        }

        /// <summary>
        /// Casting a null reference to string succeeds, so a null notes value reaches BeginLogNotes
        /// without an exception here.
        /// </summary>
        private System.IAsyncResult OnBeginLogNotes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            string notes = ((string)(inValues[3]));
            return this.BeginLogNotes(username, password, date, notes, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndLogNotes(System.IAsyncResult result) {
            this.EndLogNotes(result);
            return null;
        }

        private void OnLogNotesCompleted(object state) {
            if ((this.logNotesCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logNotesCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogNotesAsync(string username, string password, System.DateTime date, string notes) {
            this.LogNotesAsync(username, password, date, notes, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginLogNotes reads them.
        /// </summary>
        public void LogNotesAsync(string username, string password, System.DateTime date, string notes, object userState) {
            if ((this.onBeginLogNotesDelegate == null)) {
                this.onBeginLogNotesDelegate = new BeginOperationDelegate(this.OnBeginLogNotes);
            }
            if ((this.onEndLogNotesDelegate == null)) {
                this.onEndLogNotesDelegate = new EndOperationDelegate(this.OnEndLogNotes);
            }
            if ((this.onLogNotesCompletedDelegate == null)) {
                this.onLogNotesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogNotesCompleted);
            }
            base.InvokeAsync(this.onBeginLogNotesDelegate, new object[] {
                        username,
                        password,
                        date,
                        notes}, this.onEndLogNotesDelegate, this.onLogNotesCompletedDelegate, userState);
        }

        /// <summary>
        /// start and end bound the range the service searches. Whether either end is inclusive is
        /// not decided by this client, which sends both values unchanged.
        /// </summary>
        public string[] GetImportedFileHashes(string username, string password, System.DateTime start, System.DateTime end) {
            return base.Channel.GetImportedFileHashes(username, password, start, end);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetImportedFileHashes(string username, string password, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImportedFileHashes(username, password, start, end, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetImportedFileHashes(System.IAsyncResult result) {
            return base.Channel.EndGetImportedFileHashes(result);
        }

        /// <summary>
        /// Slots 2 and 3 are both DateTime. Swapping them compiles but reverses the range, so keep
        /// the order in step with GetImportedFileHashesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetImportedFileHashes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime start = ((System.DateTime)(inValues[2]));
            System.DateTime end = ((System.DateTime)(inValues[3]));
            return this.BeginGetImportedFileHashes(username, password, start, end, callback, asyncState);
        }

        /// <summary>
        /// The string array is placed at index 0 of Results. A null reply from the service ends up
        /// there as a null element rather than an empty array.
        /// </summary>
        private object[] OnEndGetImportedFileHashes(System.IAsyncResult result) {
            string[] retVal = this.EndGetImportedFileHashes(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Typed args carry the hash array to subscribers. If no handler is attached, the reply is
        /// lost.
        /// </summary>
        private void OnGetImportedFileHashesCompleted(object state) {
            if ((this.getImportedFileHashesCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getImportedFileHashesCompletedHandler(this, new GetImportedFileHashesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetImportedFileHashesAsync(string username, string password, System.DateTime start, System.DateTime end) {
            this.GetImportedFileHashesAsync(username, password, start, end, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginGetImportedFileHashes reads them.
        /// </summary>
        public void GetImportedFileHashesAsync(string username, string password, System.DateTime start, System.DateTime end, object userState) {
            if ((this.onBeginGetImportedFileHashesDelegate == null)) {
                this.onBeginGetImportedFileHashesDelegate = new BeginOperationDelegate(this.OnBeginGetImportedFileHashes);
            }
            if ((this.onEndGetImportedFileHashesDelegate == null)) {
                this.onEndGetImportedFileHashesDelegate = new EndOperationDelegate(this.OnEndGetImportedFileHashes);
            }
            if ((this.onGetImportedFileHashesCompletedDelegate == null)) {
                this.onGetImportedFileHashesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImportedFileHashesCompleted);
            }
            base.InvokeAsync(this.onBeginGetImportedFileHashesDelegate, new object[] {
                        username,
                        password,
                        start,
                        end}, this.onEndGetImportedFileHashesDelegate, this.onGetImportedFileHashesCompletedDelegate, userState);
        }

        /// <summary>
        /// This operation takes a single request wrapper instead of separate parameters. All its
        /// inputs travel inside ImportFileForUserRequest.
        /// </summary>
        public ImportFileForUserResponse ImportFileForUser(ImportFileForUserRequest request) {
            return base.Channel.ImportFileForUser(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportFileForUser(ImportFileForUserRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportFileForUser(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ImportFileForUserResponse EndImportFileForUser(System.IAsyncResult result) {
            return base.Channel.EndImportFileForUser(result);
        }

        /// <summary>
        /// With a wrapper type there is only one slot to unpack. A null request passes through this
        /// cast unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginImportFileForUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ImportFileForUserRequest request = ((ImportFileForUserRequest)(inValues[0]));
            return this.BeginImportFileForUser(request, callback, asyncState);
        }

        /// <summary>
        /// The response wrapper goes to index 0 of Results, where
        /// ImportFileForUserCompletedEventArgs receives it.
        /// </summary>
        private object[] OnEndImportFileForUser(System.IAsyncResult result) {
            ImportFileForUserResponse retVal = this.EndImportFileForUser(result);
            return new object[] {
                    retVal};
        }

        private void OnImportFileForUserCompleted(object state) {
            if ((this.importFileForUserCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.importFileForUserCompletedHandler(this, new ImportFileForUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ImportFileForUserAsync(ImportFileForUserRequest request) {
            this.ImportFileForUserAsync(request, null);
        }

        /// <summary>
        /// The request object itself, not a copy, is stored in the argument array.
        /// </summary>
        public void ImportFileForUserAsync(ImportFileForUserRequest request, object userState) {
            if ((this.onBeginImportFileForUserDelegate == null)) {
                this.onBeginImportFileForUserDelegate = new BeginOperationDelegate(this.OnBeginImportFileForUser);
            }
            if ((this.onEndImportFileForUserDelegate == null)) {
                this.onEndImportFileForUserDelegate = new EndOperationDelegate(this.OnEndImportFileForUser);
            }
            if ((this.onImportFileForUserCompletedDelegate == null)) {
                this.onImportFileForUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportFileForUserCompleted);
            }
            base.InvokeAsync(this.onBeginImportFileForUserDelegate, new object[] {
                        request}, this.onEndImportFileForUserDelegate, this.onImportFileForUserCompletedDelegate, userState);
        }

        /// <summary>
        /// The V2 request and response types are separate from V1. A V1 request cannot be sent
        /// through this method.
        /// </summary>
        public ImportFileForUserV2Response ImportFileForUserV2(ImportFileForUserV2Request request) {
            return base.Channel.ImportFileForUserV2(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportFileForUserV2(ImportFileForUserV2Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportFileForUserV2(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ImportFileForUserV2Response EndImportFileForUserV2(System.IAsyncResult result) {
            return base.Channel.EndImportFileForUserV2(result);
        }

        /// <summary>
        /// Unpacks the single V2 request from slot 0.
        /// </summary>
        private System.IAsyncResult OnBeginImportFileForUserV2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ImportFileForUserV2Request request = ((ImportFileForUserV2Request)(inValues[0]));
            return this.BeginImportFileForUserV2(request, callback, asyncState);
        }

        /// <summary>
        /// The V2 response goes to index 0 of Results.
        /// </summary>
        private object[] OnEndImportFileForUserV2(System.IAsyncResult result) {
            ImportFileForUserV2Response retVal = this.EndImportFileForUserV2(result);
            return new object[] {
                    retVal};
        }

        private void OnImportFileForUserV2Completed(object state) {
            if ((this.importFileForUserV2CompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.importFileForUserV2CompletedHandler(this, new ImportFileForUserV2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ImportFileForUserV2Async(ImportFileForUserV2Request request) {
            this.ImportFileForUserV2Async(request, null);
        }

        /// <summary>
        /// Same single-slot pattern as ImportFileForUserAsync, with V2 types and their own cached
        /// delegates.
        /// </summary>
        public void ImportFileForUserV2Async(ImportFileForUserV2Request request, object userState) {
            if ((this.onBeginImportFileForUserV2Delegate == null)) {
                this.onBeginImportFileForUserV2Delegate = new BeginOperationDelegate(this.OnBeginImportFileForUserV2);
            }
            if ((this.onEndImportFileForUserV2Delegate == null)) {
                this.onEndImportFileForUserV2Delegate = new EndOperationDelegate(this.OnEndImportFileForUserV2);
            }
            if ((this.onImportFileForUserV2CompletedDelegate == null)) {
                this.onImportFileForUserV2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportFileForUserV2Completed);
            }
            base.InvokeAsync(this.onBeginImportFileForUserV2Delegate, new object[] {
                        request}, this.onEndImportFileForUserV2Delegate, this.onImportFileForUserV2CompletedDelegate, userState);
        }

        /// <summary>
        /// The V3 request and response types stand apart from the other versions.
        /// </summary>
        public ImportFileForUserV3Response ImportFileForUserV3(ImportFileForUserV3Request request) {
            return base.Channel.ImportFileForUserV3(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportFileForUserV3(ImportFileForUserV3Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportFileForUserV3(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ImportFileForUserV3Response EndImportFileForUserV3(System.IAsyncResult result) {
            return base.Channel.EndImportFileForUserV3(result);
        }

        /// <summary>
        /// Unpacks the single V3 request from slot 0.
        /// </summary>
        private System.IAsyncResult OnBeginImportFileForUserV3(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ImportFileForUserV3Request request = ((ImportFileForUserV3Request)(inValues[0]));
            return this.BeginImportFileForUserV3(request, callback, asyncState);
        }

        /// <summary>
        /// The V3 response goes to index 0 of Results.
        /// </summary>
        private object[] OnEndImportFileForUserV3(System.IAsyncResult result) {
            ImportFileForUserV3Response retVal = this.EndImportFileForUserV3(result);
            return new object[] {
                    retVal};
        }

        private void OnImportFileForUserV3Completed(object state) {
            if ((this.importFileForUserV3CompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.importFileForUserV3CompletedHandler(this, new ImportFileForUserV3CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ImportFileForUserV3Async(ImportFileForUserV3Request request) {
            this.ImportFileForUserV3Async(request, null);
        }

        /// <summary>
        /// Uses its own cached delegates, so V3 completions never reach V1 or V2 subscribers.
        /// </summary>
        public void ImportFileForUserV3Async(ImportFileForUserV3Request request, object userState) {
            if ((this.onBeginImportFileForUserV3Delegate == null)) {
                this.onBeginImportFileForUserV3Delegate = new BeginOperationDelegate(this.OnBeginImportFileForUserV3);
            }
            if ((this.onEndImportFileForUserV3Delegate == null)) {
                this.onEndImportFileForUserV3Delegate = new EndOperationDelegate(this.OnEndImportFileForUserV3);
            }
            if ((this.onImportFileForUserV3CompletedDelegate == null)) {
                this.onImportFileForUserV3CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportFileForUserV3Completed);
            }
            base.InvokeAsync(this.onBeginImportFileForUserV3Delegate, new object[] {
                        request}, this.onEndImportFileForUserV3Delegate, this.onImportFileForUserV3CompletedDelegate, userState);
        }

        /// <summary>
        /// shortenUrl is passed through as a flag. What the returned WorkoutResult contains depends
        /// on the service's reply.
        /// </summary>
        public WorkoutResult ShareWorkout(string username, string password, int workoutId, bool shortenUrl) {
            return base.Channel.ShareWorkout(username, password, workoutId, shortenUrl);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginShareWorkout(string username, string password, int workoutId, bool shortenUrl, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginShareWorkout(username, password, workoutId, shortenUrl, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WorkoutResult EndShareWorkout(System.IAsyncResult result) {
            return base.Channel.EndShareWorkout(result);
        }

        /// <summary>
        /// Slot 2 is unboxed as int and slot 3 as bool. Both must have been boxed from exactly
        /// those types.
        /// </summary>
        private System.IAsyncResult OnBeginShareWorkout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            int workoutId = ((int)(inValues[2]));
            bool shortenUrl = ((bool)(inValues[3]));
            return this.BeginShareWorkout(username, password, workoutId, shortenUrl, callback, asyncState);
        }

        /// <summary>
        /// The WorkoutResult goes to index 0 of Results.
        /// </summary>
        private object[] OnEndShareWorkout(System.IAsyncResult result) {
            WorkoutResult retVal = this.EndShareWorkout(result);
            return new object[] {
                    retVal};
        }

        private void OnShareWorkoutCompleted(object state) {
            if ((this.shareWorkoutCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.shareWorkoutCompletedHandler(this, new ShareWorkoutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ShareWorkoutAsync(string username, string password, int workoutId, bool shortenUrl) {
            this.ShareWorkoutAsync(username, password, workoutId, shortenUrl, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginShareWorkout reads them.
        /// </summary>
        public void ShareWorkoutAsync(string username, string password, int workoutId, bool shortenUrl, object userState) {
            if ((this.onBeginShareWorkoutDelegate == null)) {
                this.onBeginShareWorkoutDelegate = new BeginOperationDelegate(this.OnBeginShareWorkout);
            }
            if ((this.onEndShareWorkoutDelegate == null)) {
                this.onEndShareWorkoutDelegate = new EndOperationDelegate(this.OnEndShareWorkout);
            }
            if ((this.onShareWorkoutCompletedDelegate == null)) {
                this.onShareWorkoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnShareWorkoutCompleted);
            }
            base.InvokeAsync(this.onBeginShareWorkoutDelegate, new object[] {
                        username,
                        password,
                        workoutId,
                        shortenUrl}, this.onEndShareWorkoutDelegate, this.onShareWorkoutCompletedDelegate, userState);
        }

        /// <summary>
        /// V4 request and response types, kept separate from the other import versions.
        /// </summary>
        public ImportFileForUserV4Response ImportFileForUserV4(ImportFileForUserV4Request request) {
            return base.Channel.ImportFileForUserV4(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportFileForUserV4(ImportFileForUserV4Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportFileForUserV4(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ImportFileForUserV4Response EndImportFileForUserV4(System.IAsyncResult result) {
            return base.Channel.EndImportFileForUserV4(result);
        }

        /// <summary>
        /// Unpacks the single V4 request from slot 0.
        /// </summary>
        private System.IAsyncResult OnBeginImportFileForUserV4(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ImportFileForUserV4Request request = ((ImportFileForUserV4Request)(inValues[0]));
            return this.BeginImportFileForUserV4(request, callback, asyncState);
        }

        /// <summary>
        /// The V4 response goes to index 0 of Results.
        /// </summary>
        private object[] OnEndImportFileForUserV4(System.IAsyncResult result) {
            ImportFileForUserV4Response retVal = this.EndImportFileForUserV4(result);
            return new object[] {
                    retVal};
        }

        private void OnImportFileForUserV4Completed(object state) {
            if ((this.importFileForUserV4CompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.importFileForUserV4CompletedHandler(this, new ImportFileForUserV4CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ImportFileForUserV4Async(ImportFileForUserV4Request request) {
            this.ImportFileForUserV4Async(request, null);
        }

        /// <summary>
        /// Uses its own cached delegates and its own completed event.
        /// </summary>
        public void ImportFileForUserV4Async(ImportFileForUserV4Request request, object userState) {
            if ((this.onBeginImportFileForUserV4Delegate == null)) {
                this.onBeginImportFileForUserV4Delegate = new BeginOperationDelegate(this.OnBeginImportFileForUserV4);
            }
            if ((this.onEndImportFileForUserV4Delegate == null)) {
                this.onEndImportFileForUserV4Delegate = new EndOperationDelegate(this.OnEndImportFileForUserV4);
            }
            if ((this.onImportFileForUserV4CompletedDelegate == null)) {
                this.onImportFileForUserV4CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportFileForUserV4Completed);
            }
            base.InvokeAsync(this.onBeginImportFileForUserV4Delegate, new object[] {
                        request}, this.onEndImportFileForUserV4Delegate, this.onImportFileForUserV4CompletedDelegate, userState);
        }

        /// <summary>
        /// Returns a Workout array from the service. The array sent and the array returned are
        /// separate objects after serialization.
        /// </summary>
        public Workout[] AddWorkoutsForAthlete(string username, string password, Workout[] workouts) {
            return base.Channel.AddWorkoutsForAthlete(username, password, workouts);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddWorkoutsForAthlete(string username, string password, Workout[] workouts, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddWorkoutsForAthlete(username, password, workouts, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Workout[] EndAddWorkoutsForAthlete(System.IAsyncResult result) {
            return base.Channel.EndAddWorkoutsForAthlete(result);
        }

        /// <summary>
        /// A null workouts array survives this cast, because casting a null reference never throws.
        /// It is then passed on to the channel as null.
        /// </summary>
        private System.IAsyncResult OnBeginAddWorkoutsForAthlete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            Workout[] workouts = ((Workout[])(inValues[2]));
            return this.BeginAddWorkoutsForAthlete(username, password, workouts, callback, asyncState);
        }

        /// <summary>
        /// The returned Workout array goes to index 0 of Results.
        /// </summary>
        private object[] OnEndAddWorkoutsForAthlete(System.IAsyncResult result) {
            Workout[] retVal = this.EndAddWorkoutsForAthlete(result);
            return new object[] {
                    retVal};
        }

        private void OnAddWorkoutsForAthleteCompleted(object state) {
            if ((this.addWorkoutsForAthleteCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.addWorkoutsForAthleteCompletedHandler(this, new AddWorkoutsForAthleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void AddWorkoutsForAthleteAsync(string username, string password, Workout[] workouts) {
            this.AddWorkoutsForAthleteAsync(username, password, workouts, null);
        }

        /// <summary>
        /// The caller's array reference is stored in the argument array as is.
        /// </summary>
        public void AddWorkoutsForAthleteAsync(string username, string password, Workout[] workouts, object userState) {
            if ((this.onBeginAddWorkoutsForAthleteDelegate == null)) {
                this.onBeginAddWorkoutsForAthleteDelegate = new BeginOperationDelegate(this.OnBeginAddWorkoutsForAthlete);
            }
            if ((this.onEndAddWorkoutsForAthleteDelegate == null)) {
                this.onEndAddWorkoutsForAthleteDelegate = new EndOperationDelegate(this.OnEndAddWorkoutsForAthlete);
            }
            if ((this.onAddWorkoutsForAthleteCompletedDelegate == null)) {
                this.onAddWorkoutsForAthleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddWorkoutsForAthleteCompleted);
            }
            base.InvokeAsync(this.onBeginAddWorkoutsForAthleteDelegate, new object[] {
                        username,
                        password,
                        workouts}, this.onEndAddWorkoutsForAthleteDelegate, this.onAddWorkoutsForAthleteCompletedDelegate, userState);
        }

        /// <summary>
        /// Deletes by id and returns nothing. Success shows only as the absence of an exception.
        /// </summary>
        public void DeleteWorkoutsForAccessibleAthlete(string username, string password, int[] workoutIds) {
            base.Channel.DeleteWorkoutsForAccessibleAthlete(username, password, workoutIds);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteWorkoutsForAccessibleAthlete(string username, string password, int[] workoutIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteWorkoutsForAccessibleAthlete(username, password, workoutIds, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteWorkoutsForAccessibleAthlete(System.IAsyncResult result) {
            base.Channel.EndDeleteWorkoutsForAccessibleAthlete(result);
        }

        /// <summary>
        /// Slot 2 is cast to int[]. A null ids array passes through the cast.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteWorkoutsForAccessibleAthlete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            int[] workoutIds = ((int[])(inValues[2]));
            return this.BeginDeleteWorkoutsForAccessibleAthlete(username, password, workoutIds, callback, asyncState);
        }

        /// <summary>
        /// Void operation, so null is returned for Results.
        /// </summary>
        private object[] OnEndDeleteWorkoutsForAccessibleAthlete(System.IAsyncResult result) {
            this.EndDeleteWorkoutsForAccessibleAthlete(result);
            return null;
        }

        /// <summary>
        /// Subscribers learn only whether the delete failed or was cancelled.
        /// </summary>
        private void OnDeleteWorkoutsForAccessibleAthleteCompleted(object state) {
            if ((this.deleteWorkoutsForAccessibleAthleteCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.deleteWorkoutsForAccessibleAthleteCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteWorkoutsForAccessibleAthleteAsync(string username, string password, int[] workoutIds) {
            this.DeleteWorkoutsForAccessibleAthleteAsync(username, password, workoutIds, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginDeleteWorkoutsForAccessibleAthlete reads them.
        /// </summary>
        public void DeleteWorkoutsForAccessibleAthleteAsync(string username, string password, int[] workoutIds, object userState) {
            if ((this.onBeginDeleteWorkoutsForAccessibleAthleteDelegate == null)) {
                this.onBeginDeleteWorkoutsForAccessibleAthleteDelegate = new BeginOperationDelegate(this.OnBeginDeleteWorkoutsForAccessibleAthlete);
            }
            if ((this.onEndDeleteWorkoutsForAccessibleAthleteDelegate == null)) {
                this.onEndDeleteWorkoutsForAccessibleAthleteDelegate = new EndOperationDelegate(this.OnEndDeleteWorkoutsForAccessibleAthlete);
            }
            if ((this.onDeleteWorkoutsForAccessibleAthleteCompletedDelegate == null)) {
                this.onDeleteWorkoutsForAccessibleAthleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteWorkoutsForAccessibleAthleteCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteWorkoutsForAccessibleAthleteDelegate, new object[] {
                        username,
                        password,
                        workoutIds}, this.onEndDeleteWorkoutsForAccessibleAthleteDelegate, this.onDeleteWorkoutsForAccessibleAthleteCompletedDelegate, userState);
        }

        /// <summary>
        /// personId selects the athlete the workouts are added for, while username and password
        /// identify the caller.
        /// </summary>
        public Workout[] AddWorkoutsForAccessibleAthlete(string username, string password, int personId, Workout[] workouts) {
            return base.Channel.AddWorkoutsForAccessibleAthlete(username, password, personId, workouts);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddWorkoutsForAccessibleAthlete(string username, string password, int personId, Workout[] workouts, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddWorkoutsForAccessibleAthlete(username, password, personId, workouts, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Workout[] EndAddWorkoutsForAccessibleAthlete(System.IAsyncResult result) {
            return base.Channel.EndAddWorkoutsForAccessibleAthlete(result);
        }

        /// <summary>
        /// personId sits in slot 2, between the credentials and the workouts array. Keep that order
        /// in step with AddWorkoutsForAccessibleAthleteAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddWorkoutsForAccessibleAthlete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            int personId = ((int)(inValues[2]));
            Workout[] workouts = ((Workout[])(inValues[3]));
            return this.BeginAddWorkoutsForAccessibleAthlete(username, password, personId, workouts, callback, asyncState);
        }

        /// <summary>
        /// The returned Workout array goes to index 0 of Results.
        /// </summary>
        private object[] OnEndAddWorkoutsForAccessibleAthlete(System.IAsyncResult result) {
            Workout[] retVal = this.EndAddWorkoutsForAccessibleAthlete(result);
            return new object[] {
                    retVal};
        }

        private void OnAddWorkoutsForAccessibleAthleteCompleted(object state) {
            if ((this.addWorkoutsForAccessibleAthleteCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.addWorkoutsForAccessibleAthleteCompletedHandler(this, new AddWorkoutsForAccessibleAthleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void AddWorkoutsForAccessibleAthleteAsync(string username, string password, int personId, Workout[] workouts) {
            this.AddWorkoutsForAccessibleAthleteAsync(username, password, personId, workouts, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginAddWorkoutsForAccessibleAthlete reads them.
        /// </summary>
        public void AddWorkoutsForAccessibleAthleteAsync(string username, string password, int personId, Workout[] workouts, object userState) {
            if ((this.onBeginAddWorkoutsForAccessibleAthleteDelegate == null)) {
                this.onBeginAddWorkoutsForAccessibleAthleteDelegate = new BeginOperationDelegate(this.OnBeginAddWorkoutsForAccessibleAthlete);
            }
            if ((this.onEndAddWorkoutsForAccessibleAthleteDelegate == null)) {
                this.onEndAddWorkoutsForAccessibleAthleteDelegate = new EndOperationDelegate(this.OnEndAddWorkoutsForAccessibleAthlete);
            }
            if ((this.onAddWorkoutsForAccessibleAthleteCompletedDelegate == null)) {
                this.onAddWorkoutsForAccessibleAthleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddWorkoutsForAccessibleAthleteCompleted);
            }
            base.InvokeAsync(this.onBeginAddWorkoutsForAccessibleAthleteDelegate, new object[] {
                        username,
                        password,
                        personId,
                        workouts}, this.onEndAddWorkoutsForAccessibleAthleteDelegate, this.onAddWorkoutsForAccessibleAthleteCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the Workout array from the service's reply.
        /// </summary>
        public Workout[] UpdateWorkoutsForAthlete(string username, string password, Workout[] workouts) {
            return base.Channel.UpdateWorkoutsForAthlete(username, password, workouts);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateWorkoutsForAthlete(string username, string password, Workout[] workouts, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateWorkoutsForAthlete(username, password, workouts, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Workout[] EndUpdateWorkoutsForAthlete(System.IAsyncResult result) {
            return base.Channel.EndUpdateWorkoutsForAthlete(result);
        }

        /// <summary>
        /// Slot 2 is cast to Workout[]. A null array passes through the cast.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateWorkoutsForAthlete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            Workout[] workouts = ((Workout[])(inValues[2]));
            return this.BeginUpdateWorkoutsForAthlete(username, password, workouts, callback, asyncState);
        }

        /// <summary>
        /// The returned array goes to index 0 of Results.
        /// </summary>
        private object[] OnEndUpdateWorkoutsForAthlete(System.IAsyncResult result) {
            Workout[] retVal = this.EndUpdateWorkoutsForAthlete(result);
            return new object[] {
                    retVal};
        }

        private void OnUpdateWorkoutsForAthleteCompleted(object state) {
            if ((this.updateWorkoutsForAthleteCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.updateWorkoutsForAthleteCompletedHandler(this, new UpdateWorkoutsForAthleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void UpdateWorkoutsForAthleteAsync(string username, string password, Workout[] workouts) {
            this.UpdateWorkoutsForAthleteAsync(username, password, workouts, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginUpdateWorkoutsForAthlete reads them.
        /// </summary>
        public void UpdateWorkoutsForAthleteAsync(string username, string password, Workout[] workouts, object userState) {
            if ((this.onBeginUpdateWorkoutsForAthleteDelegate == null)) {
                this.onBeginUpdateWorkoutsForAthleteDelegate = new BeginOperationDelegate(this.OnBeginUpdateWorkoutsForAthlete);
            }
            if ((this.onEndUpdateWorkoutsForAthleteDelegate == null)) {
                this.onEndUpdateWorkoutsForAthleteDelegate = new EndOperationDelegate(this.OnEndUpdateWorkoutsForAthlete);
            }
            if ((this.onUpdateWorkoutsForAthleteCompletedDelegate == null)) {
                this.onUpdateWorkoutsForAthleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateWorkoutsForAthleteCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateWorkoutsForAthleteDelegate, new object[] {
                        username,
                        password,
                        workouts}, this.onEndUpdateWorkoutsForAthleteDelegate, this.onUpdateWorkoutsForAthleteCompletedDelegate, userState);
        }

        /// <summary>
        /// Void delete by id. The only feedback is an exception, or e.Error for the event form.
        /// </summary>
        public void DeleteWorkoutsForAthlete(string username, string password, int[] workoutIds) {
            base.Channel.DeleteWorkoutsForAthlete(username, password, workoutIds);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteWorkoutsForAthlete(string username, string password, int[] workoutIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteWorkoutsForAthlete(username, password, workoutIds, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteWorkoutsForAthlete(System.IAsyncResult result) {
            base.Channel.EndDeleteWorkoutsForAthlete(result);
        }

        /// <summary>
        /// Slot 2 is cast to int[].
        /// </summary>
        private System.IAsyncResult OnBeginDeleteWorkoutsForAthlete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            int[] workoutIds = ((int[])(inValues[2]));
            return this.BeginDeleteWorkoutsForAthlete(username, password, workoutIds, callback, asyncState);
        }

        /// <summary>
        /// Void operation.
        /// </summary>
        private object[] OnEndDeleteWorkoutsForAthlete(System.IAsyncResult result) {
            this.EndDeleteWorkoutsForAthlete(result);
            return null;
        }

        private void OnDeleteWorkoutsForAthleteCompleted(object state) {
            if ((this.deleteWorkoutsForAthleteCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.deleteWorkoutsForAthleteCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteWorkoutsForAthleteAsync(string username, string password, int[] workoutIds) {
            this.DeleteWorkoutsForAthleteAsync(username, password, workoutIds, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginDeleteWorkoutsForAthlete reads them.
        /// </summary>
        public void DeleteWorkoutsForAthleteAsync(string username, string password, int[] workoutIds, object userState) {
            if ((this.onBeginDeleteWorkoutsForAthleteDelegate == null)) {
                this.onBeginDeleteWorkoutsForAthleteDelegate = new BeginOperationDelegate(this.OnBeginDeleteWorkoutsForAthlete);
            }
            if ((this.onEndDeleteWorkoutsForAthleteDelegate == null)) {
                this.onEndDeleteWorkoutsForAthleteDelegate = new EndOperationDelegate(this.OnEndDeleteWorkoutsForAthlete);
            }
            if ((this.onDeleteWorkoutsForAthleteCompletedDelegate == null)) {
                this.onDeleteWorkoutsForAthleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteWorkoutsForAthleteCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteWorkoutsForAthleteDelegate, new object[] {
                        username,
                        password,
                        workoutIds}, this.onEndDeleteWorkoutsForAthleteDelegate, this.onDeleteWorkoutsForAthleteCompletedDelegate, userState);
        }

        /// <summary>
        /// startDate and endDate are sent unchanged. This client does not check that start precedes
        /// end.
        /// </summary>
        public Workout[] GetWorkoutsForAthlete(string username, string password, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetWorkoutsForAthlete(username, password, startDate, endDate);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWorkoutsForAthlete(string username, string password, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWorkoutsForAthlete(username, password, startDate, endDate, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Workout[] EndGetWorkoutsForAthlete(System.IAsyncResult result) {
            return base.Channel.EndGetWorkoutsForAthlete(result);
        }

        /// <summary>
        /// Slots 2 and 3 are both DateTime. Swapping them compiles but reverses the range.
        /// </summary>
        private System.IAsyncResult OnBeginGetWorkoutsForAthlete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime startDate = ((System.DateTime)(inValues[2]));
            System.DateTime endDate = ((System.DateTime)(inValues[3]));
            return this.BeginGetWorkoutsForAthlete(username, password, startDate, endDate, callback, asyncState);
        }

        /// <summary>
        /// The Workout array goes to index 0 of Results.
        /// </summary>
        private object[] OnEndGetWorkoutsForAthlete(System.IAsyncResult result) {
            Workout[] retVal = this.EndGetWorkoutsForAthlete(result);
            return new object[] {
                    retVal};
        }

        private void OnGetWorkoutsForAthleteCompleted(object state) {
            if ((this.getWorkoutsForAthleteCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getWorkoutsForAthleteCompletedHandler(this, new GetWorkoutsForAthleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetWorkoutsForAthleteAsync(string username, string password, System.DateTime startDate, System.DateTime endDate) {
            this.GetWorkoutsForAthleteAsync(username, password, startDate, endDate, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginGetWorkoutsForAthlete reads them.
        /// </summary>
        public void GetWorkoutsForAthleteAsync(string username, string password, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginGetWorkoutsForAthleteDelegate == null)) {
                this.onBeginGetWorkoutsForAthleteDelegate = new BeginOperationDelegate(this.OnBeginGetWorkoutsForAthlete);
            }
            if ((this.onEndGetWorkoutsForAthleteDelegate == null)) {
                this.onEndGetWorkoutsForAthleteDelegate = new EndOperationDelegate(this.OnEndGetWorkoutsForAthlete);
            }
            if ((this.onGetWorkoutsForAthleteCompletedDelegate == null)) {
                this.onGetWorkoutsForAthleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkoutsForAthleteCompleted);
            }
            base.InvokeAsync(this.onBeginGetWorkoutsForAthleteDelegate, new object[] {
                        username,
                        password,
                        startDate,
                        endDate}, this.onEndGetWorkoutsForAthleteDelegate, this.onGetWorkoutsForAthleteCompletedDelegate, userState);
        }

        /// <summary>
        /// Combines an athlete selector with a date range. personId comes before the two dates.
        /// </summary>
        public Workout[] GetWorkoutsForAccessibleAthlete(string username, string password, int personId, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetWorkoutsForAccessibleAthlete(username, password, personId, startDate, endDate);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWorkoutsForAccessibleAthlete(string username, string password, int personId, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWorkoutsForAccessibleAthlete(username, password, personId, startDate, endDate, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Workout[] EndGetWorkoutsForAccessibleAthlete(System.IAsyncResult result) {
            return base.Channel.EndGetWorkoutsForAccessibleAthlete(result);
        }

        /// <summary>
        /// personId in slot 2 is unboxed as int, and the dates follow in slots 3 and 4.
        /// </summary>
        private System.IAsyncResult OnBeginGetWorkoutsForAccessibleAthlete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            int personId = ((int)(inValues[2]));
            System.DateTime startDate = ((System.DateTime)(inValues[3]));
            System.DateTime endDate = ((System.DateTime)(inValues[4]));
            return this.BeginGetWorkoutsForAccessibleAthlete(username, password, personId, startDate, endDate, callback, asyncState);
        }

        /// <summary>
        /// The Workout array goes to index 0 of Results.
        /// </summary>
        private object[] OnEndGetWorkoutsForAccessibleAthlete(System.IAsyncResult result) {
            Workout[] retVal = this.EndGetWorkoutsForAccessibleAthlete(result);
            return new object[] {
                    retVal};
        }

        private void OnGetWorkoutsForAccessibleAthleteCompleted(object state) {
            if ((this.getWorkoutsForAccessibleAthleteCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getWorkoutsForAccessibleAthleteCompletedHandler(this, new GetWorkoutsForAccessibleAthleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetWorkoutsForAccessibleAthleteAsync(string username, string password, int personId, System.DateTime startDate, System.DateTime endDate) {
            this.GetWorkoutsForAccessibleAthleteAsync(username, password, personId, startDate, endDate, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginGetWorkoutsForAccessibleAthlete reads them.
        /// </summary>
        public void GetWorkoutsForAccessibleAthleteAsync(string username, string password, int personId, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginGetWorkoutsForAccessibleAthleteDelegate == null)) {
                this.onBeginGetWorkoutsForAccessibleAthleteDelegate = new BeginOperationDelegate(this.OnBeginGetWorkoutsForAccessibleAthlete);
            }
            if ((this.onEndGetWorkoutsForAccessibleAthleteDelegate == null)) {
                this.onEndGetWorkoutsForAccessibleAthleteDelegate = new EndOperationDelegate(this.OnEndGetWorkoutsForAccessibleAthlete);
            }
            if ((this.onGetWorkoutsForAccessibleAthleteCompletedDelegate == null)) {
                this.onGetWorkoutsForAccessibleAthleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkoutsForAccessibleAthleteCompleted);
            }
            base.InvokeAsync(this.onBeginGetWorkoutsForAccessibleAthleteDelegate, new object[] {
                        username,
                        password,
                        personId,
                        startDate,
                        endDate}, this.onEndGetWorkoutsForAccessibleAthleteDelegate, this.onGetWorkoutsForAccessibleAthleteCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns raw XML as an XmlNode rather than typed objects, so callers parse it themselves.
        /// </summary>
        public System.Xml.XmlNode GetExtendedWorkoutsForAccessibleAthlete(string username, string password, int personId, int[] workoutIds) {
            return base.Channel.GetExtendedWorkoutsForAccessibleAthlete(username, password, personId, workoutIds);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExtendedWorkoutsForAccessibleAthlete(string username, string password, int personId, int[] workoutIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExtendedWorkoutsForAccessibleAthlete(username, password, personId, workoutIds, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Xml.XmlNode EndGetExtendedWorkoutsForAccessibleAthlete(System.IAsyncResult result) {
            return base.Channel.EndGetExtendedWorkoutsForAccessibleAthlete(result);
        }

        /// <summary>
        /// Slot 2 is unboxed as int and slot 3 is cast to int[].
        /// </summary>
        private System.IAsyncResult OnBeginGetExtendedWorkoutsForAccessibleAthlete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            int personId = ((int)(inValues[2]));
            int[] workoutIds = ((int[])(inValues[3]));
            return this.BeginGetExtendedWorkoutsForAccessibleAthlete(username, password, personId, workoutIds, callback, asyncState);
        }

        /// <summary>
        /// The XmlNode goes to index 0 of Results.
        /// </summary>
        private object[] OnEndGetExtendedWorkoutsForAccessibleAthlete(System.IAsyncResult result) {
            System.Xml.XmlNode retVal = this.EndGetExtendedWorkoutsForAccessibleAthlete(result);
            return new object[] {
                    retVal};
        }

        private void OnGetExtendedWorkoutsForAccessibleAthleteCompleted(object state) {
            if ((this.getExtendedWorkoutsForAccessibleAthleteCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getExtendedWorkoutsForAccessibleAthleteCompletedHandler(this, new GetExtendedWorkoutsForAccessibleAthleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetExtendedWorkoutsForAccessibleAthleteAsync(string username, string password, int personId, int[] workoutIds) {
            this.GetExtendedWorkoutsForAccessibleAthleteAsync(username, password, personId, workoutIds, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginGetExtendedWorkoutsForAccessibleAthlete reads
        /// them.
        /// </summary>
        public void GetExtendedWorkoutsForAccessibleAthleteAsync(string username, string password, int personId, int[] workoutIds, object userState) {
            if ((this.onBeginGetExtendedWorkoutsForAccessibleAthleteDelegate == null)) {
                this.onBeginGetExtendedWorkoutsForAccessibleAthleteDelegate = new BeginOperationDelegate(this.OnBeginGetExtendedWorkoutsForAccessibleAthlete);
            }
            if ((this.onEndGetExtendedWorkoutsForAccessibleAthleteDelegate == null)) {
                this.onEndGetExtendedWorkoutsForAccessibleAthleteDelegate = new EndOperationDelegate(this.OnEndGetExtendedWorkoutsForAccessibleAthlete);
            }
            if ((this.onGetExtendedWorkoutsForAccessibleAthleteCompletedDelegate == null)) {
                this.onGetExtendedWorkoutsForAccessibleAthleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExtendedWorkoutsForAccessibleAthleteCompleted);
            }
            base.InvokeAsync(this.onBeginGetExtendedWorkoutsForAccessibleAthleteDelegate, new object[] {
                        username,
                        password,
                        personId,
                        workoutIds}, this.onEndGetExtendedWorkoutsForAccessibleAthleteDelegate, this.onGetExtendedWorkoutsForAccessibleAthleteCompletedDelegate, userState);
        }

        /// <summary>
        /// Single-workout form of the extended query. It also returns raw XML.
        /// </summary>
        public System.Xml.XmlNode GetExtendedWorkoutDataForAccessibleAthlete(string username, string password, int personId, int workoutId) {
            return base.Channel.GetExtendedWorkoutDataForAccessibleAthlete(username, password, personId, workoutId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExtendedWorkoutDataForAccessibleAthlete(string username, string password, int personId, int workoutId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExtendedWorkoutDataForAccessibleAthlete(username, password, personId, workoutId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Xml.XmlNode EndGetExtendedWorkoutDataForAccessibleAthlete(System.IAsyncResult result) {
            return base.Channel.EndGetExtendedWorkoutDataForAccessibleAthlete(result);
        }

        /// <summary>
        /// Slots 2 and 3 are both ints, personId then workoutId. Swapping them compiles but asks
        /// for the wrong record.
        /// </summary>
        private System.IAsyncResult OnBeginGetExtendedWorkoutDataForAccessibleAthlete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            int personId = ((int)(inValues[2]));
            int workoutId = ((int)(inValues[3]));
            return this.BeginGetExtendedWorkoutDataForAccessibleAthlete(username, password, personId, workoutId, callback, asyncState);
        }

        /// <summary>
        /// The XmlNode goes to index 0 of Results.
        /// </summary>
        private object[] OnEndGetExtendedWorkoutDataForAccessibleAthlete(System.IAsyncResult result) {
            System.Xml.XmlNode retVal = this.EndGetExtendedWorkoutDataForAccessibleAthlete(result);
            return new object[] {
                    retVal};
        }

        private void OnGetExtendedWorkoutDataForAccessibleAthleteCompleted(object state) {
            if ((this.getExtendedWorkoutDataForAccessibleAthleteCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getExtendedWorkoutDataForAccessibleAthleteCompletedHandler(this, new GetExtendedWorkoutDataForAccessibleAthleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetExtendedWorkoutDataForAccessibleAthleteAsync(string username, string password, int personId, int workoutId) {
            this.GetExtendedWorkoutDataForAccessibleAthleteAsync(username, password, personId, workoutId, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginGetExtendedWorkoutDataForAccessibleAthlete
        /// reads them.
        /// </summary>
        public void GetExtendedWorkoutDataForAccessibleAthleteAsync(string username, string password, int personId, int workoutId, object userState) {
            if ((this.onBeginGetExtendedWorkoutDataForAccessibleAthleteDelegate == null)) {
                this.onBeginGetExtendedWorkoutDataForAccessibleAthleteDelegate = new BeginOperationDelegate(this.OnBeginGetExtendedWorkoutDataForAccessibleAthlete);
            }
            if ((this.onEndGetExtendedWorkoutDataForAccessibleAthleteDelegate == null)) {
                this.onEndGetExtendedWorkoutDataForAccessibleAthleteDelegate = new EndOperationDelegate(this.OnEndGetExtendedWorkoutDataForAccessibleAthlete);
            }
            if ((this.onGetExtendedWorkoutDataForAccessibleAthleteCompletedDelegate == null)) {
                this.onGetExtendedWorkoutDataForAccessibleAthleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExtendedWorkoutDataForAccessibleAthleteCompleted);
            }
            base.InvokeAsync(this.onBeginGetExtendedWorkoutDataForAccessibleAthleteDelegate, new object[] {
                        username,
                        password,
                        personId,
                        workoutId}, this.onEndGetExtendedWorkoutDataForAccessibleAthleteDelegate, this.onGetExtendedWorkoutDataForAccessibleAthleteCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns a Guid from the service in exchange for the username and password.
        /// </summary>
        public System.Guid AuthenticateAccount(string username, string password) {
            return base.Channel.AuthenticateAccount(username, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAuthenticateAccount(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateAccount(username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Guid EndAuthenticateAccount(System.IAsyncResult result) {
            return base.Channel.EndAuthenticateAccount(result);
        }

        /// <summary>
        /// Only the two credential strings are unpacked here.
        /// </summary>
        private System.IAsyncResult OnBeginAuthenticateAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginAuthenticateAccount(username, password, callback, asyncState);
        }

        /// <summary>
        /// Guid is a value type, so it is boxed into the Results array as a copy.
        /// </summary>
        private object[] OnEndAuthenticateAccount(System.IAsyncResult result) {
            System.Guid retVal = this.EndAuthenticateAccount(result);
            return new object[] {
                    retVal};
        }

        private void OnAuthenticateAccountCompleted(object state) {
            if ((this.authenticateAccountCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.authenticateAccountCompletedHandler(this, new AuthenticateAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void AuthenticateAccountAsync(string username, string password) {
            this.AuthenticateAccountAsync(username, password, null);
        }

        /// <summary>
        /// Queues the two credentials in the order OnBeginAuthenticateAccount reads them.
        /// </summary>
        public void AuthenticateAccountAsync(string username, string password, object userState) {
            if ((this.onBeginAuthenticateAccountDelegate == null)) {
                this.onBeginAuthenticateAccountDelegate = new BeginOperationDelegate(this.OnBeginAuthenticateAccount);
            }
            if ((this.onEndAuthenticateAccountDelegate == null)) {
                this.onEndAuthenticateAccountDelegate = new EndOperationDelegate(this.OnEndAuthenticateAccount);
            }
            if ((this.onAuthenticateAccountCompletedDelegate == null)) {
                this.onAuthenticateAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateAccountCompleted);
            }
            base.InvokeAsync(this.onBeginAuthenticateAccountDelegate, new object[] {
                        username,
                        password}, this.onEndAuthenticateAccountDelegate, this.onAuthenticateAccountCompletedDelegate, userState);
        }

        /// <summary>
        /// Like AuthenticateAccount, but scoped to the athlete selected by personId.
        /// </summary>
        public System.Guid AuthenticateAccessibleAthlete(string username, string password, int personId) {
            return base.Channel.AuthenticateAccessibleAthlete(username, password, personId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAuthenticateAccessibleAthlete(string username, string password, int personId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateAccessibleAthlete(username, password, personId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Guid EndAuthenticateAccessibleAthlete(System.IAsyncResult result) {
            return base.Channel.EndAuthenticateAccessibleAthlete(result);
        }

        /// <summary>
        /// personId in slot 2 is unboxed as int.
        /// </summary>
        private System.IAsyncResult OnBeginAuthenticateAccessibleAthlete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            int personId = ((int)(inValues[2]));
            return this.BeginAuthenticateAccessibleAthlete(username, password, personId, callback, asyncState);
        }

        /// <summary>
        /// The Guid is boxed into index 0 of Results.
        /// </summary>
        private object[] OnEndAuthenticateAccessibleAthlete(System.IAsyncResult result) {
            System.Guid retVal = this.EndAuthenticateAccessibleAthlete(result);
            return new object[] {
                    retVal};
        }

        private void OnAuthenticateAccessibleAthleteCompleted(object state) {
            if ((this.authenticateAccessibleAthleteCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.authenticateAccessibleAthleteCompletedHandler(this, new AuthenticateAccessibleAthleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void AuthenticateAccessibleAthleteAsync(string username, string password, int personId) {
            this.AuthenticateAccessibleAthleteAsync(username, password, personId, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginAuthenticateAccessibleAthlete reads them.
        /// </summary>
        public void AuthenticateAccessibleAthleteAsync(string username, string password, int personId, object userState) {
            if ((this.onBeginAuthenticateAccessibleAthleteDelegate == null)) {
                this.onBeginAuthenticateAccessibleAthleteDelegate = new BeginOperationDelegate(this.OnBeginAuthenticateAccessibleAthlete);
            }
            if ((this.onEndAuthenticateAccessibleAthleteDelegate == null)) {
                this.onEndAuthenticateAccessibleAthleteDelegate = new EndOperationDelegate(this.OnEndAuthenticateAccessibleAthlete);
            }
            if ((this.onAuthenticateAccessibleAthleteCompletedDelegate == null)) {
                this.onAuthenticateAccessibleAthleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateAccessibleAthleteCompleted);
            }
            base.InvokeAsync(this.onBeginAuthenticateAccessibleAthleteDelegate, new object[] {
                        username,
                        password,
                        personId}, this.onEndAuthenticateAccessibleAthleteDelegate, this.onAuthenticateAccessibleAthleteCompletedDelegate, userState);
        }

        /// <summary>
        /// types filters which athletes are returned. It is passed through as the enum value given.
        /// </summary>
        public PersonBase[] GetAccessibleAthletes(string username, string password, AthleteAccountTypes types) {
            return base.Channel.GetAccessibleAthletes(username, password, types);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccessibleAthletes(string username, string password, AthleteAccountTypes types, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccessibleAthletes(username, password, types, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PersonBase[] EndGetAccessibleAthletes(System.IAsyncResult result) {
            return base.Channel.EndGetAccessibleAthletes(result);
        }

        /// <summary>
        /// Unboxing to AthleteAccountTypes succeeds for a boxed value of that enum, which
        /// GetAccessibleAthletesAsync guarantees.
        /// </summary>
        private System.IAsyncResult OnBeginGetAccessibleAthletes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            AthleteAccountTypes types = ((AthleteAccountTypes)(inValues[2]));
            return this.BeginGetAccessibleAthletes(username, password, types, callback, asyncState);
        }

        /// <summary>
        /// The PersonBase array goes to index 0 of Results.
        /// </summary>
        private object[] OnEndGetAccessibleAthletes(System.IAsyncResult result) {
            PersonBase[] retVal = this.EndGetAccessibleAthletes(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAccessibleAthletesCompleted(object state) {
            if ((this.getAccessibleAthletesCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getAccessibleAthletesCompletedHandler(this, new GetAccessibleAthletesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAccessibleAthletesAsync(string username, string password, AthleteAccountTypes types) {
            this.GetAccessibleAthletesAsync(username, password, types, null);
        }

        /// <summary>
        /// Queues the arguments in the order OnBeginGetAccessibleAthletes reads them.
        /// </summary>
        public void GetAccessibleAthletesAsync(string username, string password, AthleteAccountTypes types, object userState) {
            if ((this.onBeginGetAccessibleAthletesDelegate == null)) {
                this.onBeginGetAccessibleAthletesDelegate = new BeginOperationDelegate(this.OnBeginGetAccessibleAthletes);
            }
            if ((this.onEndGetAccessibleAthletesDelegate == null)) {
                this.onEndGetAccessibleAthletesDelegate = new EndOperationDelegate(this.OnEndGetAccessibleAthletes);
            }
            if ((this.onGetAccessibleAthletesCompletedDelegate == null)) {
                this.onGetAccessibleAthletesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccessibleAthletesCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccessibleAthletesDelegate, new object[] {
                        username,
                        password,
                        types}, this.onEndGetAccessibleAthletesDelegate, this.onGetAccessibleAthletesCompletedDelegate, userState);
        }
    }
}
