/*
 * The lower layer: clients of the server. Every method posts one JSON body to
 * {NORRIREN_SERVER}/{area}/{action} and returns the reply text unchanged; when the server cannot
 * be reached it returns a MessageInfo with code 500 and the error text instead of throwing.
 */
using System;
using System.Net.Http;
using System.Text;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using Newtonsoft.Json;

namespace NorriRen.Infrastructure
{
    /// <summary>
    /// Every infrastructure class below uses this, so all server traffic goes through Post.
    /// </summary>
    internal static class ServerClient
    {
        /// <summary>
        /// A single static HttpClient serves all calls in the process, so connections are reused
        /// instead of a new client being built for each request.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        internal static string Post(string route, object body)
        {
            try
            {
                // The variable is read on every call, so changing it affects the next request; an
                // unset or empty value falls back to the local address below.
                string server = Environment.GetEnvironmentVariable("NORRIREN_SERVER");
                if (string.IsNullOrEmpty(server))
                {
                    server = "http://localhost:5080";
                }
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, server.TrimEnd('/') + route);
                // The body is serialised with Json.NET, so property names become JSON keys exactly
                // as written; an anonymous new { } is sent as {}.
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                // Send is synchronous and blocks the calling thread, as does .Result below; a
                // non-success HTTP status does not throw, so its body text is returned like any
                // other reply.
                HttpResponseMessage response = client.Send(request);
                return response.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                // Any exception, such as an unreachable server or a malformed server address,
                // becomes this code 500 envelope, which callers parse like a normal reply; the
                // algorithm services then see code 500 and return an empty result.
                return JsonConvert.SerializeObject(new MessageInfo { code = 500, msg = ex.Message });
            }
        }
    }
}

namespace NorriRen.Infrastructure.Data
{
    public class PatientInfrastructure
    {
        public string InfoSelect(int kind, RequesetSelectMessage m)
        {
            // kind is appended to the route as a path segment, so kind 3 selects through
            // "/info/select/3"; save, update and remove follow the same pattern.
            return ServerClient.Post("/info/select/" + kind, m);
        }
        /// <summary>
        /// record is typed object, so whatever the caller passes is serialised as it is.
        /// </summary>
        public string InfoSave(int kind, object record)
        {
            return ServerClient.Post("/info/save/" + kind, record);
        }
        public string InfoUpdate(int kind, RequesetUpdateMessage m)
        {
            return ServerClient.Post("/info/update/" + kind, m);
        }
        public string InfoRemove(int kind, RequesetRemoveMessage m)
        {
            return ServerClient.Post("/info/remove/" + kind, m);
        }
    }
}

namespace NorriRen.Infrastructure.Ble
{
    public class BleOperationInfrastructure
    {
        public string BleOpen()
        {
            return ServerClient.Post("/ble/open", new { });
        }
        public string BleClose()
        {
            return ServerClient.Post("/ble/close", new { });
        }
        public string BleAt()
        {
            return ServerClient.Post("/ble/at", new { });
        }
        public string BleScan()
        {
            return ServerClient.Post("/ble/scan", new { });
        }
        public string BleReceive()
        {
            return ServerClient.Post("/ble/receive", new { });
        }
        public string BleConn(int ear, string mac)
        {
            // new { ear, mac } posts {"ear":…,"mac":…}; the keys come from the parameter names, so
            // renaming a parameter changes the request.
            return ServerClient.Post("/ble/conn", new { ear, mac });
        }
        public string BleConnStat(int ear)
        {
            return ServerClient.Post("/ble/connStat", new { ear });
        }
        public string BleDisc(int ear, bool qryConnStat)
        {
            return ServerClient.Post("/ble/disc", new { ear, qryConnStat });
        }
        public string BleSetting(int type, string data)
        {
            return ServerClient.Post("/ble/setting", new { type, data });
        }
        public string BleData(int ear, conf_dspModel cm)
        {
            // dsp = cm renames the key, so the model is nested under "dsp" beside "ear".
            return ServerClient.Post("/ble/data", new { ear, dsp = cm });
        }
        public string BleDataA16(int ear, conf_dspModelA16 cm)
        {
            return ServerClient.Post("/ble/dataA16", new { ear, dsp = cm });
        }
        public string BleValues(string name)
        {
            return ServerClient.Post("/ble/values", new { name });
        }
        public string BleConnType(int type)
        {
            return ServerClient.Post("/ble/connType", new { type });
        }
    }
}

namespace NorriRen.Infrastructure.register
{
    public class RegisterInfrastruture
    {
        public string machineCode()
        {
            return ServerClient.Post("/register/machineCode", new { });
        }
        public string registered(string machineCode, string regCode)
        {
            // Here too the keys come from the parameter names: {"machineCode":…,"regCode":…}.
            return ServerClient.Post("/register/registered", new { machineCode, regCode });
        }
        public string regCode(string machineCode)
        {
            return ServerClient.Post("/register/regCode", new { machineCode });
        }
        public string isRegister()
        {
            return ServerClient.Post("/register/isRegister", new { });
        }
    }
}

namespace NorriRen.Infrastructure.Algorithm
{
    public class AlgorithmInfrastructure
    {
        public string targetCurveData(AlgorithmInfoDto dto)
        {
            // Request DTOs are sent whole as the body; routes use lower camel case even where the
            // method name does not, so NewFittingH01 posts to "/algorithm/newFittingH01".
            return ServerClient.Post("/algorithm/targetCurveData", dto);
        }
        public string curveData(curveDataInfoDTO dto)
        {
            return ServerClient.Post("/algorithm/curveData", dto);
        }
        public string curveDataA16(curveDataInfoDTOA16 dto)
        {
            return ServerClient.Post("/algorithm/curveDataA16", dto);
        }
        public string NewFittingH01(NewFittingModelDTOH01 dto)
        {
            return ServerClient.Post("/algorithm/newFittingH01", dto);
        }
        public string NewFittingA16(NewFittingModelDTOA16 dto)
        {
            return ServerClient.Post("/algorithm/newFittingA16", dto);
        }
        public string Assistant_Fitting(AssistantInfoDTO dto)
        {
            return ServerClient.Post("/algorithm/assistantFitting", dto);
        }
        public string Assistant_FittingA16(AssistantInfoDTOA16 dto)
        {
            return ServerClient.Post("/algorithm/assistantFittingA16", dto);
        }
        public string getfitting_assistantTop(int languageId)
        {
            // The bare int is wrapped so the body is {"languageId":n} rather than a plain number.
            return ServerClient.Post("/algorithm/fittingAssistantTop", new { languageId });
        }
        public string getfitting_assistant(int languageId)
        {
            return ServerClient.Post("/algorithm/fittingAssistant", new { languageId });
        }
        public string GetLanguageInfo()
        {
            return ServerClient.Post("/algorithm/languages", new { });
        }
    }
}
