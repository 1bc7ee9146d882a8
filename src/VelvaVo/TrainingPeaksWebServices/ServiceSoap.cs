namespace VelvaVo.TrainingPeaksWebServices
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.trainingpeaks.com/TPWebServices/", ConfigurationName = "TrainingPeaksWebServices.ServiceSoap")]
    public interface ServiceSoap
    {
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/Version", ReplyAction = "*")]
        string Version();

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/Version", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginVersion(System.AsyncCallback callback, object asyncState);

        string EndVersion(System.IAsyncResult result);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/CreateFreePersonalEditionAccountForAffiliate", ReplyAction="*")]
        PersonBase CreateFreePersonalEditionAccountForAffiliate(string affiliateCode, string firstName, string lastName, string username, string password, string emailAddress, bool optIn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/CreateFreePersonalEditionAccountForAffiliate", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginCreateFreePersonalEditionAccountForAffiliate(string affiliateCode, string firstName, string lastName, string username, string password, string emailAddress, bool optIn, System.AsyncCallback callback, object asyncState);
        
        PersonBase EndCreateFreePersonalEditionAccountForAffiliate(System.IAsyncResult result);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/SendEMail", ReplyAction="*")]
        void SendEMail(string sessionId, string toEmails, string subject, string body, bool isHtml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/SendEMail", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginSendEMail(string sessionId, string toEmails, string subject, string body, bool isHtml, System.AsyncCallback callback, object asyncState);
        
        void EndSendEMail(System.IAsyncResult result);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogBloodPressure", ReplyAction="*")]
        void LogBloodPressure(string username, string password, System.DateTime date, byte systolic, byte diastolic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogBloodPressure", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginLogBloodPressure(string username, string password, System.DateTime date, byte systolic, byte diastolic, System.AsyncCallback callback, object asyncState);
        
        void EndLogBloodPressure(System.IAsyncResult result);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogWeight", ReplyAction="*")]
        void LogWeight(string username, string password, System.DateTime date, float weightInKg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogWeight", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginLogWeight(string username, string password, System.DateTime date, float weightInKg, System.AsyncCallback callback, object asyncState);
        
        void EndLogWeight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogWeightAndPercentBodyFat", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogWeightAndPercentBodyFat(string username, string password, System.DateTime date, float weightInKg, float percentBodyFat);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogWeightAndPercentBodyFat", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogWeightAndPercentBodyFat(string username, string password, System.DateTime date, float weightInKg, float percentBodyFat, System.AsyncCallback callback, object asyncState);

        void EndLogWeightAndPercentBodyFat(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogPulse", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogPulse(string username, string password, System.DateTime date, byte pulse);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogPulse", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogPulse(string username, string password, System.DateTime date, byte pulse, System.AsyncCallback callback, object asyncState);

        void EndLogPulse(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogHoursSlept", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogHoursSlept(string username, string password, System.DateTime date, double hoursSlept);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogHoursSlept", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogHoursSlept(string username, string password, System.DateTime date, double hoursSlept, System.AsyncCallback callback, object asyncState);

        void EndLogHoursSlept(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogSleepQuality", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogSleepQuality(string username, string password, System.DateTime date, byte sleepQuality);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogSleepQuality", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogSleepQuality(string username, string password, System.DateTime date, byte sleepQuality, System.AsyncCallback callback, object asyncState);

        void EndLogSleepQuality(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogTimesWoken", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogTimesWoken(string username, string password, System.DateTime date, double timesWoken);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogTimesWoken", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogTimesWoken(string username, string password, System.DateTime date, double timesWoken, System.AsyncCallback callback, object asyncState);

        void EndLogTimesWoken(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogTimeAwake", ReplyAction="*")]
        void LogTimeAwake(string username, string password, System.DateTime date, double timeAwake);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogTimeAwake", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginLogTimeAwake(string username, string password, System.DateTime date, double timeAwake, System.AsyncCallback callback, object asyncState);
        
        void EndLogTimeAwake(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogTimeInLightSleep", ReplyAction="*")]
        void LogTimeInLightSleep(string username, string password, System.DateTime date, double timeLightSleep);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogTimeInLightSleep", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginLogTimeInLightSleep(string username, string password, System.DateTime date, double timeLightSleep, System.AsyncCallback callback, object asyncState);
        
        void EndLogTimeInLightSleep(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogTimeInDeepSleep", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogTimeInDeepSleep(string username, string password, System.DateTime date, double timeDeepSleep);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogTimeInDeepSleep", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogTimeInDeepSleep(string username, string password, System.DateTime date, double timeDeepSleep, System.AsyncCallback callback, object asyncState);

        void EndLogTimeInDeepSleep(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogTimeInREMSleep", ReplyAction="*")]
        void LogTimeInREMSleep(string username, string password, System.DateTime date, double timeREMSleep);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogTimeInREMSleep", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginLogTimeInREMSleep(string username, string password, System.DateTime date, double timeREMSleep, System.AsyncCallback callback, object asyncState);
        
        void EndLogTimeInREMSleep(System.IAsyncResult result);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogZQScore", ReplyAction="*")]
        void LogZQScore(string username, string password, System.DateTime date, byte zqScore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogZQScore", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginLogZQScore(string username, string password, System.DateTime date, byte zqScore, System.AsyncCallback callback, object asyncState);
        
        void EndLogZQScore(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogFatigue", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogFatigue(string username, string password, System.DateTime date, byte fatigue);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogFatigue", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogFatigue(string username, string password, System.DateTime date, byte fatigue, System.AsyncCallback callback, object asyncState);

        void EndLogFatigue(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogAppetite", ReplyAction="*")]
        void LogAppetite(string username, string password, System.DateTime date, byte appetite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogAppetite", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginLogAppetite(string username, string password, System.DateTime date, byte appetite, System.AsyncCallback callback, object asyncState);
        
        void EndLogAppetite(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogSickness", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogSickness(string username, string password, System.DateTime date, byte sickness);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogSickness", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogSickness(string username, string password, System.DateTime date, byte sickness, System.AsyncCallback callback, object asyncState);

        void EndLogSickness(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogSoreness", ReplyAction="*")]
        void LogSoreness(string username, string password, System.DateTime date, byte soreness);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogSoreness", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginLogSoreness(string username, string password, System.DateTime date, byte soreness, System.AsyncCallback callback, object asyncState);
        
        void EndLogSoreness(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogInjury", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogInjury(string username, string password, System.DateTime date, byte injury);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogInjury", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogInjury(string username, string password, System.DateTime date, byte injury, System.AsyncCallback callback, object asyncState);

        void EndLogInjury(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogMenstruation", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogMenstruation(string username, string password, System.DateTime date, byte menstruation);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogMenstruation", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogMenstruation(string username, string password, System.DateTime date, byte menstruation, System.AsyncCallback callback, object asyncState);

        void EndLogMenstruation(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogUrineColor", ReplyAction="*")]
        void LogUrineColor(string username, string password, System.DateTime date, byte urinecolor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogUrineColor", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginLogUrineColor(string username, string password, System.DateTime date, byte urinecolor, System.AsyncCallback callback, object asyncState);
        
        void EndLogUrineColor(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogSteps", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogSteps(string username, string password, System.DateTime date, int steps);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogSteps", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogSteps(string username, string password, System.DateTime date, int steps, System.AsyncCallback callback, object asyncState);

        void EndLogSteps(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogSkinFold", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogSkinFold(string username, string password, System.DateTime date, int totalSkinFoldInMM);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogSkinFold", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogSkinFold(string username, string password, System.DateTime date, int totalSkinFoldInMM, System.AsyncCallback callback, object asyncState);

        void EndLogSkinFold(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogSPO2", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void LogSPO2(string username, string password, System.DateTime date, byte spO2);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/LogSPO2", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginLogSPO2(string username, string password, System.DateTime date, byte spO2, System.AsyncCallback callback, object asyncState);

        void EndLogSPO2(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogMood", ReplyAction="*")]
        void LogMood(string username, string password, System.DateTime date, byte mood);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogMood", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginLogMood(string username, string password, System.DateTime date, byte mood, System.AsyncCallback callback, object asyncState);
        
        void EndLogMood(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/YesterdaysTraining", ReplyAction="*")]
        void YesterdaysTraining(string username, string password, System.DateTime date, byte rank);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/YesterdaysTraining", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginYesterdaysTraining(string username, string password, System.DateTime date, byte rank, System.AsyncCallback callback, object asyncState);
        
        void EndYesterdaysTraining(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/RestwiseScore", ReplyAction="*")]
        void RestwiseScore(string username, string password, System.DateTime date, byte score);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/RestwiseScore", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginRestwiseScore(string username, string password, System.DateTime date, byte score, System.AsyncCallback callback, object asyncState);
        
        void EndRestwiseScore(System.IAsyncResult result);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogNotes", ReplyAction="*")]
        void LogNotes(string username, string password, System.DateTime date, string notes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/LogNotes", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginLogNotes(string username, string password, System.DateTime date, string notes, System.AsyncCallback callback, object asyncState);
        
        void EndLogNotes(System.IAsyncResult result);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/GetImportedFileHashes", ReplyAction="*")]
        string[] GetImportedFileHashes(string username, string password, System.DateTime start, System.DateTime end);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/GetImportedFileHashes", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginGetImportedFileHashes(string username, string password, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState);

        string[] EndGetImportedFileHashes(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/ImportFileForUser", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ImportFileForUserResponse ImportFileForUser(ImportFileForUserRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/ImportFileForUser", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginImportFileForUser(ImportFileForUserRequest request, System.AsyncCallback callback, object asyncState);

        ImportFileForUserResponse EndImportFileForUser(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/ImportFileForUserV2", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ImportFileForUserV2Response ImportFileForUserV2(ImportFileForUserV2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/ImportFileForUserV2", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginImportFileForUserV2(ImportFileForUserV2Request request, System.AsyncCallback callback, object asyncState);
        
        ImportFileForUserV2Response EndImportFileForUserV2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/ImportFileForUserV3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ImportFileForUserV3Response ImportFileForUserV3(ImportFileForUserV3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/ImportFileForUserV3", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginImportFileForUserV3(ImportFileForUserV3Request request, System.AsyncCallback callback, object asyncState);
        
        ImportFileForUserV3Response EndImportFileForUserV3(System.IAsyncResult result);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/ShareWorkout", ReplyAction="*")]
        WorkoutResult ShareWorkout(string username, string password, int workoutId, bool shortenUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/ShareWorkout", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginShareWorkout(string username, string password, int workoutId, bool shortenUrl, System.AsyncCallback callback, object asyncState);
        
        WorkoutResult EndShareWorkout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/ImportFileForUserV4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ImportFileForUserV4Response ImportFileForUserV4(ImportFileForUserV4Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/ImportFileForUserV4", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginImportFileForUserV4(ImportFileForUserV4Request request, System.AsyncCallback callback, object asyncState);
        
        ImportFileForUserV4Response EndImportFileForUserV4(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/AddWorkoutsForAthlete", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Workout[] AddWorkoutsForAthlete(string username, string password, Workout[] workouts);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/AddWorkoutsForAthlete", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginAddWorkoutsForAthlete(string username, string password, Workout[] workouts, System.AsyncCallback callback, object asyncState);

        Workout[] EndAddWorkoutsForAthlete(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/DeleteWorkoutsForAccessibleAthlete", ReplyAction="*")]
        void DeleteWorkoutsForAccessibleAthlete(string username, string password, int[] workoutIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/DeleteWorkoutsForAccessibleAthlete", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginDeleteWorkoutsForAccessibleAthlete(string username, string password, int[] workoutIds, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteWorkoutsForAccessibleAthlete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/AddWorkoutsForAccessibleAthlete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Workout[] AddWorkoutsForAccessibleAthlete(string username, string password, int personId, Workout[] workouts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/AddWorkoutsForAccessibleAthlete", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginAddWorkoutsForAccessibleAthlete(string username, string password, int personId, Workout[] workouts, System.AsyncCallback callback, object asyncState);
        
        Workout[] EndAddWorkoutsForAccessibleAthlete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/UpdateWorkoutsForAthlete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Workout[] UpdateWorkoutsForAthlete(string username, string password, Workout[] workouts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/UpdateWorkoutsForAthlete", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginUpdateWorkoutsForAthlete(string username, string password, Workout[] workouts, System.AsyncCallback callback, object asyncState);
        
        Workout[] EndUpdateWorkoutsForAthlete(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/DeleteWorkoutsForAthlete", ReplyAction="*")]
        void DeleteWorkoutsForAthlete(string username, string password, int[] workoutIds);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/DeleteWorkoutsForAthlete", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginDeleteWorkoutsForAthlete(string username, string password, int[] workoutIds, System.AsyncCallback callback, object asyncState);

        void EndDeleteWorkoutsForAthlete(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/GetWorkoutsForAthlete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Workout[] GetWorkoutsForAthlete(string username, string password, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/GetWorkoutsForAthlete", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginGetWorkoutsForAthlete(string username, string password, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState);
        
        Workout[] EndGetWorkoutsForAthlete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/GetWorkoutsForAccessibleAthlete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Workout[] GetWorkoutsForAccessibleAthlete(string username, string password, int personId, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/GetWorkoutsForAccessibleAthlete", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginGetWorkoutsForAccessibleAthlete(string username, string password, int personId, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState);
        
        Workout[] EndGetWorkoutsForAccessibleAthlete(System.IAsyncResult result);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/GetExtendedWorkoutsForAccessibleAthlete", ReplyAction="*")]
        System.Xml.XmlNode GetExtendedWorkoutsForAccessibleAthlete(string username, string password, int personId, int[] workoutIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/GetExtendedWorkoutsForAccessibleAthlete", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginGetExtendedWorkoutsForAccessibleAthlete(string username, string password, int personId, int[] workoutIds, System.AsyncCallback callback, object asyncState);
        
        System.Xml.XmlNode EndGetExtendedWorkoutsForAccessibleAthlete(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/GetExtendedWorkoutDataForAccessibleAthlete", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Xml.XmlNode GetExtendedWorkoutDataForAccessibleAthlete(string username, string password, int personId, int workoutId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.trainingpeaks.com/TPWebServices/GetExtendedWorkoutDataForAccessibleAthlete", AsyncPattern = true, ReplyAction = "*")]
        System.IAsyncResult BeginGetExtendedWorkoutDataForAccessibleAthlete(string username, string password, int personId, int workoutId, System.AsyncCallback callback, object asyncState);

        System.Xml.XmlNode EndGetExtendedWorkoutDataForAccessibleAthlete(System.IAsyncResult result);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/AuthenticateAccount", ReplyAction="*")]
        System.Guid AuthenticateAccount(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/AuthenticateAccount", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginAuthenticateAccount(string username, string password, System.AsyncCallback callback, object asyncState);
        
        System.Guid EndAuthenticateAccount(System.IAsyncResult result);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/AuthenticateAccessibleAthlete", ReplyAction="*")]
        System.Guid AuthenticateAccessibleAthlete(string username, string password, int personId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/AuthenticateAccessibleAthlete", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginAuthenticateAccessibleAthlete(string username, string password, int personId, System.AsyncCallback callback, object asyncState);
        
        System.Guid EndAuthenticateAccessibleAthlete(System.IAsyncResult result);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/GetAccessibleAthletes", ReplyAction="*")]
        PersonBase[] GetAccessibleAthletes(string username, string password, AthleteAccountTypes types);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.trainingpeaks.com/TPWebServices/GetAccessibleAthletes", AsyncPattern=true, ReplyAction="*")]
        System.IAsyncResult BeginGetAccessibleAthletes(string username, string password, AthleteAccountTypes types, System.AsyncCallback callback, object asyncState);
        
        PersonBase[] EndGetAccessibleAthletes(System.IAsyncResult result);
    }
}
