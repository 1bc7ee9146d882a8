/*
 * Wraps a SOAP service's sleep and wellness logging operations on the WCF ClientBase. Each
 * operation takes a username, password, date and one value, and each is offered in three calling
 * styles. Synchronous methods call straight through base.Channel and block until the service
 * replies, while Begin/End pairs expose the channel's asynchronous pattern. In the event-based
 * style, each LogXAsync method caches three delegates in fields on first use and boxes its
 * arguments into an object array for ClientBase.InvokeAsync. InvokeAsync then calls OnBeginX to
 * unpack and start the call, OnEndX to finish it, and OnXCompleted on the captured synchronization
 * context to raise the matching handler. No operation returns data, so every OnEnd method returns
 * null, and the array order in each Async method must match the indices its OnBegin method reads.
 */
namespace VelvaVo.TrainingPeaksWebServices {
    
    public partial class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        /// <summary>
        /// The caller's userState passes untouched through InvokeAsync and comes back as UserState
        /// in the completion arguments. That is how a caller can tell overlapping time-awake calls
        /// apart when they all report to the same handler.
        /// </summary>
        public void LogTimeAwakeAsync(string username, string password, System.DateTime date, double timeAwake, object userState) {
            // Each of the three checks fills its field only while it is still null. So the
            // delegates are built on the first LogTimeAwakeAsync call and then reused by every
            // later call on this client instance, instead of being allocated per call.
            if ((this.onBeginLogTimeAwakeDelegate == null)) {
                this.onBeginLogTimeAwakeDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.BeginOperationDelegate(this.OnBeginLogTimeAwake);
            }
            if ((this.onEndLogTimeAwakeDelegate == null)) {
                this.onEndLogTimeAwakeDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.EndOperationDelegate(this.OnEndLogTimeAwake);
            }
            if ((this.onLogTimeAwakeCompletedDelegate == null)) {
                this.onLogTimeAwakeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogTimeAwakeCompleted);
            }
            // InvokeAsync returns at once, and the result arrives later through the completed
            // delegate. The values are boxed in the order username, password, date, timeAwake, and
            // the begin delegate must read them back at indices 0 to 3 in that same order.
            base.InvokeAsync(this.onBeginLogTimeAwakeDelegate, new object[] {
                        username,
                        password,
                        date,
                        timeAwake}, this.onEndLogTimeAwakeDelegate, this.onLogTimeAwakeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies. Nothing here catches exceptions, so
        /// a fault or communication error from the channel reaches the caller directly.
        /// </summary>
        public void LogTimeInLightSleep(string username, string password, System.DateTime date, double timeLightSleep) {
            base.Channel.LogTimeInLightSleep(username, password, date, timeLightSleep);
        }
        
        /// <summary>
        /// Advanced browsability hides this from IntelliSense by default. The returned IAsyncResult
        /// is the only handle to the call and must later be passed to EndLogTimeInLightSleep to
        /// complete it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogTimeInLightSleep(string username, string password, System.DateTime date, double timeLightSleep, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogTimeInLightSleep(username, password, date, timeLightSleep, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginLogTimeInLightSleep and takes the same IAsyncResult. A
        /// fault raised by the service surfaces here, not in the Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogTimeInLightSleep(System.IAsyncResult result) {
            base.Channel.EndLogTimeInLightSleep(result);
        }
        
