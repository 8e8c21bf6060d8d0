/*
 * The service interfaces the program binds to: each lists the methods of its service class that
 * the program calls through it.
 */
using System.Collections.Generic;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;

namespace NorriRen.Region.IServices.Data
{
    /// <summary>
    /// The plain and A16 fitting methods take and return separate model types, so each device
    /// family needs its own insert and read call; ear is passed as an int throughout.
    /// </summary>
    public interface IPatientInfoServices
    {
        List<UserInfoResult> GetUserPoint(int pageNumber, int pageSize, string keyword);
        PatientInfoModel GetUserPointByinfoid(long infoid);
        GetPatientInfo SavePatientInfo(GetPatientInfoResuult patientInfoResuult);
        GetPatientInfo AddSessionInfo(long infoid);
        bool UpdatePatientInfo(GetPatientInfoResuult patientInfoResuult);
        bool SaveAudiogramInfo(SessionAudiogramInfoModel sessionAudiogramInfoModel);
        List<SessionAudiogramInfoModel> GetAudiogramInfoResuults(long infoId, long sessionId);
        List<SessionAudiogramInfoModel> GetAudiogramInfoResuultsByEar(long infoId, long sessionId, int ear);
        bool UpdateAudiogramInfoResults(SessionAudiogramInfoModel sessionAudiogramInfoModel);
        bool UpdateSessionState(long sessionid, int step);
        List<conf_modelInfoDto> GetconfModelInfo(int languageid);
        bool UpdateHearAids(List<conf_modelInfoDto> conf);
        List<conf_modelInfoDto> GetHearingAid(long infoId, long sessionId, int languageId);
        bool InsertFitting(SessionFittingInfoModel session_Fitting);
        bool InsertFittingA16(SessionFittingInfoModelA16 session_Fitting);
        List<Session_Fitting> GetFittingByear(long infoId, long sessionId, int ear);
        List<Session_FittingA16> GetFittingA16Byear(long infoId, long sessionId, int ear);
        /// <summary>
        /// UpdateFitting takes the DSP data as a string plus a formula type number rather than a
        /// fitting model, unlike InsertFitting.
        /// </summary>
        bool UpdateFitting(long infoId, long sessionId, int ear, string dspdate, int formulaType);
        bool DelectSession(long sessionId);
        bool DelectUser(long infoId);
        Versions GetVersionByApp();
    }
}

namespace NorriRen.Region.IServices.Ble
{
    /// <summary>
    /// Of the data calls only Data returns a typed DSPinfoModel; DataA16, DataLock and DataD18
    /// return strings, and DataD18 takes no ear, so callers must handle both result shapes.
    /// </summary>
    public interface IBleOperationServices
    {
        bool Open();
        bool Close();
        bool At();
        List<ScanBleModelDto> Scan(int languageId);
        List<ScanBleModelDto> ScanA16(int languageId);
        bool Conn(int ear, string mac);
        bool Disc(int ear, bool qryConnStat);
        DSPinfoModel Data(conf_dspModel cm, int ear);
        string DataA16(conf_dspModelA16 cm, int ear);
        string DataLock(conf_dspModel cm, int ear);
        string DataD18(conf_dspModel cm);
        string ConnType(int type);
    }
}

namespace NorriRen.Region.IServices.register
{
    /// <summary>
    /// Registered needs both a machine code, of the string type GetmachineCode returns, and a
    /// registration code; IsRegister takes no arguments and reports only a bool.
    /// </summary>
    public interface IRegisterInfoServives
    {
        string GetmachineCode();
        bool Registered(string machineCode, string regCode);
        bool IsRegister();
    }
}

namespace NorriRen.Region.IServices.Algorithm
{
    /// <summary>
    /// AlgorithmServices implements this without returning null on a failed reply, so callers must
    /// look at the content, not check for null, to tell that a request failed.
    /// </summary>
    public interface IAlgorithmServices
    {
        List<AlgorithmInfoModel> targetCurveData(AlgorithmInfoDto algorithmInfoDto);
        curveDataInfoModel curveData(curveDataInfoDTO curveDataInfo);
        curveDataInfoModelA16 curveDataA16(curveDataInfoDTOA16 curveDataInfo);
        NewFittingModelH01 NewFittingH01(NewFittingModelDTOH01 newFittingModel);
        NewFittingModelA16 NewFittingA16(NewFittingModelDTOA16 newFittingModel);
        Assistant_FittingModel Assistant_Fitting(AssistantInfoDTO assistantInfoDTO);
        Assistant_FittingModelA16 Assistant_FittingA16(AssistantInfoDTOA16 assistantInfoDTO);
        /// <summary>
        /// The two assistant lists and GetLanguageInfo all return lists; a languageId that the
        /// server rejects yields an empty list, not an error.
        /// </summary>
        List<fitting_assistantTopModel> getfitting_assistantTop(int languageId);
        List<fitting_assistantModel> getfitting_assistant(int languageId);
        List<LanguageModel> GetLanguageInfo();
    }
}
