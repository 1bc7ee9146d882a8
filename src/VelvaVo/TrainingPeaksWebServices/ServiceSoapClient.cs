namespace VelvaVo.TrainingPeaksWebServices {
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        
        private BeginOperationDelegate onBeginVersionDelegate;
        
        private EndOperationDelegate onEndVersionDelegate;

        private System.Threading.SendOrPostCallback onVersionCompletedDelegate;

        private BeginOperationDelegate onBeginCreateFreePersonalEditionAccountForAffiliateDelegate;

        private EndOperationDelegate onEndCreateFreePersonalEditionAccountForAffiliateDelegate;

        private System.Threading.SendOrPostCallback onCreateFreePersonalEditionAccountForAffiliateCompletedDelegate;

        private BeginOperationDelegate onBeginSendEMailDelegate;

        private EndOperationDelegate onEndSendEMailDelegate;

        private System.Threading.SendOrPostCallback onSendEMailCompletedDelegate;

        private BeginOperationDelegate onBeginLogBloodPressureDelegate;

        private EndOperationDelegate onEndLogBloodPressureDelegate;

        private System.Threading.SendOrPostCallback onLogBloodPressureCompletedDelegate;

        private BeginOperationDelegate onBeginLogWeightDelegate;

        private EndOperationDelegate onEndLogWeightDelegate;

        private System.Threading.SendOrPostCallback onLogWeightCompletedDelegate;

        private BeginOperationDelegate onBeginLogWeightAndPercentBodyFatDelegate;

        private EndOperationDelegate onEndLogWeightAndPercentBodyFatDelegate;

        private System.Threading.SendOrPostCallback onLogWeightAndPercentBodyFatCompletedDelegate;

        private BeginOperationDelegate onBeginLogPulseDelegate;

        private EndOperationDelegate onEndLogPulseDelegate;

        private System.Threading.SendOrPostCallback onLogPulseCompletedDelegate;

        private BeginOperationDelegate onBeginLogHoursSleptDelegate;

        private EndOperationDelegate onEndLogHoursSleptDelegate;

        private System.Threading.SendOrPostCallback onLogHoursSleptCompletedDelegate;

        private BeginOperationDelegate onBeginLogSleepQualityDelegate;

        private EndOperationDelegate onEndLogSleepQualityDelegate;

        private System.Threading.SendOrPostCallback onLogSleepQualityCompletedDelegate;

        private BeginOperationDelegate onBeginLogTimesWokenDelegate;

        private EndOperationDelegate onEndLogTimesWokenDelegate;

        private System.Threading.SendOrPostCallback onLogTimesWokenCompletedDelegate;

        private BeginOperationDelegate onBeginLogTimeAwakeDelegate;

        private EndOperationDelegate onEndLogTimeAwakeDelegate;

        private System.Threading.SendOrPostCallback onLogTimeAwakeCompletedDelegate;

        private BeginOperationDelegate onBeginLogTimeInLightSleepDelegate;

        private EndOperationDelegate onEndLogTimeInLightSleepDelegate;

        private System.Threading.SendOrPostCallback onLogTimeInLightSleepCompletedDelegate;

        private BeginOperationDelegate onBeginLogTimeInDeepSleepDelegate;

        private EndOperationDelegate onEndLogTimeInDeepSleepDelegate;

        private System.Threading.SendOrPostCallback onLogTimeInDeepSleepCompletedDelegate;

        private BeginOperationDelegate onBeginLogTimeInREMSleepDelegate;

        private EndOperationDelegate onEndLogTimeInREMSleepDelegate;

        private System.Threading.SendOrPostCallback onLogTimeInREMSleepCompletedDelegate;

        private BeginOperationDelegate onBeginLogZQScoreDelegate;

        private EndOperationDelegate onEndLogZQScoreDelegate;

        private System.Threading.SendOrPostCallback onLogZQScoreCompletedDelegate;

        private BeginOperationDelegate onBeginLogFatigueDelegate;

        private EndOperationDelegate onEndLogFatigueDelegate;

        private System.Threading.SendOrPostCallback onLogFatigueCompletedDelegate;

        private BeginOperationDelegate onBeginLogAppetiteDelegate;

        private EndOperationDelegate onEndLogAppetiteDelegate;

        private System.Threading.SendOrPostCallback onLogAppetiteCompletedDelegate;

        private BeginOperationDelegate onBeginLogSicknessDelegate;

        private EndOperationDelegate onEndLogSicknessDelegate;

        private System.Threading.SendOrPostCallback onLogSicknessCompletedDelegate;

        private BeginOperationDelegate onBeginLogSorenessDelegate;

        private EndOperationDelegate onEndLogSorenessDelegate;

        private System.Threading.SendOrPostCallback onLogSorenessCompletedDelegate;

        private BeginOperationDelegate onBeginLogInjuryDelegate;

        private EndOperationDelegate onEndLogInjuryDelegate;

        private System.Threading.SendOrPostCallback onLogInjuryCompletedDelegate;

        private BeginOperationDelegate onBeginLogMenstruationDelegate;

        private EndOperationDelegate onEndLogMenstruationDelegate;

        private System.Threading.SendOrPostCallback onLogMenstruationCompletedDelegate;

        private BeginOperationDelegate onBeginLogUrineColorDelegate;

        private EndOperationDelegate onEndLogUrineColorDelegate;

        private System.Threading.SendOrPostCallback onLogUrineColorCompletedDelegate;

        private BeginOperationDelegate onBeginLogStepsDelegate;

        private EndOperationDelegate onEndLogStepsDelegate;

        private System.Threading.SendOrPostCallback onLogStepsCompletedDelegate;

        private BeginOperationDelegate onBeginLogSkinFoldDelegate;

        private EndOperationDelegate onEndLogSkinFoldDelegate;

        private System.Threading.SendOrPostCallback onLogSkinFoldCompletedDelegate;

        private BeginOperationDelegate onBeginLogSPO2Delegate;

        private EndOperationDelegate onEndLogSPO2Delegate;

        private System.Threading.SendOrPostCallback onLogSPO2CompletedDelegate;

        private BeginOperationDelegate onBeginLogMoodDelegate;

        private EndOperationDelegate onEndLogMoodDelegate;

        private System.Threading.SendOrPostCallback onLogMoodCompletedDelegate;

        private BeginOperationDelegate onBeginYesterdaysTrainingDelegate;

        private EndOperationDelegate onEndYesterdaysTrainingDelegate;

        private System.Threading.SendOrPostCallback onYesterdaysTrainingCompletedDelegate;

        private BeginOperationDelegate onBeginRestwiseScoreDelegate;

        private EndOperationDelegate onEndRestwiseScoreDelegate;

        private System.Threading.SendOrPostCallback onRestwiseScoreCompletedDelegate;

        private BeginOperationDelegate onBeginLogNotesDelegate;

        private EndOperationDelegate onEndLogNotesDelegate;

        private System.Threading.SendOrPostCallback onLogNotesCompletedDelegate;

        private BeginOperationDelegate onBeginGetImportedFileHashesDelegate;

        private EndOperationDelegate onEndGetImportedFileHashesDelegate;

        private System.Threading.SendOrPostCallback onGetImportedFileHashesCompletedDelegate;

        private BeginOperationDelegate onBeginImportFileForUserDelegate;

        private EndOperationDelegate onEndImportFileForUserDelegate;

        private System.Threading.SendOrPostCallback onImportFileForUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginImportFileForUserV2Delegate;

        private EndOperationDelegate onEndImportFileForUserV2Delegate;

        private System.Threading.SendOrPostCallback onImportFileForUserV2CompletedDelegate;

        private BeginOperationDelegate onBeginImportFileForUserV3Delegate;

        private EndOperationDelegate onEndImportFileForUserV3Delegate;

        private System.Threading.SendOrPostCallback onImportFileForUserV3CompletedDelegate;

        private BeginOperationDelegate onBeginShareWorkoutDelegate;

        private EndOperationDelegate onEndShareWorkoutDelegate;

        private System.Threading.SendOrPostCallback onShareWorkoutCompletedDelegate;

        private BeginOperationDelegate onBeginImportFileForUserV4Delegate;

        private EndOperationDelegate onEndImportFileForUserV4Delegate;

        private System.Threading.SendOrPostCallback onImportFileForUserV4CompletedDelegate;

        private BeginOperationDelegate onBeginAddWorkoutsForAthleteDelegate;

        private EndOperationDelegate onEndAddWorkoutsForAthleteDelegate;

        private System.Threading.SendOrPostCallback onAddWorkoutsForAthleteCompletedDelegate;

        private BeginOperationDelegate onBeginDeleteWorkoutsForAccessibleAthleteDelegate;

        private EndOperationDelegate onEndDeleteWorkoutsForAccessibleAthleteDelegate;

        private System.Threading.SendOrPostCallback onDeleteWorkoutsForAccessibleAthleteCompletedDelegate;

        private BeginOperationDelegate onBeginAddWorkoutsForAccessibleAthleteDelegate;

        private EndOperationDelegate onEndAddWorkoutsForAccessibleAthleteDelegate;

        private System.Threading.SendOrPostCallback onAddWorkoutsForAccessibleAthleteCompletedDelegate;

        private BeginOperationDelegate onBeginUpdateWorkoutsForAthleteDelegate;

        private EndOperationDelegate onEndUpdateWorkoutsForAthleteDelegate;

        private System.Threading.SendOrPostCallback onUpdateWorkoutsForAthleteCompletedDelegate;

        private BeginOperationDelegate onBeginDeleteWorkoutsForAthleteDelegate;

        private EndOperationDelegate onEndDeleteWorkoutsForAthleteDelegate;

        private System.Threading.SendOrPostCallback onDeleteWorkoutsForAthleteCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetWorkoutsForAthleteDelegate;

        private EndOperationDelegate onEndGetWorkoutsForAthleteDelegate;

        private System.Threading.SendOrPostCallback onGetWorkoutsForAthleteCompletedDelegate;

        private BeginOperationDelegate onBeginGetWorkoutsForAccessibleAthleteDelegate;

        private EndOperationDelegate onEndGetWorkoutsForAccessibleAthleteDelegate;

        private System.Threading.SendOrPostCallback onGetWorkoutsForAccessibleAthleteCompletedDelegate;

        private BeginOperationDelegate onBeginGetExtendedWorkoutsForAccessibleAthleteDelegate;

        private EndOperationDelegate onEndGetExtendedWorkoutsForAccessibleAthleteDelegate;

        private System.Threading.SendOrPostCallback onGetExtendedWorkoutsForAccessibleAthleteCompletedDelegate;

        private BeginOperationDelegate onBeginGetExtendedWorkoutDataForAccessibleAthleteDelegate;

        private EndOperationDelegate onEndGetExtendedWorkoutDataForAccessibleAthleteDelegate;

        private System.Threading.SendOrPostCallback onGetExtendedWorkoutDataForAccessibleAthleteCompletedDelegate;
        
        private BeginOperationDelegate onBeginAuthenticateAccountDelegate;

        private EndOperationDelegate onEndAuthenticateAccountDelegate;

        private System.Threading.SendOrPostCallback onAuthenticateAccountCompletedDelegate;
        
        private BeginOperationDelegate onBeginAuthenticateAccessibleAthleteDelegate;

        private EndOperationDelegate onEndAuthenticateAccessibleAthleteDelegate;

        private System.Threading.SendOrPostCallback onAuthenticateAccessibleAthleteCompletedDelegate;

        private BeginOperationDelegate onBeginGetAccessibleAthletesDelegate;

        private EndOperationDelegate onEndGetAccessibleAthletesDelegate;

        private System.Threading.SendOrPostCallback onGetAccessibleAthletesCompletedDelegate;

        private System.EventHandler<VersionCompletedEventArgs> versionCompletedHandler;

        private System.EventHandler<CreateFreePersonalEditionAccountForAffiliateCompletedEventArgs> createFreePersonalEditionAccountForAffiliateCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> sendEMailCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logBloodPressureCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logWeightCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logWeightAndPercentBodyFatCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logPulseCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logHoursSleptCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logSleepQualityCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logTimesWokenCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logTimeAwakeCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logTimeInLightSleepCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logTimeInDeepSleepCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logTimeInREMSleepCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logZQScoreCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logFatigueCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logAppetiteCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logSicknessCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logSorenessCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logInjuryCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logMenstruationCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logUrineColorCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logStepsCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logSPO2CompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logMoodCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> yesterdaysTrainingCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> restwiseScoreCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logNotesCompletedHandler;

        private System.EventHandler<GetImportedFileHashesCompletedEventArgs> getImportedFileHashesCompletedHandler;

        private System.EventHandler<ImportFileForUserCompletedEventArgs> importFileForUserCompletedHandler;

        private System.EventHandler<ImportFileForUserV2CompletedEventArgs> importFileForUserV2CompletedHandler;

        private System.EventHandler<ImportFileForUserV3CompletedEventArgs> importFileForUserV3CompletedHandler;

        private System.EventHandler<ShareWorkoutCompletedEventArgs> shareWorkoutCompletedHandler;

        private System.EventHandler<ImportFileForUserV4CompletedEventArgs> importFileForUserV4CompletedHandler;

        private System.EventHandler<AddWorkoutsForAthleteCompletedEventArgs> addWorkoutsForAthleteCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteWorkoutsForAccessibleAthleteCompletedHandler;

        private System.EventHandler<AddWorkoutsForAccessibleAthleteCompletedEventArgs> addWorkoutsForAccessibleAthleteCompletedHandler;

        private System.EventHandler<UpdateWorkoutsForAthleteCompletedEventArgs> updateWorkoutsForAthleteCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteWorkoutsForAthleteCompletedHandler;

        private System.EventHandler<GetWorkoutsForAthleteCompletedEventArgs> getWorkoutsForAthleteCompletedHandler;

        private System.EventHandler<GetWorkoutsForAccessibleAthleteCompletedEventArgs> getWorkoutsForAccessibleAthleteCompletedHandler;

        private System.EventHandler<GetExtendedWorkoutsForAccessibleAthleteCompletedEventArgs> getExtendedWorkoutsForAccessibleAthleteCompletedHandler;

        private System.EventHandler<GetExtendedWorkoutDataForAccessibleAthleteCompletedEventArgs> getExtendedWorkoutDataForAccessibleAthleteCompletedHandler;

        private System.EventHandler<AuthenticateAccountCompletedEventArgs> authenticateAccountCompletedHandler;

        private System.EventHandler<AuthenticateAccessibleAthleteCompletedEventArgs> authenticateAccessibleAthleteCompletedHandler;

        private System.EventHandler<GetAccessibleAthletesCompletedEventArgs> getAccessibleAthletesCompletedHandler;
        
        /// <remarks/>
        public ServiceSoapClient() : 
                base(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress(VelvaVo.Properties.Settings.Default.TrainingLogServiceUrl)) {
        }
        
        /// <remarks/>
        public ServiceSoapClient(string endpointConfigurationName) : 
                base(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress(VelvaVo.Properties.Settings.Default.TrainingLogServiceUrl)) {
        }
        
        /// <remarks/>
        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        /// <remarks/>
        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(new System.ServiceModel.BasicHttpBinding(), remoteAddress) {
        }
        
        /// <remarks/>
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        private static void UpdateHandler<T>(ref T handler, T value, System.Func<System.Delegate, System.Delegate, System.Delegate> update) where T : class {
            T current = handler;
            T previous;
            do {
                previous = current;
                T updated = (T)(object)update((System.Delegate)(object)previous, (System.Delegate)(object)value);
                current = System.Threading.Interlocked.CompareExchange<T>(ref handler, updated, previous);
            } while (current != previous);
        }

        /// <remarks/>
        public event System.EventHandler<VersionCompletedEventArgs> VersionCompleted {
            add {
                UpdateHandler(ref this.versionCompletedHandler, value, System.Delegate.Combine);
            }
            remove {
                UpdateHandler(ref this.versionCompletedHandler, value, System.Delegate.Remove);
            }
        }

        /// <remarks/>
        public event System.EventHandler<CreateFreePersonalEditionAccountForAffiliateCompletedEventArgs> CreateFreePersonalEditionAccountForAffiliateCompleted {
            add {
                UpdateHandler(ref this.createFreePersonalEditionAccountForAffiliateCompletedHandler, value, System.Delegate.Combine);
            }
            remove {
                UpdateHandler(ref this.createFreePersonalEditionAccountForAffiliateCompletedHandler, value, System.Delegate.Remove);
            }
        }

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendEMailCompleted {
            add {
                UpdateHandler(ref this.sendEMailCompletedHandler, value, System.Delegate.Combine);
            }
            remove {
                UpdateHandler(ref this.sendEMailCompletedHandler, value, System.Delegate.Remove);
            }
        }

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogBloodPressureCompleted {
            add {
                UpdateHandler(ref this.logBloodPressureCompletedHandler, value, System.Delegate.Combine);
            }
            remove {
                UpdateHandler(ref this.logBloodPressureCompletedHandler, value, System.Delegate.Remove);
            }
        }

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogWeightCompleted {
            add {
                UpdateHandler(ref this.logWeightCompletedHandler, value, System.Delegate.Combine);
            }
            remove {
                UpdateHandler(ref this.logWeightCompletedHandler, value, System.Delegate.Remove);
            }
        }

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogWeightAndPercentBodyFatCompleted {
            add {
                UpdateHandler(ref this.logWeightAndPercentBodyFatCompletedHandler, value, System.Delegate.Combine);
            }
            remove {
                UpdateHandler(ref this.logWeightAndPercentBodyFatCompletedHandler, value, System.Delegate.Remove);
            }
        }
    }
}