        /// <summary>
        /// ClientBase.InvokeAsync calls this with the array built in LogTimeInLightSleepAsync. Each
        /// cast is an unbox to the exact type, so index 2 must hold a boxed DateTime and index 3 a
        /// boxed double. If the two were swapped in the array, unboxing the double as
        /// System.DateTime would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginLogTimeInLightSleep(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            double timeLightSleep = ((double)(inValues[3]));
            return this.BeginLogTimeInLightSleep(username, password, date, timeLightSleep, callback, asyncState);
        }
        
        /// <summary>
        /// Calling EndLogTimeInLightSleep here is what lets a service error be captured as the
        /// Error of the completion arguments. Null is returned because the operation yields no
        /// results to hand back.
        /// </summary>
        private object[] OnEndLogTimeInLightSleep(System.IAsyncResult result)
        {
            this.EndLogTimeInLightSleep(result);
            return null;
        }
        
        /// <summary>
        /// Runs on the captured synchronization context once the call ends. If
        /// logTimeInLightSleepCompletedHandler is not set, the outcome, including any Error, is
        /// dropped without notice.
        /// </summary>
        private void OnLogTimeInLightSleepCompleted(object state) {
            // The state is the InvokeAsyncCompletedEventArgs posted by ClientBase. Only Error,
            // Cancelled and UserState are copied into a plain AsyncCompletedEventArgs, because
            // there are no results.
            if ((this.logTimeInLightSleepCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logTimeInLightSleepCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState, so its completions carry no token for matching
        /// them to particular requests.
        /// </summary>
        public void LogTimeInLightSleepAsync(string username, string password, System.DateTime date, double timeLightSleep) {
            this.LogTimeInLightSleepAsync(username, password, date, timeLightSleep, null);
        }
        
        /// <summary>
        /// The completion method is wrapped in a SendOrPostCallback. That lets ClientBase post it
        /// to the synchronization context that was current when this call started, such as a UI
        /// thread.
        /// </summary>
        public void LogTimeInLightSleepAsync(string username, string password, System.DateTime date, double timeLightSleep, object userState) {
            if ((this.onBeginLogTimeInLightSleepDelegate == null)) {
                this.onBeginLogTimeInLightSleepDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.BeginOperationDelegate(this.OnBeginLogTimeInLightSleep);
            }
            if ((this.onEndLogTimeInLightSleepDelegate == null)) {
                this.onEndLogTimeInLightSleepDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.EndOperationDelegate(this.OnEndLogTimeInLightSleep);
            }
            if ((this.onLogTimeInLightSleepCompletedDelegate == null)) {
                this.onLogTimeInLightSleepCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogTimeInLightSleepCompleted);
            }
            // The four values must stay in this order, because OnBeginLogTimeInLightSleep reads
            // them by fixed index.
            base.InvokeAsync(this.onBeginLogTimeInLightSleepDelegate, new object[] {
                        username,
                        password,
                        date,
                        timeLightSleep}, this.onEndLogTimeInLightSleepDelegate, this.onLogTimeInLightSleepCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends timeDeepSleep exactly as given. This client does no range check on it, so a
        /// negative value or NaN goes to the service unchanged.
        /// </summary>
        public void LogTimeInDeepSleep(string username, string password, System.DateTime date, double timeDeepSleep) {
            base.Channel.LogTimeInDeepSleep(username, password, date, timeDeepSleep);
        }
        
        /// <summary>
        /// Starts the deep-sleep call without blocking, and callback runs when the channel
        /// finishes. The matching EndLogTimeInDeepSleep must then be called with the returned
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogTimeInDeepSleep(string username, string password, System.DateTime date, double timeDeepSleep, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogTimeInDeepSleep(username, password, date, timeDeepSleep, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call begun by BeginLogTimeInDeepSleep, rethrowing any error the service
        /// reported.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogTimeInDeepSleep(System.IAsyncResult result) {
            base.Channel.EndLogTimeInDeepSleep(result);
        }
        
        /// <summary>
        /// For LogTimeInDeepSleepAsync(u, p, d, 1.5), inValues is {u, p, d, 1.5}. Index 3 unboxes
        /// to the double 1.5, and callback and asyncState come from ClientBase and are passed on
        /// unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginLogTimeInDeepSleep(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            double timeDeepSleep = ((double)(inValues[3]));
            return this.BeginLogTimeInDeepSleep(username, password, date, timeDeepSleep, callback, asyncState);
        }
        
        /// <summary>
        /// Null stands for the empty result set. Exceptions from EndLogTimeInDeepSleep propagate to
        /// InvokeAsync, which reports them in the completion arguments instead.
        /// </summary>
        private object[] OnEndLogTimeInDeepSleep(System.IAsyncResult result)
        {
            this.EndLogTimeInDeepSleep(result);
            return null;
        }
        
        /// <summary>
        /// Raises logTimeInDeepSleepCompletedHandler only when one is attached. Without one, a
        /// failed call goes unseen.
        /// </summary>
        private void OnLogTimeInDeepSleepCompleted(object state) {
            // The cast assumes ClientBase posted an InvokeAsyncCompletedEventArgs as the state.
            // Error, Cancelled and UserState are passed on as ClientBase reported them.
            if ((this.logTimeInDeepSleepCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logTimeInDeepSleepCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand that supplies a null userState to the full overload.
        /// </summary>
        public void LogTimeInDeepSleepAsync(string username, string password, System.DateTime date, double timeDeepSleep) {
            this.LogTimeInDeepSleepAsync(username, password, date, timeDeepSleep, null);
        }
        
        /// <summary>
        /// Uses the same lazy setup as the other Async methods: each delegate field is filled once
        /// and reused by every later deep-sleep call on this instance.
        /// </summary>
        public void LogTimeInDeepSleepAsync(string username, string password, System.DateTime date, double timeDeepSleep, object userState) {
            if ((this.onBeginLogTimeInDeepSleepDelegate == null)) {
                this.onBeginLogTimeInDeepSleepDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.BeginOperationDelegate(this.OnBeginLogTimeInDeepSleep);
            }
            if ((this.onEndLogTimeInDeepSleepDelegate == null)) {
                this.onEndLogTimeInDeepSleepDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.EndOperationDelegate(this.OnEndLogTimeInDeepSleep);
            }
            if ((this.onLogTimeInDeepSleepCompletedDelegate == null)) {
                this.onLogTimeInDeepSleepCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogTimeInDeepSleepCompleted);
            }
            // The boxed array ties this method to OnBeginLogTimeInDeepSleep by position, so
            // inserting or reordering an argument requires changing both.
            base.InvokeAsync(this.onBeginLogTimeInDeepSleepDelegate, new object[] {
                        username,
                        password,
                        date,
                        timeDeepSleep}, this.onEndLogTimeInDeepSleepDelegate, this.onLogTimeInDeepSleepCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service acknowledges the REM-sleep value, and lets any channel
        /// exception propagate to the caller.
        /// </summary>
        public void LogTimeInREMSleep(string username, string password, System.DateTime date, double timeREMSleep) {
            base.Channel.LogTimeInREMSleep(username, password, date, timeREMSleep);
        }
        
        /// <summary>
        /// One of the asynchronous-pattern entry points that OnBeginLogTimeInREMSleep relies on. It
        /// simply forwards to the channel with the caller's callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogTimeInREMSleep(string username, string password, System.DateTime date, double timeREMSleep, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogTimeInREMSleep(username, password, date, timeREMSleep, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginLogTimeInREMSleep. This is the point
        /// where a failed call throws.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogTimeInREMSleep(System.IAsyncResult result) {
            base.Channel.EndLogTimeInREMSleep(result);
        }
        
        /// <summary>
        /// Unpacks the array in the fixed order username, password, date, timeREMSleep. A boxed
        /// float or int at index 3 would fail the double unbox, even though the number would
        /// convert implicitly in ordinary code.
        /// </summary>
        private System.IAsyncResult OnBeginLogTimeInREMSleep(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            double timeREMSleep = ((double)(inValues[3]));
            return this.BeginLogTimeInREMSleep(username, password, date, timeREMSleep, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the REM-sleep call and returns null, because the operation has no output values.
        /// </summary>
        private object[] OnEndLogTimeInREMSleep(System.IAsyncResult result)
        {
            this.EndLogTimeInREMSleep(result);
            return null;
        }
        
        /// <summary>
        /// Runs on the captured synchronization context and notifies
        /// logTimeInREMSleepCompletedHandler only when one is attached. With no handler, the
        /// outcome, including any Error, is dropped. Only Error, Cancelled and UserState carry
        /// over, since OnEndLogTimeInREMSleep returned no results.
        /// </summary>
        private void OnLogTimeInREMSleepCompleted(object state) {
            if ((this.logTimeInREMSleepCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logTimeInREMSleepCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Fire-and-forget form with a null userState. Completion still reaches the handler, but
        /// without a caller token.
        /// </summary>
        public void LogTimeInREMSleepAsync(string username, string password, System.DateTime date, double timeREMSleep) {
            this.LogTimeInREMSleepAsync(username, password, date, timeREMSleep, null);
        }
        
        /// <summary>
        /// Creates each of the three REM-sleep delegates on first use only. Later calls reuse the
        /// same instances.
        /// </summary>
        public void LogTimeInREMSleepAsync(string username, string password, System.DateTime date, double timeREMSleep, object userState) {
            if ((this.onBeginLogTimeInREMSleepDelegate == null)) {
                this.onBeginLogTimeInREMSleepDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.BeginOperationDelegate(this.OnBeginLogTimeInREMSleep);
            }
            if ((this.onEndLogTimeInREMSleepDelegate == null)) {
                this.onEndLogTimeInREMSleepDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.EndOperationDelegate(this.OnEndLogTimeInREMSleep);
            }
            if ((this.onLogTimeInREMSleepCompletedDelegate == null)) {
                this.onLogTimeInREMSleepCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogTimeInREMSleepCompleted);
            }
            // InvokeAsync begins the call through the cached begin delegate and returns
            // immediately.
            base.InvokeAsync(this.onBeginLogTimeInREMSleepDelegate, new object[] {
                        username,
                        password,
                        date,
                        timeREMSleep}, this.onEndLogTimeInREMSleepDelegate, this.onLogTimeInREMSleepCompletedDelegate, userState);
        }
        
        /// <summary>
        /// zqScore is a byte, so 0 to 255 is the whole range that fits. A caller holding an int
        /// must cast first, and in an unchecked context (byte)300 wraps to 44 before it ever
        /// reaches this method.
        /// </summary>
        public void LogZQScore(string username, string password, System.DateTime date, byte zqScore) {
            base.Channel.LogZQScore(username, password, date, zqScore);
        }
        
        /// <summary>
        /// Begins the ZQ-score call and returns without waiting. The IAsyncResult must go to
        /// EndLogZQScore to finish the call and observe errors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogZQScore(string username, string password, System.DateTime date, byte zqScore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogZQScore(username, password, date, zqScore, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the ZQ-score call begun with the given IAsyncResult completes, then
        /// rethrows any service error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogZQScore(System.IAsyncResult result) {
            base.Channel.EndLogZQScore(result);
        }
        
        /// <summary>
        /// The (byte) here unboxes rather than converts. It works because LogZQScoreAsync boxed a
        /// byte. A boxed int 5 at index 3 would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginLogZQScore(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte zqScore = ((byte)(inValues[3]));
            return this.BeginLogZQScore(username, password, date, zqScore, callback, asyncState);
        }
        
        /// <summary>
        /// Completing the call here routes any exception into the completion arguments. Null means
        /// there are no results.
        /// </summary>
        private object[] OnEndLogZQScore(System.IAsyncResult result)
        {
            this.EndLogZQScore(result);
            return null;
        }
        
        /// <summary>
        /// Forwards the completion to logZQScoreCompletedHandler if set. Without a handler, the
        /// call's result and any Error are discarded.
        /// </summary>
        private void OnLogZQScoreCompleted(object state) {
            if ((this.logZQScoreCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logZQScoreCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so this overload cannot be told apart from others in the shared
        /// completion handler.
        /// </summary>
        public void LogZQScoreAsync(string username, string password, System.DateTime date, byte zqScore) {
            this.LogZQScoreAsync(username, password, date, zqScore, null);
        }
        
        /// <summary>
        /// All three ZQ-score delegates are cached in fields after the first call on this client.
        /// </summary>
        public void LogZQScoreAsync(string username, string password, System.DateTime date, byte zqScore, object userState) {
            if ((this.onBeginLogZQScoreDelegate == null)) {
                this.onBeginLogZQScoreDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.BeginOperationDelegate(this.OnBeginLogZQScore);
            }
            if ((this.onEndLogZQScoreDelegate == null)) {
                this.onEndLogZQScoreDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.EndOperationDelegate(this.OnEndLogZQScore);
            }
            if ((this.onLogZQScoreCompletedDelegate == null)) {
                this.onLogZQScoreCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogZQScoreCompleted);
            }
            // The byte zqScore is boxed as a byte here, which is what lets OnBeginLogZQScore unbox
            // it with a byte cast.
            base.InvokeAsync(this.onBeginLogZQScoreDelegate, new object[] {
                        username,
                        password,
                        date,
                        zqScore}, this.onEndLogZQScoreDelegate, this.onLogZQScoreCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Like the other byte-valued operations, fatigue is limited to 0 to 255 by its type alone.
        /// This client applies no narrower range.
        /// </summary>
        public void LogFatigue(string username, string password, System.DateTime date, byte fatigue) {
            base.Channel.LogFatigue(username, password, date, fatigue);
        }
        
        /// <summary>
        /// Non-blocking entry for the fatigue log. Completion goes to callback, and the call must
        /// be finished with EndLogFatigue.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogFatigue(string username, string password, System.DateTime date, byte fatigue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogFatigue(username, password, date, fatigue, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from BeginLogFatigue. A service fault becomes an exception at
        /// this point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogFatigue(System.IAsyncResult result) {
            base.Channel.EndLogFatigue(result);
        }
        
        /// <summary>
        /// Reads the four fatigue arguments back in the order LogFatigueAsync stored them. A byte
        /// at index 3 is required for the unbox to succeed.
        /// </summary>
        private System.IAsyncResult OnBeginLogFatigue(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte fatigue = ((byte)(inValues[3]));
            return this.BeginLogFatigue(username, password, date, fatigue, callback, asyncState);
        }
        
        /// <summary>
        /// Has no results to return, so it yields null after ending the call.
        /// </summary>
        private object[] OnEndLogFatigue(System.IAsyncResult result)
        {
            this.EndLogFatigue(result);
            return null;
        }
        
        /// <summary>
        /// Reports to logFatigueCompletedHandler when set. Otherwise the outcome is discarded.
        /// </summary>
        private void OnLogFatigueCompleted(object state) {
            if ((this.logFatigueCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Passes this client as the sender, so a single handler method can serve several
                // client instances and still tell which one finished.
                this.logFatigueCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the full overload with userState set to null.
        /// </summary>
        public void LogFatigueAsync(string username, string password, System.DateTime date, byte fatigue) {
            this.LogFatigueAsync(username, password, date, fatigue, null);
        }
        
        /// <summary>
        /// Fills each fatigue delegate field only when it is still null, then reuses it on every
        /// later call.
        /// </summary>
        public void LogFatigueAsync(string username, string password, System.DateTime date, byte fatigue, object userState) {
            if ((this.onBeginLogFatigueDelegate == null)) {
                this.onBeginLogFatigueDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.BeginOperationDelegate(this.OnBeginLogFatigue);
            }
            if ((this.onEndLogFatigueDelegate == null)) {
                this.onEndLogFatigueDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.EndOperationDelegate(this.OnEndLogFatigue);
            }
            if ((this.onLogFatigueCompletedDelegate == null)) {
                this.onLogFatigueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogFatigueCompleted);
            }
            // Array order must match OnBeginLogFatigue's indices 0 to 3.
            base.InvokeAsync(this.onBeginLogFatigueDelegate, new object[] {
                        username,
                        password,
                        date,
                        fatigue}, this.onEndLogFatigueDelegate, this.onLogFatigueCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronously sends an appetite byte for the given date. Exceptions from the channel
        /// reach the caller.
        /// </summary>
        public void LogAppetite(string username, string password, System.DateTime date, byte appetite) {
            base.Channel.LogAppetite(username, password, date, appetite);
        }
        
        /// <summary>
        /// Starts the appetite call on the channel's asynchronous pattern and returns the handle
        /// needed by EndLogAppetite.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogAppetite(string username, string password, System.DateTime date, byte appetite, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogAppetite(username, password, date, appetite, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the appetite call and surfaces any error the service reported.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogAppetite(System.IAsyncResult result) {
            base.Channel.EndLogAppetite(result);
        }
        
        /// <summary>
        /// The casts mirror the array built in LogAppetiteAsync. A change in argument order or type
        /// there breaks these unboxes at run time, not at compile time.
        /// </summary>
        private System.IAsyncResult OnBeginLogAppetite(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte appetite = ((byte)(inValues[3]));
            return this.BeginLogAppetite(username, password, date, appetite, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and signals no output with null.
        /// </summary>
        private object[] OnEndLogAppetite(System.IAsyncResult result)
        {
            this.EndLogAppetite(result);
            return null;
        }
        
        /// <summary>
        /// logAppetiteCompletedHandler is the only listener notified. A missing handler hides
        /// errors.
        /// </summary>
        private void OnLogAppetiteCompleted(object state) {
            // Error is handed on rather than thrown, so a listener must check e.Error to learn
            // that the call failed.
            if ((this.logAppetiteCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logAppetiteCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Calls the five-argument overload with a null userState.
        /// </summary>
        public void LogAppetiteAsync(string username, string password, System.DateTime date, byte appetite) {
            this.LogAppetiteAsync(username, password, date, appetite, null);
        }
        
        /// <summary>
        /// Builds the three appetite delegates on first use and keeps them for later calls.
        /// </summary>
        public void LogAppetiteAsync(string username, string password, System.DateTime date, byte appetite, object userState) {
            if ((this.onBeginLogAppetiteDelegate == null)) {
                this.onBeginLogAppetiteDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.BeginOperationDelegate(this.OnBeginLogAppetite);
            }
            if ((this.onEndLogAppetiteDelegate == null)) {
                this.onEndLogAppetiteDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.EndOperationDelegate(this.OnEndLogAppetite);
            }
            if ((this.onLogAppetiteCompletedDelegate == null)) {
                this.onLogAppetiteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogAppetiteCompleted);
            }
            // Starts the call without blocking. The outcome is delivered later through
            // OnLogAppetiteCompleted.
            base.InvokeAsync(this.onBeginLogAppetiteDelegate, new object[] {
                        username,
                        password,
                        date,
                        appetite}, this.onEndLogAppetiteDelegate, this.onLogAppetiteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks while the sickness value is sent. No local validation is done beyond the byte
        /// type.
        /// </summary>
        public void LogSickness(string username, string password, System.DateTime date, byte sickness) {
            base.Channel.LogSickness(username, password, date, sickness);
        }
        
        /// <summary>
        /// Hands callback and asyncState straight to the channel, which invokes callback when the
        /// sickness call finishes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogSickness(string username, string password, System.DateTime date, byte sickness, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogSickness(username, password, date, sickness, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from BeginLogSickness, and throws here if the service call
        /// failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogSickness(System.IAsyncResult result) {
            base.Channel.EndLogSickness(result);
        }
        
        /// <summary>
        /// Unpacks username, password, date and sickness by position before starting the channel
        /// call.
        /// </summary>
        private System.IAsyncResult OnBeginLogSickness(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte sickness = ((byte)(inValues[3]));
            return this.BeginLogSickness(username, password, date, sickness, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because LogSickness produces no output values.
        /// </summary>
        private object[] OnEndLogSickness(System.IAsyncResult result)
        {
            this.EndLogSickness(result);
            return null;
        }
        
        /// <summary>
        /// Marshals the sickness result to logSicknessCompletedHandler when attached. Otherwise the
        /// result, including any Error, is lost.
        /// </summary>
        private void OnLogSicknessCompleted(object state) {
            if ((this.logSicknessCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logSicknessCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload leaves userState null.
        /// </summary>
        public void LogSicknessAsync(string username, string password, System.DateTime date, byte sickness) {
            this.LogSicknessAsync(username, password, date, sickness, null);
        }
        
        /// <summary>
        /// Each of the three sickness delegate fields is created once per client instance.
        /// </summary>
        public void LogSicknessAsync(string username, string password, System.DateTime date, byte sickness, object userState) {
            if ((this.onBeginLogSicknessDelegate == null)) {
                this.onBeginLogSicknessDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.BeginOperationDelegate(this.OnBeginLogSickness);
            }
            if ((this.onEndLogSicknessDelegate == null)) {
                this.onEndLogSicknessDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.EndOperationDelegate(this.OnEndLogSickness);
            }
            if ((this.onLogSicknessCompletedDelegate == null)) {
                this.onLogSicknessCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogSicknessCompleted);
            }
            // The order username, password, date, sickness is relied on by OnBeginLogSickness.
            base.InvokeAsync(this.onBeginLogSicknessDelegate, new object[] {
                        username,
                        password,
                        date,
                        sickness}, this.onEndLogSicknessDelegate, this.onLogSicknessCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the soreness byte and waits for the reply. Channel exceptions propagate.
        /// </summary>
        public void LogSoreness(string username, string password, System.DateTime date, byte soreness) {
            base.Channel.LogSoreness(username, password, date, soreness);
        }
        
        /// <summary>
        /// Begins the soreness call asynchronously, and EndLogSoreness must be called with the
        /// result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogSoreness(string username, string password, System.DateTime date, byte soreness, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogSoreness(username, password, date, soreness, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the soreness call and throws any service-side error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogSoreness(System.IAsyncResult result) {
            base.Channel.EndLogSoreness(result);
        }
        
        /// <summary>
        /// Unboxes each slot to its exact declared type. A mismatch between what LogSorenessAsync
        /// stored and what is read here fails with InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginLogSoreness(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte soreness = ((byte)(inValues[3]));
            return this.BeginLogSoreness(username, password, date, soreness, callback, asyncState);
        }
        
        /// <summary>
        /// Null result: the soreness operation returns nothing.
        /// </summary>
        private object[] OnEndLogSoreness(System.IAsyncResult result)
        {
            this.EndLogSoreness(result);
            return null;
        }
        
        /// <summary>
        /// Calls logSorenessCompletedHandler on the captured context if one is set. With no
        /// handler, a failed call goes unnoticed.
        /// </summary>
        private void OnLogSorenessCompleted(object state) {
            if ((this.logSorenessCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logSorenessCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void LogSorenessAsync(string username, string password, System.DateTime date, byte soreness) {
            this.LogSorenessAsync(username, password, date, soreness, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three soreness delegates.
        /// </summary>
        public void LogSorenessAsync(string username, string password, System.DateTime date, byte soreness, object userState) {
            if ((this.onBeginLogSorenessDelegate == null)) {
                this.onBeginLogSorenessDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.BeginOperationDelegate(this.OnBeginLogSoreness);
            }
            if ((this.onEndLogSorenessDelegate == null)) {
                this.onEndLogSorenessDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.EndOperationDelegate(this.OnEndLogSoreness);
            }
            if ((this.onLogSorenessCompletedDelegate == null)) {
                this.onLogSorenessCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogSorenessCompleted);
            }
            // Boxes the four values in the order OnBeginLogSoreness expects.
            base.InvokeAsync(this.onBeginLogSorenessDelegate, new object[] {
                        username,
                        password,
                        date,
                        soreness}, this.onEndLogSorenessDelegate, this.onLogSorenessCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronously logs the injury byte. Errors from the channel reach the caller.
        /// </summary>
        public void LogInjury(string username, string password, System.DateTime date, byte injury) {
            base.Channel.LogInjury(username, password, date, injury);
        }
        
        /// <summary>
        /// Starts the injury call, returning the IAsyncResult that EndLogInjury requires.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogInjury(string username, string password, System.DateTime date, byte injury, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogInjury(username, password, date, injury, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the injury call and rethrows any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogInjury(System.IAsyncResult result) {
            base.Channel.EndLogInjury(result);
        }
        
        /// <summary>
        /// Slot 3 must hold a boxed byte for the injury value to unbox.
        /// </summary>
        private System.IAsyncResult OnBeginLogInjury(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte injury = ((byte)(inValues[3]));
            return this.BeginLogInjury(username, password, date, injury, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call, and null signals the absence of results.
        /// </summary>
        private object[] OnEndLogInjury(System.IAsyncResult result)
        {
            this.EndLogInjury(result);
            return null;
        }
        
        /// <summary>
        /// Notifies logInjuryCompletedHandler only when attached. Otherwise failures pass silently.
        /// </summary>
        private void OnLogInjuryCompleted(object state) {
            // The completion arguments are rebuilt as a plain AsyncCompletedEventArgs, so the
            // listener sees only Error, Cancelled and UserState.
            if ((this.logInjuryCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logInjuryCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Uses a null userState for the full overload.
        /// </summary>
        public void LogInjuryAsync(string username, string password, System.DateTime date, byte injury) {
            this.LogInjuryAsync(username, password, date, injury, null);
        }
        
        /// <summary>
        /// Delegate fields for the injury call are filled on first use and reused after that.
        /// </summary>
        public void LogInjuryAsync(string username, string password, System.DateTime date, byte injury, object userState) {
            if ((this.onBeginLogInjuryDelegate == null)) {
                this.onBeginLogInjuryDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.BeginOperationDelegate(this.OnBeginLogInjury);
            }
            if ((this.onEndLogInjuryDelegate == null)) {
                this.onEndLogInjuryDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.EndOperationDelegate(this.OnEndLogInjury);
            }
            if ((this.onLogInjuryCompletedDelegate == null)) {
                this.onLogInjuryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogInjuryCompleted);
            }
            // InvokeAsync returns immediately, and OnLogInjuryCompleted runs when the call ends.
            base.InvokeAsync(this.onBeginLogInjuryDelegate, new object[] {
                        username,
                        password,
                        date,
                        injury}, this.onEndLogInjuryDelegate, this.onLogInjuryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the byte value for the date and blocks until the service replies.
        /// </summary>
        public void LogMenstruation(string username, string password, System.DateTime date, byte menstruation) {
            base.Channel.LogMenstruation(username, password, date, menstruation);
        }
        
        /// <summary>
        /// Non-blocking start. Pair it with EndLogMenstruation using the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogMenstruation(string username, string password, System.DateTime date, byte menstruation, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogMenstruation(username, password, date, menstruation, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call begun by BeginLogMenstruation and surfaces any service error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogMenstruation(System.IAsyncResult result) {
            base.Channel.EndLogMenstruation(result);
        }
        
        /// <summary>
        /// Reads the arguments back by the same fixed positions used when LogMenstruationAsync
        /// built the array.
        /// </summary>
        private System.IAsyncResult OnBeginLogMenstruation(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime date = ((System.DateTime)(inValues[2]));
            byte menstruation = ((byte)(inValues[3]));
            return this.BeginLogMenstruation(username, password, date, menstruation, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null since this operation produces no output.
        /// </summary>
        private object[] OnEndLogMenstruation(System.IAsyncResult result)
        {
            this.EndLogMenstruation(result);
            return null;
        }
        
        /// <summary>
        /// Raises logMenstruationCompletedHandler only if attached. A missing handler means errors
        /// are never reported.
        /// </summary>
        private void OnLogMenstruationCompleted(object state) {
            if ((this.logMenstruationCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logMenstruationCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void LogMenstruationAsync(string username, string password, System.DateTime date, byte menstruation) {
            this.LogMenstruationAsync(username, password, date, menstruation, null);
        }
        
        /// <summary>
        /// Creates the three delegates for this operation on first use only.
        /// </summary>
        public void LogMenstruationAsync(string username, string password, System.DateTime date, byte menstruation, object userState) {
            if ((this.onBeginLogMenstruationDelegate == null)) {
                this.onBeginLogMenstruationDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.BeginOperationDelegate(this.OnBeginLogMenstruation);
            }
            if ((this.onEndLogMenstruationDelegate == null)) {
                this.onEndLogMenstruationDelegate = new System.ServiceModel.ClientBase<ServiceSoap>.EndOperationDelegate(this.OnEndLogMenstruation);
            }
            if ((this.onLogMenstruationCompletedDelegate == null)) {
                this.onLogMenstruationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogMenstruationCompleted);
            }
            // The argument array's order must match the indices read in OnBeginLogMenstruation.
            base.InvokeAsync(this.onBeginLogMenstruationDelegate, new object[] {
                        username,
                        password,
                        date,
                        menstruation}, this.onEndLogMenstruationDelegate, this.onLogMenstruationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the urinecolor byte synchronously, so values are limited to 0 to 255, and channel
        /// exceptions reach the caller.
        /// </summary>
        public void LogUrineColor(string username, string password, System.DateTime date, byte urinecolor) {
            base.Channel.LogUrineColor(username, password, date, urinecolor);
        }
        
        /// <summary>
        /// Starts the urine-color call on the channel's asynchronous pattern. The returned
        /// IAsyncResult is the only handle for completing the call and observing its outcome.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogUrineColor(string username, string password, System.DateTime date, byte urinecolor, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogUrineColor(username, password, date, urinecolor, callback, asyncState);
        }
    }
}
