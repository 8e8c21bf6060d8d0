/*
 * Stored records of the data kinds (patient, session, audiogram, fitting, aids, version), the A16
 * device configuration and the Bluetooth scan row. Member names are the JSON keys.
 */
using System;

namespace NorriRen.Net.Model.Data
{
    /// <summary>
    /// The two arrays have no fixed length and stay null until something assigns them, so code that
    /// reads them must check for null before indexing.
    /// </summary>
    public class Cfg
    {
        public int nr { get; set; }
        public int fbc { get; set; }
        public int[] eq { get; set; }
        public int[] mpoTK { get; set; }
    }
    /// <summary>
    /// CfgData only wraps a Cfg, so the A16 settings sit two levels deep, under cfg and then cfg
    /// again.
    /// </summary>
    public class CfgData
    {
        public Cfg cfg { get; set; }
    }
    public class DSPA16globalModel
    {
    }
    public class DSPA16InfoModel
    {
        /// <summary>
        /// Reading the settings goes through cfg.cfg, and either level may be null.
        /// </summary>
        public CfgData cfg { get; set; }
        public DSPA16globalModel globaldata { get; set; }
        public int mode { get; set; }
    }
    /// <summary>
    /// Both the frequency and the level are kept as text, so any arithmetic on them needs a parse
    /// first.
    /// </summary>
    public class audiogrammodel
    {
        public string frequency { get; set; }
        public string value { get; set; }
    }
    public class PatientInfoModel
    {
        public Guid requestId { get; set; }
        public long infoId { get; set; }
        /// <summary>
        /// Holds a Sex value as its number: 0 for unknown, 1 for male, 2 for female.
        /// </summary>
        public int gender { get; set; }
        /// <summary>
        /// birthday and the create and update times are plain strings, and nothing here enforces a
        /// date format.
        /// </summary>
        public string birthday { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string country { get; set; }
        public string city { get; set; }
        public string province { get; set; }
        public string homeTelephone { get; set; }
        public string workTelephone { get; set; }
        public string mobileTelePhone { get; set; }
        public string email { get; set; }
        public string postalCode { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string address3 { get; set; }
        public string createTime { get; set; }
        public string updateTime { get; set; }
        public string createBy { get; set; }
    }
    public class PatientSessionInfoModel
    {
        public Guid requestId { get; set; }
        public long infoId { get; set; }
        public long sessionId { get; set; }
        public int step { get; set; }
        public string noah4Guid { get; set; }
        public string createTime { get; set; }
        /// <summary>
        /// isUpload is a plain int flag, and nothing in this class limits it to 0 or 1.
        /// </summary>
        public int isUpload { get; set; }
    }
    public class SessionAudiogramInfoModel
    {
        public Guid requestId { get; set; }
        public long audiogramId { get; set; }
        public long infoId { get; set; }
        public long sessionId { get; set; }
        public int ear { get; set; }
        public string createTime { get; set; }
        public int isUpload { get; set; }
        public string noah4Guid { get; set; }
        /// <summary>
        /// The four series have the same shape as JsonAudiogramModel's. These arrays have no set
        /// length, while the chart model keeps eleven slots per series.
        /// </summary>
        public audiogrammodel[] ac { get; set; }
        public audiogrammodel[] bc { get; set; }
        public audiogrammodel[] mcl { get; set; }
        public audiogrammodel[] ucl { get; set; }
    }
    public class SessionFittingInfoModel
    {
        public Guid requestId { get; set; }
        public long infoId { get; set; }
        public long sessionId { get; set; }
        public int ear { get; set; }
        public long modeId { get; set; }
        public DSPinfoModel dspData { get; set; }
        public string createTime { get; set; }
        public int isUpload { get; set; }
        /// <summary>
        /// Holds a LanguageEnum number: 0 for toned, 1 for Voicelesstone.
        /// </summary>
        public int formulaType { get; set; }
    }
    /// <summary>
    /// Has the same members as SessionFittingInfoModel except dspData, which takes the A16 shape
    /// instead of DSPinfoModel.
    /// </summary>
    public class SessionFittingInfoModelA16
    {
        public Guid requestId { get; set; }
        public long infoId { get; set; }
        public long sessionId { get; set; }
        public int ear { get; set; }
        public long modeId { get; set; }
        public DSPA16InfoModel dspData { get; set; }
        public string createTime { get; set; }
        public int isUpload { get; set; }
        public int formulaType { get; set; }
    }
    public class Session_Fitting
    {
    }
    public class Session_FittingA16
    {
    }
    public class SessionHearingAidsModel
    {
        public long id { get; set; }
        public Guid requestId { get; set; }
        public string aid { get; set; }
        /// <summary>
        /// infoId and sessionId are nullable here, unlike in the session records, so an aid entry
        /// can be stored without a patient or a session.
        /// </summary>
        public long? infoId { get; set; }
        public long? sessionId { get; set; }
        public string createTime { get; set; }
        public int isUpload { get; set; }
    }
    public class PatientHearingAidsInfoModel
    {
        public long id { get; set; }
        public Guid requestId { get; set; }
        public string aid { get; set; }
        public long? infoId { get; set; }
        public long? sessionId { get; set; }
        /// <summary>
        /// Adds a nullable modelId and an ear to the members that SessionHearingAidsModel also has.
        /// </summary>
        public long? modelId { get; set; }
        public int ear { get; set; }
        public string createTime { get; set; }
        public int isUpload { get; set; }
    }
    public class Versions
    {
        public string majorVersionNumber { get; set; }
    }
    public class ScanBleModel
    {
        public string name { get; set; }
        public string mac { get; set; }
        /// <summary>
        /// signal and channel are ints, while mac and chipType stay text, so comparing or sorting
        /// by them uses string rules.
        /// </summary>
        public int signal { get; set; }
        public int channel { get; set; }
        public string chipType { get; set; }
        public string aidType { get; set; }
    }
}
