/*
 * Passes the fitting screens' algorithm requests to AlgorithmInfrastructure. Every method creates
 * a fresh infrastructure object, sends one request, logs the raw reply at DEBUG level and returns
 * the typed body of a code 200 reply; any other reply gives an empty list or an empty model.
 */
using System.Collections.Generic;
using NorriRen.Infrastructure.Algorithm;
using NorriRen.Net.Logs;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Region.IServices.Algorithm;
using Newtonsoft.Json;

namespace NorriRen.Region.Services.Algorithm
{
    /// <summary>
    /// Implements IAlgorithmServices and holds no state besides the logger, so one instance can
    /// serve any number of calls.
    /// </summary>
    public class AlgorithmServices : IAlgorithmServices
    {
        /// <summary>
        /// One Logger per service object, shared by every method here including ReadBody, so each
        /// reply's raw text is logged before it is parsed.
        /// </summary>
        Logger logger = new Logger();

        /// <summary>
        /// The constructor does nothing; the infrastructure objects are made per call instead of
        /// being stored.
        /// </summary>
        public AlgorithmServices()
        {

        }

        /// <summary>
        /// 目标曲线
        /// </summary>
        public List<AlgorithmInfoModel> targetCurveData(AlgorithmInfoDto algorithmInfoDto)
        {
            AlgorithmInfrastructure algorithmInfrastructure = new AlgorithmInfrastructure();
            // The reply is either the server's own text or, if the request failed, the code 500
            // envelope built by ServerClient; both are logged below, so failures also show in the
            // DEBUG log.
            string result = algorithmInfrastructure.targetCurveData(algorithmInfoDto);
            logger.Loggerlog("DEBUG", "targetCurveData 返回：" + result);
            // The typed envelope reads the points straight from the body.
            MessageInfoAlgorithmInfo messageInfo = JsonConvert.DeserializeObject<MessageInfoAlgorithmInfo>(result);
            // Both checks are needed: a code 200 reply with a null body falls through to a new
            // empty list, so callers get either a non-null list or an empty one, never null.
            if (messageInfo.code == 200 && messageInfo.body != null)
            {
                return messageInfo.body;
            }
            return new List<AlgorithmInfoModel>();
        }

        public curveDataInfoModel curveData(curveDataInfoDTO curveDataInfo)
        {
            AlgorithmInfrastructure algorithmInfrastructure = new AlgorithmInfrastructure();
            // The raw reply goes straight into ReadBody, which logs it; the name string only
            // labels the log line.
            return ReadBody<curveDataInfoModel>("curveData", algorithmInfrastructure.curveData(curveDataInfo));
        }

        public curveDataInfoModelA16 curveDataA16(curveDataInfoDTOA16 curveDataInfo)
        {
            AlgorithmInfrastructure algorithmInfrastructure = new AlgorithmInfrastructure();
            // Same path as curveData, with the A16 request and model types.
            return ReadBody<curveDataInfoModelA16>("curveDataA16", algorithmInfrastructure.curveDataA16(curveDataInfo));
        }

        public NewFittingModelH01 NewFittingH01(NewFittingModelDTOH01 newFittingModel)
        {
            AlgorithmInfrastructure algorithmInfrastructure = new AlgorithmInfrastructure();
            return ReadBody<NewFittingModelH01>("NewFittingH01", algorithmInfrastructure.NewFittingH01(newFittingModel));
        }

        public NewFittingModelA16 NewFittingA16(NewFittingModelDTOA16 newFittingModel)
        {
            AlgorithmInfrastructure algorithmInfrastructure = new AlgorithmInfrastructure();
            return ReadBody<NewFittingModelA16>("NewFittingA16", algorithmInfrastructure.NewFittingA16(newFittingModel));
        }

        public Assistant_FittingModel Assistant_Fitting(AssistantInfoDTO assistantInfoDTO)
        {
            AlgorithmInfrastructure algorithmInfrastructure = new AlgorithmInfrastructure();
            return ReadBody<Assistant_FittingModel>("Assistant_Fitting", algorithmInfrastructure.Assistant_Fitting(assistantInfoDTO));
        }

        public Assistant_FittingModelA16 Assistant_FittingA16(AssistantInfoDTOA16 assistantInfoDTO)
        {
            AlgorithmInfrastructure algorithmInfrastructure = new AlgorithmInfrastructure();
            return ReadBody<Assistant_FittingModelA16>("Assistant_FittingA16", algorithmInfrastructure.Assistant_FittingA16(assistantInfoDTO));
        }

        public List<fitting_assistantTopModel> getfitting_assistantTop(int languageId)
        {
            AlgorithmInfrastructure algorithmInfrastructure = new AlgorithmInfrastructure();
            // For list results, ReadBody's fallback new T() is an empty list, so a failed lookup
            // for a languageId looks the same to callers as one with no entries.
            return ReadBody<List<fitting_assistantTopModel>>("getfitting_assistantTop", algorithmInfrastructure.getfitting_assistantTop(languageId));
        }

        public List<fitting_assistantModel> getfitting_assistant(int languageId)
        {
            AlgorithmInfrastructure algorithmInfrastructure = new AlgorithmInfrastructure();
            return ReadBody<List<fitting_assistantModel>>("getfitting_assistant", algorithmInfrastructure.getfitting_assistant(languageId));
        }

        public List<LanguageModel> GetLanguageInfo()
        {
            AlgorithmInfrastructure algorithmInfrastructure = new AlgorithmInfrastructure();
            return ReadBody<List<LanguageModel>>("GetLanguageInfo", algorithmInfrastructure.GetLanguageInfo());
        }

        /// <summary>
        /// Logs the reply and converts the body of a code 200 reply through the same JSON round
        /// trip the other services use; otherwise returns a new empty T.
        /// </summary>
        private T ReadBody<T>(string name, string result) where T : new()
        {
            logger.Loggerlog("DEBUG", name + " 返回：" + result);
            // Only code and body are checked on this untyped envelope; the body is not yet of type
            // T at this point.
            MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(result);
            if (messageInfo.code == 200 && messageInfo.body != null)
            {
                // Serialising the body again and parsing it as T converts it into the requested
                // type; for GetLanguageInfo, a body holding a JSON array becomes
                // List<LanguageModel>.
                string bodyJson = JsonConvert.SerializeObject(messageInfo.body);
                return JsonConvert.DeserializeObject<T>(bodyJson);
            }
            // new T() makes models come back default-constructed and lists empty, which is why the
            // where T : new() constraint is required.
            return new T();
        }
    }
}
