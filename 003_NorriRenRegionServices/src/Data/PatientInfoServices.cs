/*
 * Turns patient, session, audiogram, hearing-aid, fitting and version requests into generic
 * select, save, update and remove messages for PatientInfrastructure, then maps its JSON replies
 * back into view models. Every call takes the same path: build wheres, orders or sets, pass them
 * with an integer selector that picks the stored record kind, log the raw reply, deserialize a
 * MessageInfo, and treat code 200 with a non-null body as success. Calls share no state except the
 * logger, and each method creates its own PatientInfrastructure. A patient must exist before its
 * sessions, and a session before its audiograms, aids and fitting rows, because those are keyed by
 * the infoId and sessionId that earlier saves return. Several methods build on others: the patient
 * list pulls sessions for each row, and UpdateHearAids deletes rows and then re-saves through
 * SaveHearAids and SaveHearAidsByPatient.
 */
using NorriRen.Infrastructure;
using NorriRen.Infrastructure.Data;
using NorriRen.Net.Logs;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Region.IServices.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;

namespace NorriRen.Region.Services.Data
{
    /// <summary>
    /// Implements IPatientInfoServices with a parameterless constructor and no state besides the
    /// logger, so instances can be created freely and every method call stands on its own.
    /// </summary>
    public class PatientInfoServices: IPatientInfoServices
    {
        /// <summary>
        /// Every method uses this logger to write the raw reply string of each data-layer call at
        /// DEBUG level. That log is the only record of what the store returned when a method
        /// reports false or an empty list.
        /// </summary>
        Logger logger = new Logger();
        public PatientInfoServices()
        {

        }

        /// <summary>
        /// 获取病患信息
        /// </summary>
        /// <returns></returns>
        public List<UserInfoResult> GetUserPoint(int pageNumber, int pageSize, string keyword)
        {

            // Sends one paged patient query that matches the keyword against both firstName and
            // lastName, then sends a session query for every returned patient, so a page of N
            // patients costs N+1 data-layer calls. A non-200 reply or a null body gives an empty
            // list; errors from the data layer or from JSON parsing reach the caller.
            try
            {
                // pageNumber and pageSize are passed through unchanged, so paging rules, such as
                // whether numbering starts at 0 or 1, are whatever the data layer applies.
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                requestUserpoint.pageNumber = pageNumber;
                requestUserpoint.pageSize = pageSize;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
                // The same keyword feeds one condition on firstName and one on lastName. Both use
                // opType 7 (like) and rela 2 (or), so a patient whose first or last name contains
                // the keyword is found.
                requestUserpointWhele.name = "firstName";
                requestUserpointWhele.value = keyword;
                requestUserpointWhele.opType = 7;
                requestUserpointWhele.rela = 2;
                w.Add(requestUserpointWhele);

                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "lastName";
                requestUserpointWhele.value = keyword;
                requestUserpointWhele.opType = 7;
                requestUserpointWhele.rela = 2;
                w.Add(requestUserpointWhele);


                // Orders by infoId first and updateTime second, both with sort 0; the updateTime
                // key only separates rows that share an infoId.
                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                RequestOrdersMessage requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders.name = "infoId";
                requestUserpointOrders.sort = 0;
                o.Add(requestUserpointOrders);
                requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders.name = "updateTime";
                requestUserpointOrders.sort = 0;
                o.Add(requestUserpointOrders);


                // Lists are turned into arrays only after all entries are added, because the
                // message carries arrays rather than the lists.
                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();


                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();

                // Selector 0 is the patient record kind throughout this class, for select, save,
                // update and remove alike.
                string resuultUserpoint = patientInfrastructure.InfoSelect(0, requestUserpoint);
                logger.Loggerlog("DEBUG", "获取用户明细数据返回：" + resuultUserpoint);
                MessageInfo resuultUserpointMessage = JsonConvert.DeserializeObject<MessageInfo>(resuultUserpoint);
                // A 200 code without a body counts as failure here, as in every query of this
                // class, so a successful but empty reply also yields an empty list.
                if (resuultUserpointMessage.code == 200 && resuultUserpointMessage.body != null)
                {
                  
                    // The body arrives loosely typed, so it is written back to JSON and read again
                    // as a typed list. Every query in this class converts the body through this
                    // round trip.
                    string resuultUserpointJson = JsonConvert.SerializeObject(resuultUserpointMessage.body);
                    List<PatientInfoModel> list = JsonConvert.DeserializeObject<List<PatientInfoModel>>(resuultUserpointJson);
                    List<UserInfoResult> userInfoResultList = new List<UserInfoResult>();
                    // Index numbers rows from 1 within this page only, so the second page starts
                    // at 1 again; it is a display position, not a stable identifier.
                    int Index = 1;
                    foreach (var item in list)
                    {
                        UserInfoResult userInfoResult = new UserInfoResult();
                        userInfoResult.infoId = item.infoId;
                        userInfoResult.lastName = item.lastName;
                        userInfoResult.firstName = item.firstName;
                        userInfoResult.updateTime = item.updateTime;
                        userInfoResult.birthday = item.birthday;
                        userInfoResult.email = item.email;
                        userInfoResult.gender = item.gender;
                        userInfoResult.index = Index;
                        // Each row triggers its own session query by infoId, which returns at most
                        // that patient's first 50 sessions.
                        userInfoResult.sessionResultDtoList =    getPatientsessionInfo(userInfoResult.infoId);
                        // The patient's step name comes from the first session in the order
                        // getPatientsessionInfo returns (by sessionId, then createTime). If that
                        // session's step lies outside 0 to 5, its stepName stays null and so does
                        // the patient's.
                        if (userInfoResult.sessionResultDtoList.Count > 0)
                        {
                            userInfoResult.stepName = userInfoResult.sessionResultDtoList[0].stepName;
                        }
                        else {
                            // A patient with no sessions shows the "no session" text instead of a
                            // step name, so the UI never gets null for a patient without sessions.
                            userInfoResult.stepName = "无会话";
                        }
                        userInfoResultList.Add(userInfoResult);
                        Index++;
                    }
                    return userInfoResultList;
                }

                return new List<UserInfoResult>();

            }
            catch (Exception ex)
            {

                // Exceptions are caught only to be thrown again; only an unsuccessful reply is
                // turned into an empty result.
                throw ex;
            }
        }
        /// <summary>
        /// 获取病患信息
        /// </summary>
        /// <returns></returns>
        public PatientInfoModel GetUserPointByinfoid(long infoid)
        {

            // Looks up one patient by exact infoId and returns the first row. When the store fails
            // or finds nothing it returns a new PatientInfoModel with default fields, never null,
            // so callers must check a field such as infoId to detect that no patient was found.
            try
            {
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                requestUserpoint.pageNumber = 1;
                requestUserpoint.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "infoId";
                // The numeric id travels as decimal text, which is how every id condition in this
                // class is sent; for example, 1024 becomes "1024".
                requestUserpointWhele.value = infoid.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                RequestOrdersMessage requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders.name = "infoId";
                requestUserpointOrders.sort = 0;
                o.Add(requestUserpointOrders);



                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();


                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();

                string resuultUserpoint = patientInfrastructure.InfoSelect(0, requestUserpoint);
                logger.Loggerlog("DEBUG", "GetUserPointByinfoid返回：" + resuultUserpoint);
                MessageInfo resuultUserpointMessage = JsonConvert.DeserializeObject<MessageInfo>(resuultUserpoint);
                // Same success rule as the patient list: code 200 and a non-null body, otherwise
                // the empty model below is returned.
                if (resuultUserpointMessage.code == 200 && resuultUserpointMessage.body != null)
                {

                    string resuultUserpointJson = JsonConvert.SerializeObject(resuultUserpointMessage.body);
                    List<PatientInfoModel> list = JsonConvert.DeserializeObject<List<PatientInfoModel>>(resuultUserpointJson);
                    // An id match should produce one row; if several come back, only the first is
                    // used.
                    if (list.Count > 0)
                    {
                        return list[0];
                    }
                }

                return new PatientInfoModel();

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        ///  查询会话信息
        /// </summary>
        /// <returns></returns>
        public List<PatientSessionResultDto> getPatientsessionInfo(long infoId)
        {
            // Reads up to 50 sessions of one patient through selector 1, ordered by sessionId and
            // then createTime, and turns each into a PatientSessionResultDto with a readable step
            // name and a 1-based position. GetUserPoint calls it for every listed patient, and
            // other callers use it directly.
            try
            {
                RequesetSelectMessage requestPatientSesslon = new RequesetSelectMessage();
                requestPatientSesslon.pageNumber = 1;
                requestPatientSesslon.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestPatientSesslonWhele = new RequestWheleMessage();
                requestPatientSesslonWhele.name = "infoId";
                // Only infoId filters the query, so all sessions of the patient come back, capped
                // by the page size of 50.
                requestPatientSesslonWhele.value = infoId.ToString();
                requestPatientSesslonWhele.opType = 0;
                requestPatientSesslonWhele.rela = 0;
                w.Add(requestPatientSesslonWhele);

                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                RequestOrdersMessage requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders.name = "sessionId";
                requestUserpointOrders.sort = 0;
                o.Add(requestUserpointOrders);
                requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders.name = "createTime";
                requestUserpointOrders.sort = 0;
                o.Add(requestUserpointOrders);


                requestPatientSesslon.wheres = w.ToArray();
                requestPatientSesslon.orders = o.ToArray();


                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();

                // Selector 1 is the session record kind; SavePatientInfo, AddSessionInfo,
                // UpdateSessionState and DelectSession use the same selector.
                string resuultSesslon = patientInfrastructure.InfoSelect(1, requestPatientSesslon);
                logger.Loggerlog("DEBUG", "获取会话信息返回：" + resuultSesslon);
                MessageInfo resuultSesslonMessage = JsonConvert.DeserializeObject<MessageInfo>(resuultSesslon);
                if (resuultSesslonMessage.code == 200 && resuultSesslonMessage.body != null)
                {
                    string resuultSesslonJson = JsonConvert.SerializeObject(resuultSesslonMessage.body);
                    // The typed session rows are not returned directly; each becomes a DTO that
                    // adds the step label and the display index.
                    List<PatientSessionInfoModel> list = JsonConvert.DeserializeObject<List<PatientSessionInfoModel>>(resuultSesslonJson);
                   
                    List<PatientSessionResultDto> uPatientSessionResultDtoList = new List<PatientSessionResultDto>();
                    int Index = 1;
                    foreach (var item in list)
                    {
                        PatientSessionResultDto patientSessionInfoModel = new PatientSessionResultDto();
                        patientSessionInfoModel.infoId = item.infoId;
                        patientSessionInfoModel.sessionId = item.sessionId;
                        patientSessionInfoModel.step = item.step;
                        // Maps the numeric step to its label: 0 new person, 1 audiogram, 2 hearing
                        // aid, 3 pre-fitting, 4 fine fitting, 5 result export. Any other value
                        // falls to default and leaves stepName null, so a new step needs a new
                        // case here. For example, a session just created by SavePatientInfo has
                        // step 1 and shows the audiogram label.
                        switch (patientSessionInfoModel.step)
                        {
                            case 0:
                                patientSessionInfoModel.stepName = "新建人员";
                                break;
                            case 1:
                                patientSessionInfoModel.stepName = "听力图";
                                break;
                            case 2:
                                patientSessionInfoModel.stepName = "助听器";
                                break;
                            case 3:
                                patientSessionInfoModel.stepName = "预验配";
                                break;
                            case 4:
                                patientSessionInfoModel.stepName = "精细验配";
                                break;
                            case 5:
                                patientSessionInfoModel.stepName = "结果导出";
                                break;
                            default:
                                break;
                        }

                        patientSessionInfoModel.createTime = item.createTime;
                        // Index counts from 1 in the order the store returned, so the first
                        // session, which GetUserPoint uses for the patient's step name, always has
                        // Index 1.
                        patientSessionInfoModel.Index = Index;
                        uPatientSessionResultDtoList.Add(patientSessionInfoModel);
                        Index++;
                    }
                    return uPatientSessionResultDtoList;
                }

                return new List<PatientSessionResultDto>();

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// 保存病患信息
        /// </summary>
        /// <param name="patientInfoResuult"></param>
        /// <returns></returns>
        public GetPatientInfo SavePatientInfo(GetPatientInfoResuult patientInfoResuult)
        {
            // Creates a patient and then its first session in two separate saves. The returned
            // GetPatientInfo carries both new ids and success true only when both saves succeed.
            // Nothing is undone: if the session save fails, the patient row stays, success is
            // false and infoId is not filled in.
            try
            {
                GetPatientInfo getPatientInfo = new GetPatientInfo();
                PatientInfoModel patientInfoModel = new PatientInfoModel();
                // Each save request gets a fresh Guid as requestId, as does every save and most
                // selects built in this class.
                patientInfoModel.requestId = Guid.NewGuid();
                patientInfoModel.firstName = patientInfoResuult.firstName;
                patientInfoModel.lastName = patientInfoResuult.lastName;
                patientInfoModel.country = patientInfoResuult.country;
                patientInfoModel.city = patientInfoResuult.city;
                patientInfoModel.province = patientInfoResuult.province;
                patientInfoModel.birthday = patientInfoResuult.birthday;
                patientInfoModel.gender = patientInfoResuult.gender;
                patientInfoModel.homeTelephone = patientInfoResuult.homeTelephone;
                patientInfoModel.workTelephone = patientInfoResuult.workTelephone;
                patientInfoModel.mobileTelePhone = patientInfoResuult.mobileTelePhone;
                patientInfoModel.email = patientInfoResuult.email;
                patientInfoModel.postalCode = patientInfoResuult.postalCode;
                patientInfoModel.address1 = patientInfoResuult.address1;
                patientInfoModel.address2 = patientInfoResuult.address2;
                patientInfoModel.address3 = patientInfoResuult.address3;

                // Timestamps are local clock time formatted as yyyy-MM-dd HH:mm:ss, so 2:05:09 pm
                // ends as "14:05:09". createTime and updateTime come from two separate reads of
                // DateTime.Now.
                patientInfoModel.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                patientInfoModel.updateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // createBy is always the fixed text "system" for patients saved here;
                // UpdatePatientInfo later writes back whatever createBy the caller supplies.
                patientInfoModel.createBy = "system";
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                // Selector 0 stores the patient; its reply must carry the new infoId before a
                // session can be created.
                string Patient = patientInfrastructure.InfoSave(0, patientInfoModel);
                logger.Loggerlog("DEBUG", "保存病患信息，新增会话返回：" + Patient);
                MessageInfo messagePatient = JsonConvert.DeserializeObject<MessageInfo>(Patient);
                if (messagePatient.code == 200 && messagePatient.body != null)
                {
                    // The reply body is read through ToString and parsed as JSON holding the new
                    // infoId; that id links the session created next.
                    ReturnInfoId infoId = JsonConvert.DeserializeObject<ReturnInfoId>(messagePatient.body.ToString());


                    PatientSessionInfoModel patientSessionInfoModel = new PatientSessionInfoModel();
                    patientSessionInfoModel.requestId = Guid.NewGuid();
                    patientSessionInfoModel.infoId = infoId.infoId;
                    // A new session starts at step 1, the audiogram stage in
                    // getPatientsessionInfo's labels, not at step 0. isUpload 0 and an empty
                    // noah4Guid are its starting values.
                    patientSessionInfoModel.step = 1;
                    patientSessionInfoModel.noah4Guid = "";
                    patientSessionInfoModel.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    patientSessionInfoModel.isUpload = 0;
                    // The session save reuses the same PatientInfrastructure instance as the
                    // patient save, but with selector 1.
                    string sesslon = patientInfrastructure.InfoSave(1, patientSessionInfoModel);
                    MessageInfo message = JsonConvert.DeserializeObject<MessageInfo>(sesslon);
                    if (message.code == 200 && message.body != null)
                    {
                        ReturnsessionId returnsessionId = JsonConvert.DeserializeObject<ReturnsessionId>(message.body.ToString());
                        // sessionId and infoId are filled in only on this branch, so a failed
                        // result leaves both at their defaults.
                        getPatientInfo.sessionId = returnsessionId.sessionId;
                        getPatientInfo.infoId = infoId.infoId;
                        getPatientInfo.success = true;
                    }
                    else
                    {
                        getPatientInfo.success = false;
                    }


                }
                else
                {
                    getPatientInfo.success = false;
                }
                return getPatientInfo;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// 增加会话
        /// </summary>
        /// <param name="infoid"></param>
        /// <returns></returns>
        public GetPatientInfo AddSessionInfo(long infoid)
        {
            // Adds another session to an existing patient with the same starting values as the
            // first session in SavePatientInfo: step 1, isUpload 0 and an empty noah4Guid. The
            // patient id is not checked here. On success only sessionId and success are set, and
            // the result's infoId stays at its default.
            try
            {
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                PatientSessionInfoModel patientSessionInfoModel = new PatientSessionInfoModel();
                patientSessionInfoModel.requestId = Guid.NewGuid(); 
                patientSessionInfoModel.infoId = infoid;
                patientSessionInfoModel.step = 1;
                patientSessionInfoModel.noah4Guid = "";
                patientSessionInfoModel.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                patientSessionInfoModel.isUpload = 0;
                string sesslon = patientInfrastructure.InfoSave(1, patientSessionInfoModel);
                MessageInfo message = JsonConvert.DeserializeObject<MessageInfo>(sesslon);
                GetPatientInfo getPatientInfo = new GetPatientInfo();
                if (message.code == 200 && message.body != null)
                {
                    // The reply body's string form is parsed for the new sessionId, the same way
                    // SavePatientInfo reads it.
                    ReturnsessionId returnsessionId = JsonConvert.DeserializeObject<ReturnsessionId>(message.body.ToString());
                    getPatientInfo.sessionId = returnsessionId.sessionId;
                    getPatientInfo.success = true;

                }
                else
                {
                    getPatientInfo.success = false;
                }
                return getPatientInfo;


            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// 修改病患信息
        /// </summary>
        /// <param name="patientInfoResuult"></param>
        /// <returns></returns>
        public bool UpdatePatientInfo(GetPatientInfoResuult patientInfoResuult)
        {
            // Rewrites every stored patient field in a single update matched by infoId. The caller
            // must therefore supply the full record, including createTime and createBy, because
            // those columns are overwritten with whatever the input holds. updateTime is also
            // taken from the input, not from the clock. Returns true only for code 200 with a
            // body.
            try
            {
                RequesetUpdateMessage requesetUpdateMessage = new RequesetUpdateMessage();
                List<RequestWheleMessage> wheles = new List<RequestWheleMessage>();
                List<RequestSetsMessage> RequestSetsList = new List<RequestSetsMessage>();
           
                // Each field becomes one name/value pair; a null input value is sent as a null
                // value for that column.
                RequestSetsMessage requestSets = new RequestSetsMessage();
                requestSets.name = "firstName";
                requestSets.value = patientInfoResuult.firstName;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "lastName";
                requestSets.value = patientInfoResuult.lastName;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "country";
                requestSets.value = patientInfoResuult.country;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "city";
                requestSets.value = patientInfoResuult.city;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "province";
                requestSets.value = patientInfoResuult.province;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "birthday";
                requestSets.value = patientInfoResuult.birthday;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "gender";
                // gender is sent through ToString, so a numeric gender becomes its decimal text;
                // for example, 1 becomes "1".
                requestSets.value = patientInfoResuult.gender.ToString();
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "homeTelephone";
                requestSets.value = patientInfoResuult.homeTelephone;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "workTelephone";
                requestSets.value = patientInfoResuult.workTelephone;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "mobileTelePhone";
                requestSets.value = patientInfoResuult.mobileTelePhone;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "email";
                requestSets.value = patientInfoResuult.email;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "address1";
                requestSets.value = patientInfoResuult.address1;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "address2";
                requestSets.value = patientInfoResuult.address2;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "address3";
                requestSets.value = patientInfoResuult.address3;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "postalCode";
                requestSets.value = patientInfoResuult.postalCode;
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "createTime";
                // Both time fields are formatted to the same yyyy-MM-dd HH:mm:ss text that
                // SavePatientInfo writes, so stored values keep one format.
                requestSets.value = patientInfoResuult.createTime.ToString("yyyy-MM-dd HH:mm:ss");
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "updateTime";
                requestSets.value = patientInfoResuult.updateTime.ToString("yyyy-MM-dd HH:mm:ss");
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "createBy";
                requestSets.value = patientInfoResuult.createBy;
                RequestSetsList.Add(requestSets);
                requesetUpdateMessage.sets = RequestSetsList.ToArray();
                // The only condition is an exact match on infoId, so just the rows with that id
                // are changed.
                RequestWheleMessage requestWhele = new RequestWheleMessage();
                requestWhele.name = "infoId";
                requestWhele.value = patientInfoResuult.infoId.ToString();
                requestWhele.rela = 0;
                requestWhele.opType = 0;
                wheles.Add(requestWhele);
                requesetUpdateMessage.wheres = wheles.ToArray();

                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                // Selector 0 again, so this update reaches the same patient record kind that the
                // list and the save use.
                string resuault = patientInfrastructure.InfoUpdate(0, requesetUpdateMessage);
                logger.Loggerlog("DEBUG", "病患信息修改返回：" + resuault);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuault);
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {

                throw;
            }


        }
        /// <summary>
        /// 保存听力图
        /// </summary>
        /// <param name="sessionAudiogramInfoModel"></param>
        /// <returns></returns>
        public bool SaveAudiogramInfo(SessionAudiogramInfoModel sessionAudiogramInfoModel)
        {
            // Passes the caller's model straight to selector 2 without filling in requestId,
            // timestamps or ids, so the caller must set them first. Returns true only on code 200
            // with a body.
            try
            {
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string resuault = patientInfrastructure.InfoSave(2, sessionAudiogramInfoModel);
                logger.Loggerlog("DEBUG", "保存听力图，修改会话返回：" + resuault);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuault);
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {

                throw;
            }


        }

        /// <summary>
        /// 查询听力图
        /// </summary>
        /// <param name="infoId"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public List<SessionAudiogramInfoModel> GetAudiogramInfoResuults(long infoId,long sessionId)
        {
            // Reads the audiograms of one session, with exact conditions on infoId and sessionId,
            // ordered by ear, and copies each row field by field into SessionAudiogramInfoModel.
            // Only the first 50 rows are requested; a failed reply yields an empty list.
            try
            {
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                requestUserpoint.pageNumber = 1;
                requestUserpoint.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "infoId";
                requestUserpointWhele.value = infoId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name= "sessionId";
                requestUserpointWhele.value = sessionId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                RequestOrdersMessage requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders.name = "ear";
                requestUserpointOrders.sort = 0;
                o.Add(requestUserpointOrders);

                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();
                // The select gets its own requestId here, which the patient and session queries
                // above do not set.
                requestUserpoint.requestId = Guid.NewGuid();

                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                // Selector 2 is the audiogram record kind, the same one SaveAudiogramInfo writes
                // and UpdateAudiogramInfoResults changes.
                string audio = patientInfrastructure.InfoSelect(2, requestUserpoint);
                logger.Loggerlog("DEBUG", "查询听力图返回："+audio);
                MessageInfo audioMessageInfo = JsonConvert.DeserializeObject<MessageInfo>(audio);
                List<SessionAudiogramInfoModel> sessionAudiogramInfolist = new List<SessionAudiogramInfoModel>();
                if (audioMessageInfo.code == 200 && audioMessageInfo.body != null)
                {
                    string audioJson = JsonConvert.SerializeObject(audioMessageInfo.body);
                    // Rows arrive as AudiogramInfoResuult and are copied into the model type used
                    // for saving, so a caller can edit an entry and pass it to
                    // UpdateAudiogramInfoResults.
                    List<AudiogramInfoResuult> list = JsonConvert.DeserializeObject<List<AudiogramInfoResuult>>(audioJson);
                    foreach (var item in list)
                    {
                        SessionAudiogramInfoModel sessionAudiogramInfoModel = new SessionAudiogramInfoModel();
                        sessionAudiogramInfoModel.audiogramId = item.audiogramId;
                        sessionAudiogramInfoModel.sessionId = item.sessionId;
                        sessionAudiogramInfoModel.infoId = item.infoId;
                        sessionAudiogramInfoModel.ear = item.ear;
                        sessionAudiogramInfoModel.createTime = item.createTime;
                        sessionAudiogramInfoModel.ac = item.ac;
                        sessionAudiogramInfoModel.bc = item.bc;
                        sessionAudiogramInfoModel.mcl = item.mcl;
                        sessionAudiogramInfoModel.ucl = item.ucl;
                        sessionAudiogramInfolist.Add(sessionAudiogramInfoModel);
                    }
                    return sessionAudiogramInfolist;
                }

                return new List<SessionAudiogramInfoModel>();

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }

        /// <summary>
        /// 分左右耳查询听力图
        /// </summary>
        /// <param name="infoId"></param>
        /// <param name="sessionId"></param>
        /// <param name="ear"></param>
        /// <returns></returns>
        public List<SessionAudiogramInfoModel> GetAudiogramInfoResuultsByEar(long infoId, long sessionId,int ear)
        {
            // Same as GetAudiogramInfoResuults plus an exact condition on ear, so one call returns
            // the rows of a single ear; the reply is mapped the same way.
            try
            {
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                requestUserpoint.pageNumber = 1;
                requestUserpoint.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "infoId";
                requestUserpointWhele.value = infoId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "sessionId";
                requestUserpointWhele.value = sessionId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                w.Add(requestUserpointWhele);
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "ear";
                // ear is sent as decimal text, matching how UpdateAudiogramInfoResults and the
                // fitting queries filter by ear.
                requestUserpointWhele.value = ear.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                RequestOrdersMessage requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders.name = "ear";
                requestUserpointOrders.sort = 0;
                o.Add(requestUserpointOrders);

                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();
                requestUserpoint.requestId = Guid.NewGuid();

                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string audio = patientInfrastructure.InfoSelect(2, requestUserpoint);
                logger.Loggerlog("DEBUG", "查询听力图分左右耳返回：" + audio);
                MessageInfo audioMessageInfo = JsonConvert.DeserializeObject<MessageInfo>(audio);
                List<SessionAudiogramInfoModel> sessionAudiogramInfolist = new List<SessionAudiogramInfoModel>();
                if (audioMessageInfo.code == 200 && audioMessageInfo.body != null)
                {
                    string audioJson = JsonConvert.SerializeObject(audioMessageInfo.body);
                    List<AudiogramInfoResuult> list = JsonConvert.DeserializeObject<List<AudiogramInfoResuult>>(audioJson);
                    foreach (var item in list)
                    {
                        SessionAudiogramInfoModel sessionAudiogramInfoModel = new SessionAudiogramInfoModel();
                        sessionAudiogramInfoModel.audiogramId = item.audiogramId;
                        sessionAudiogramInfoModel.sessionId = item.sessionId;
                        sessionAudiogramInfoModel.infoId = item.infoId;
                        sessionAudiogramInfoModel.ear = item.ear;
                        sessionAudiogramInfoModel.createTime = item.createTime;
                        sessionAudiogramInfoModel.ac = item.ac;
                        sessionAudiogramInfoModel.bc = item.bc;
                        sessionAudiogramInfoModel.mcl = item.mcl;
                        sessionAudiogramInfoModel.ucl = item.ucl;
                        sessionAudiogramInfolist.Add(sessionAudiogramInfoModel);
                    }
                    return sessionAudiogramInfolist;
                }

                return new List<SessionAudiogramInfoModel>();

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }


        /// <summary>
        /// 听力图修改
        /// </summary>
        /// <param name="sessionAudiogramInfoModel"></param>
        /// <returns></returns>
        public bool UpdateAudiogramInfoResults(SessionAudiogramInfoModel sessionAudiogramInfoModel)
        {
            try
            {
                // Updates the four threshold sets of one audiogram row. ac, bc, mcl and ucl are
                // each serialized to JSON text before sending; for example, if ac is a list
                // holding 10 and 20, the value sent is [10,20].
                RequesetUpdateMessage requesetUpdateMessage = new RequesetUpdateMessage();
                List<RequestWheleMessage> wheles = new List<RequestWheleMessage>();
                List<RequestSetsMessage> RequestSetsList = new List<RequestSetsMessage>();

                RequestSetsMessage requestSets = new RequestSetsMessage();
                requestSets.name = "ac";
                requestSets.value = JsonConvert.SerializeObject(sessionAudiogramInfoModel.ac);
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "bc";
                requestSets.value = JsonConvert.SerializeObject(sessionAudiogramInfoModel.bc);
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "mcl";
                requestSets.value = JsonConvert.SerializeObject(sessionAudiogramInfoModel.mcl);
                RequestSetsList.Add(requestSets);
                requestSets = new RequestSetsMessage();
                requestSets.name = "ucl";
                requestSets.value = JsonConvert.SerializeObject(sessionAudiogramInfoModel.ucl);
                RequestSetsList.Add(requestSets);
                requesetUpdateMessage.sets = RequestSetsList.ToArray();
                RequestWheleMessage requestWhele = new RequestWheleMessage();
                requestWhele.name = "infoId";
                requestWhele.value = sessionAudiogramInfoModel.infoId.ToString();
                requestWhele.name = "sessionId";
                requestWhele.value = sessionAudiogramInfoModel.sessionId.ToString();
                requestWhele.rela = 0;
                requestWhele.opType = 0;
                wheles.Add(requestWhele);
                requestWhele = new RequestWheleMessage();
                // The ear condition limits the update to one ear's row, so the other ear's
                // thresholds stay as they were.
                requestWhele.name = "ear";
                requestWhele.value = sessionAudiogramInfoModel.ear.ToString();
                requestWhele.rela = 0;
                requestWhele.opType = 0;
                wheles.Add(requestWhele);
                requesetUpdateMessage.wheres = wheles.ToArray();

                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                // Selector 2 again; the reply needs code 200 and a body to count as success.
                string resuault = patientInfrastructure.InfoUpdate(2, requesetUpdateMessage);
                logger.Loggerlog("DEBUG", "UpdateAudiogramInfoResults返回：" + resuault);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuault);
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {

                throw;
            }


        }

        /// <summary>
        /// 会话状态修改
        /// </summary>
        /// <param name="sessionid"></param>
        /// <returns></returns>
        public bool UpdateSessionState(long sessionid, int step)
        {
            // Moves a session to a new step, matched by sessionId alone. step is written as text,
            // so 3 becomes "3". The range is not checked here; a value outside 0 to 5 makes lists
            // show a null step name, because getPatientsessionInfo has labels only for those
            // steps.
            try
            {
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                PatientSessionInfoModel sessionInfoModel = new PatientSessionInfoModel();
                RequesetUpdateMessage requesetUpdateMessage = new RequesetUpdateMessage();
                List<RequestWheleMessage> wheles = new List<RequestWheleMessage>();
                List<RequestSetsMessage> RequestSetsList = new List<RequestSetsMessage>();
                RequestSetsMessage requestSets = new RequestSetsMessage();
                requestSets.name = "step";
                requestSets.value = step.ToString ();
                RequestSetsList.Add(requestSets);
                RequestWheleMessage requestWhele = new RequestWheleMessage();
                requestWhele.name = "sessionId";
                requestWhele.value = sessionid.ToString();
                requestWhele.rela = 0;
                requestWhele.opType = 0;
                wheles.Add(requestWhele);

                requesetUpdateMessage.wheres = wheles.ToArray();
                requesetUpdateMessage.sets = RequestSetsList.ToArray();
                // Selector 1 targets the session record kind, the same one getPatientsessionInfo
                // reads the step from.
                string resuget = patientInfrastructure.InfoUpdate(1, requesetUpdateMessage);

                logger.Loggerlog("DEBUG", "会话进度修改返回：" + resuget);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuget);
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    return true;
                }


                return false;

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// 查询助听器（系列表）
        /// </summary>
        /// <param name="languageid"></param>
        /// <returns></returns>
        public List<conf_modelInfoDto> GetconfModelInfo(int languageid)
        {
            // Lists catalogue models for one language through selector 23, ordered by name, and
            // resolves each model's left and right image ids to paths from its images list. Only
            // the first page of 50 is requested, and a failed reply returns an empty list.
            try
            {
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                RequestWheleMessage requestUserpointWhele1 = new RequestWheleMessage();
                requestUserpoint.pageNumber = 1;
                requestUserpoint.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                requestUserpointWhele1.name = "languageId";
                requestUserpointWhele1.value = languageid.ToString();
                requestUserpointWhele1.opType = 0;
                requestUserpointWhele1.rela = 0;
                w.Add(requestUserpointWhele1);
                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                RequestOrdersMessage requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders.name = "name";
                requestUserpointOrders.sort = 0;
                o.Add(requestUserpointOrders);
                o.Add(requestUserpointOrders);

                requestUserpoint.requestId = Guid.NewGuid();
                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                // Selector 23 is the catalogue kind; GetconfModelInfoByModeId reads the same
                // selector.
                string audio = patientInfrastructure.InfoSelect(23, requestUserpoint);
                logger.Loggerlog("DEBUG", "查询系列助听器返回：" + audio);
                MessageInfo audioMessageInfo = JsonConvert.DeserializeObject<MessageInfo>(audio);
                List<conf_modelInfoDto> conf_modelInfoDtoList = new List<conf_modelInfoDto>();
                if (audioMessageInfo.code == 200 && audioMessageInfo.body != null)
                {
                    string audioJson = JsonConvert.SerializeObject(audioMessageInfo.body);
                    List<conf_modelModel> list = JsonConvert.DeserializeObject<List<conf_modelModel>>(audioJson);
                    foreach (var item in list)
                    {
                        conf_modelInfoDto conf_ModelInfoDto = new conf_modelInfoDto();
                        // Catalogue fields are copied one by one, so a new field on
                        // conf_modelModel does not reach the DTO until a line is added here and in
                        // GetconfModelInfoByModeId.
                        conf_ModelInfoDto.modelId = item.modelId;
                        conf_ModelInfoDto.name = item.name;
                        conf_ModelInfoDto.modelName = item.modelName;
                        conf_ModelInfoDto.seriesName = item.seriesName;
                        conf_ModelInfoDto.subName = item.subName;
                        conf_ModelInfoDto.subModelName = item.subModelName;
                        conf_ModelInfoDto.earplug = item.earplug;
                        conf_ModelInfoDto.describe = item.describe;
                        conf_ModelInfoDto.features = item.features;
                        conf_ModelInfoDto.receiver = item.receiver;
                        conf_ModelInfoDto.imageIdL = item.imageIdL;
                        conf_ModelInfoDto.imageIdR = item.imageIdR;
                        // Each image id is checked against imageIdL first and imageIdR second.
                        // Because of the else-if, equal ids only fill imageUrlL. For example,
                        // imageIdL 7 and imageIdR 8 with images 7 and 8 set both paths, while ids
                        // 7 and 7 leave imageUrlR null. An image matching neither id is ignored.
                        foreach (var image in item.images)
                        {
                            if (image.imageId == conf_ModelInfoDto.imageIdL)
                            {
                                conf_ModelInfoDto.imageUrlL = image.path;
                            }
                            else if (image.imageId == conf_ModelInfoDto.imageIdR)
                            {
                                conf_ModelInfoDto.imageUrlR = image.path;
                            }
                        }

                        conf_modelInfoDtoList.Add(conf_ModelInfoDto);
                    }
                }
                // The list is returned on both paths, so a failed reply gives an empty list, not
                // null.
                return conf_modelInfoDtoList;


            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// 保存助听器
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ReturnModel SaveHearAids(conf_modelInfoDto item)
        {
            // Stores one patient-level hearing-aid choice (ear, aid, modelId, infoId, sessionId)
            // through selector 5 and reports the new record id. Msg copies the store's message on
            // both branches, so callers can show it whether the save worked or not.
            try
            {
                ReturnModel returnModel = new ReturnModel();
                bool flag = false;
                PatientHearingAidsInfoModel patientHearingAidsInfoModel = new PatientHearingAidsInfoModel();
                patientHearingAidsInfoModel.ear = item.ear;
                patientHearingAidsInfoModel.aid = item.aid;
                patientHearingAidsInfoModel.modelId = item.modelId;
                patientHearingAidsInfoModel.infoId = item.infoId;
                patientHearingAidsInfoModel.sessionId = item.sessionId;
                patientHearingAidsInfoModel.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                patientHearingAidsInfoModel.isUpload = 0;
                patientHearingAidsInfoModel.requestId = Guid.NewGuid();
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                // Selector 5 is the patient-level aid kind; GetPatientAudiogramInfoModel reads it
                // and UpdateHearAids removes from it.
                string resulL = patientInfrastructure.InfoSave(5, patientHearingAidsInfoModel);
                logger.Loggerlog("DEBUG", "保存病患助听器返回：" + resulL);
                MessageInfo messageInfoR = JsonConvert.DeserializeObject<MessageInfo>(resulL);
                if (messageInfoR.code == 200 && messageInfoR.body != null)
                {
                    returnModel.success = true;
                    string resultjson = JsonConvert.SerializeObject(messageInfoR.body);
                    ReturnModelId returnModelId = JsonConvert.DeserializeObject<ReturnModelId>(resultjson);
                   
                    // Convert.ToInt64 accepts either a number or numeric text, so an Id of 42 and
                    // an Id of "42" both give 42.
                    returnModel.Id = Convert.ToInt64(returnModelId.Id);
                    returnModel.Msg = messageInfoR.msg;
                    flag = true;
                }
                else
                {
                    // On failure Id is 0, which callers can use as the not-saved value alongside
                    // success false.
                    returnModel.Id = 0;
                    returnModel.success = false;
                    returnModel.Msg = messageInfoR.msg;
                    
                }

                return returnModel;

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// 保存会话助听器
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        public bool SaveHearAidsByPatient(List<conf_modelInfoDto> conf)
        {
            // Links each chosen aid to a session by saving one SessionHearingAidsModel per item
            // through selector 4. It stops at the first failed save and returns false, and items
            // saved before that stay stored. An empty list also returns false, because only a
            // successful save sets the flag. For example, three items where the second fails give
            // false with only the first saved.
            try
            {
                bool flag = false;
               
               
                
                foreach (var item in conf)
                {
                    SessionHearingAidsModel sessionHearingAidsModel = new SessionHearingAidsModel();
                    sessionHearingAidsModel.aid = item.aid;
                    sessionHearingAidsModel.sessionId = item.sessionId;
                    sessionHearingAidsModel.infoId = item.infoId;
                    // All items are stamped with their own DateTime.Now read, so times can differ
                    // slightly within one call.
                    sessionHearingAidsModel.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    sessionHearingAidsModel.isUpload = 0;
                    sessionHearingAidsModel.requestId = Guid.NewGuid();

        
                    PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                    // A new PatientInfrastructure is created on every pass; the items share
                    // nothing but the list.
                    string resulL = patientInfrastructure.InfoSave(4, sessionHearingAidsModel);
                    logger.Loggerlog("DEBUG", "保存会话助听器返回："+resulL);
                    MessageInfo messageInfoR = JsonConvert.DeserializeObject<MessageInfo>(resulL);
                    if (messageInfoR.code == 200 && messageInfoR.body != null)
                    {
                        flag = true;
                    }
                    else
                    {
                        return false;
                    }


                }

                return flag;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 修改病患助听器信息
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        public bool UpdateHearAids(List<conf_modelInfoDto> conf)
        {
            // Replaces the aid selection at two levels. For each item it removes the patient-level
            // rows with the same infoId and aid and saves the item again through SaveHearAids. It
            // then removes every session-level row of conf[0]'s patient and session and re-saves
            // the whole list. All items must share conf[0]'s infoId and sessionId. Remove and save
            // replies are only logged, so true means no exception occurred. Any exception,
            // including the one an empty list raises at conf[0], becomes false, possibly after
            // some rows were already removed.
            try
            {
                foreach (var item in conf)
                {
                    // With a non-empty aid, this lookup filters by aid and infoId only, so
                    // matching rows from other sessions of the same patient are removed too.
                    List<PatientHearingAidsInfoModel> patientHearingAidsInfoModelsList = GetPatientAudiogramInfoModel(item.infoId, item.sessionId, item.aid);

                    if (patientHearingAidsInfoModelsList.Count > 0)
                    {
                        foreach (var patient in patientHearingAidsInfoModelsList)
                        {
                            RequesetRemoveMessage requestRemoveMessage = new RequesetRemoveMessage();
                            requestRemoveMessage.requestId = Guid.NewGuid();
                            // Rows are removed by their own id, sent as text, not by the filter
                            // values.
                            requestRemoveMessage.id = patient.id.ToString();
                            PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                            string Remvoeresult = patientInfrastructure.InfoRemove(5, requestRemoveMessage);
                            logger.Loggerlog("DEBUG", "修改病患助听器-删除返回：" + Remvoeresult);
                        }
                        // Both branches save the item, so the result is the same with or without
                        // old rows: any earlier record for this aid is deleted and one new record
                        // is written.
                        ReturnModel returnModel = SaveHearAids(item);

                    }
                    else
                    {
                        ReturnModel returnModel = SaveHearAids(item);
                    }
                    
                }

                // Session links are cleared and rebuilt from the full list in one pass. An aid
                // dropped from conf therefore disappears from this session, while its
                // patient-level row stays.
                List<SessionHearingAidsModel> SessionHearingAidsModelsList = GetSessionHearingAidInfoModel(conf[0].infoId, conf[0].sessionId);
                if (SessionHearingAidsModelsList.Count >0)
                {
                    foreach (var patient in SessionHearingAidsModelsList)
                    {
                        RequesetRemoveMessage requestRemoveMessage = new RequesetRemoveMessage();
                        requestRemoveMessage.requestId = Guid.NewGuid();
                        requestRemoveMessage.id = patient.id.ToString();
                        PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                        string Remvoeresult = patientInfrastructure.InfoRemove(4, requestRemoveMessage);
                        logger.Loggerlog("DEBUG", "修改病患助听器-删除返回：" + Remvoeresult);
                    }
                }
               
                // The return value of the re-save is not used; per-item failures show up only in
                // the DEBUG log.
                SaveHearAidsByPatient(conf);
                return true;
            }
            catch (Exception)
            {
                return false;

            }
        }

        /// <summary>
        /// 查询病患助听器配置表
        /// </summary>
        /// <param name="infoId"></param>
        /// <param name="sessionId"></param>
        /// <param name="languageId"></param>
        /// <returns></returns>
        public List<conf_modelInfoDto> GetHearingAid(long infoId, long sessionId, int languageId)
        {
            // Builds the display list of a session's aids. It reads patient-level aid rows for
            // infoId and sessionId and keeps those whose aid also appears in the session-level
            // rows. For each match it loads the catalogue entry through GetconfModelInfoByModeId
            // and tags it with the session, the patient and the row's ear. For example, patient
            // rows A (left) and B (right), with only A linked to the session, yield one entry for
            // A with the left ear.
            try
            {
                List<PatientHearingAidsInfoModel> patientHearingAidsInfoModelsList = GetPatientAudiogramInfoModel(infoId, sessionId, "");
                  
                    List<conf_modelInfoDto> conf_modelInfoDtolist = new List<conf_modelInfoDto>();
                foreach (PatientHearingAidsInfoModel item in patientHearingAidsInfoModelsList)
                {
                    // Rows with an empty aid are skipped before any session lookup.
                    if (item.aid!="")
                    {

                        // The session query is repeated for every patient row with the same
                        // arguments, so a patient with two aids causes two identical calls.
                        List<SessionHearingAidsModel> SessionHearingAidsModelList = GetSessionHearingAidInfoModel(infoId, sessionId, "");
                        if (SessionHearingAidsModelList.Count > 0)
                        {
                            foreach (var hearAids in SessionHearingAidsModelList)
                            {
                                // If the session-level rows hold one aid twice, the catalogue
                                // entry is added twice.
                                if (hearAids.aid == item.aid)
                                {
                                    conf_modelInfoDto conf_modelInfoDto = new conf_modelInfoDto();
                                    // The catalogue lookup returns a DTO even when no model
                                    // matches, so an entry with empty catalogue fields but set ear
                                    // and ids can appear.
                                    conf_modelInfoDto = GetconfModelInfoByModeId(item.modelId, languageId);
                                    conf_modelInfoDto.sessionId = sessionId;
                                    conf_modelInfoDto.infoId = infoId;
                                    conf_modelInfoDto.ear = item.ear;
                                    conf_modelInfoDtolist.Add(conf_modelInfoDto);
                                }





                            }
                        }


                    }
                   


                }
                return conf_modelInfoDtolist;

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }


        /// <summary>
        /// 查询病患助听器配置表
        /// </summary>
        /// <param name="infoId"></param>
        /// <param name="sessionId"></param>
        /// <param name="aid"></param>
        /// <returns></returns>
        public List<PatientHearingAidsInfoModel> GetPatientAudiogramInfoModel(long? infoId, long? sessionId,string aid="")
        {
            // Reads patient-level hearing-aid rows through selector 5, ordered by infoId, in one
            // of two modes. With an aid, it matches aid and infoId and ignores sessionId; with the
            // default empty aid, it matches infoId and sessionId. UpdateHearAids uses the first
            // mode and GetHearingAid the second. A failed reply gives an empty list.
            try
            {
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                requestUserpoint.pageNumber = 1;
                requestUserpoint.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
               // The mode depends only on whether aid equals the empty text; the two branches
               // build different condition sets, and neither sends all three fields.
               if (aid!="")
                {
                    requestUserpointWhele = new RequestWheleMessage();
                    requestUserpointWhele.name = "aid";
                    requestUserpointWhele.value = aid;
                    requestUserpointWhele.opType = 0;
                    requestUserpointWhele.rela = 0;
                    w.Add(requestUserpointWhele);
                    requestUserpointWhele = new RequestWheleMessage();
                    requestUserpointWhele.name = "infoId";
                    requestUserpointWhele.value = infoId.ToString();
                    requestUserpointWhele.opType = 0;
                    requestUserpointWhele.rela = 0;
                    w.Add(requestUserpointWhele);


                }
                else
                {
                     requestUserpointWhele = new RequestWheleMessage();
                    requestUserpointWhele.name = "infoId";
                    requestUserpointWhele.value = infoId.ToString();
                    requestUserpointWhele.opType = 0;
                    requestUserpointWhele.rela = 0;
                    w.Add(requestUserpointWhele);
                    requestUserpointWhele = new RequestWheleMessage();
                    requestUserpointWhele.name = "sessionId";
                    requestUserpointWhele.value = sessionId.ToString();
                    requestUserpointWhele.opType = 0;
                    requestUserpointWhele.rela = 0;
                    w.Add(requestUserpointWhele);
                }
                 
                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                RequestOrdersMessage requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders.name = "infoId";
                requestUserpointOrders.sort = 0;
                o.Add(requestUserpointOrders);

                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();
                requestUserpoint.requestId = Guid.NewGuid();

                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string audio = patientInfrastructure.InfoSelect(5, requestUserpoint);

                logger.Loggerlog("DEBUG", "查询病患助听器返回：" + audio);

                MessageInfo audioMessageInfo = JsonConvert.DeserializeObject<MessageInfo>(audio);

                List<PatientHearingAidsInfoModel> PatientHearingAidsInfoModelList = new List<PatientHearingAidsInfoModel>();
                if (audioMessageInfo.code == 200 && audioMessageInfo.body != null)
                {
                    string audioJson = JsonConvert.SerializeObject(audioMessageInfo.body);
                    List<PatientHearingAidsInfoModel> list = JsonConvert.DeserializeObject<List<PatientHearingAidsInfoModel>>(audioJson);
                    // The typed rows are added unchanged, with none of the field copying done for
                    // audiograms.
                    PatientHearingAidsInfoModelList.AddRange(list);

                }
                return PatientHearingAidsInfoModelList;

            }
            catch (Exception ex)
            {
                throw ex;

            }


        }

        /// <summary>
        /// 查询会话助听器配置表
        /// </summary>
        /// <param name="infoId"></param>
        /// <param name="sessionId"></param>
        /// <param name="aid"></param>
        /// <returns></returns>
        public List<SessionHearingAidsModel> GetSessionHearingAidInfoModel(long? infoId, long? sessionId, string aid = "")
        {
            // Reads session-level aid links through selector 4, always filtered by infoId and
            // sessionId, and also by aid when aid is non-empty. Returns up to 50 rows ordered by
            // infoId; a failed reply returns an empty list.
            try
            {
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                requestUserpoint.pageNumber = 1;
                requestUserpoint.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "infoId";
                requestUserpointWhele.value = infoId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "sessionId";
                requestUserpointWhele.value = sessionId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                // Unlike GetPatientAudiogramInfoModel, the aid condition here is added on top of
                // the session conditions rather than replacing them.
                if (aid != "")
                {
                    requestUserpointWhele = new RequestWheleMessage();
                    requestUserpointWhele.name = "aid";
                    requestUserpointWhele.value = aid;
                    requestUserpointWhele.opType = 0;
                    requestUserpointWhele.rela = 0;
                    w.Add(requestUserpointWhele);
                }

                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                RequestOrdersMessage requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders = new RequestOrdersMessage();
                requestUserpointOrders.name = "infoId";
                requestUserpointOrders.sort = 0;
                o.Add(requestUserpointOrders);

                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();
                requestUserpoint.requestId = Guid.NewGuid();

                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string audio = patientInfrastructure.InfoSelect(4, requestUserpoint);
                logger.Loggerlog("DEBUG", "查询会话助听器返回：" + audio);
                MessageInfo audioMessageInfo = JsonConvert.DeserializeObject<MessageInfo>(audio);
                List<SessionHearingAidsModel> sessionHearingAidsModelList = new List<SessionHearingAidsModel>();
                if (audioMessageInfo.code == 200 && audioMessageInfo.body != null)
                {
                    string audioJson = JsonConvert.SerializeObject(audioMessageInfo.body);
                    List<SessionHearingAidsModel> list = JsonConvert.DeserializeObject<List<SessionHearingAidsModel>>(audioJson);
                    sessionHearingAidsModelList.AddRange(list);
                }

                return sessionHearingAidsModelList;

            }
            catch (Exception ex)
            {
                throw ex;

            }


        }
        /// <summary>
        /// 根据modeId查询助听器信息
        /// </summary>
        /// <param name="modelId"></param>
        /// <param name="languageId"></param>
        /// <returns></returns>
        public conf_modelInfoDto GetconfModelInfoByModeId(long? modelId, int languageId)
        {
            // Looks up one catalogue model by modelId and languageId through selector 23, with no
            // ordering. Every returned row writes into the same DTO, so when several match, the
            // last row's fields win. When none match or the call fails, a DTO with default fields
            // is returned rather than null. ear, infoId and sessionId are never set here, so
            // GetHearingAid sets them afterwards.
            try
            {
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                requestUserpoint.pageNumber = 1;
                requestUserpoint.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "modelId";
                requestUserpointWhele.value = modelId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "languageId";
                requestUserpointWhele.value = languageId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);

                // The order list stays empty, so the order of matching rows, and thus which row
                // wins, is up to the store.
                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();


                requestUserpoint.requestId = Guid.NewGuid();
                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string audio = patientInfrastructure.InfoSelect(23, requestUserpoint);
                logger.Loggerlog("DEBUG", "查询系列助听器返回：" + audio);
                MessageInfo audioMessageInfo = JsonConvert.DeserializeObject<MessageInfo>(audio);
                conf_modelInfoDto conf_ModelInfoDto = new conf_modelInfoDto();
                if (audioMessageInfo.code == 200 && audioMessageInfo.body != null)
                {
                    string audioJson = JsonConvert.SerializeObject(audioMessageInfo.body);
                    List<conf_modelModel> list = JsonConvert.DeserializeObject<List<conf_modelModel>>(audioJson);
                    foreach (var item in list)
                    {
                        conf_ModelInfoDto.modelId = item.modelId;
                        conf_ModelInfoDto.name = item.name;
                        conf_ModelInfoDto.modelName = item.modelName;
                        conf_ModelInfoDto.subName = item.subName;
                        conf_ModelInfoDto.subModelName = item.subModelName;
                        conf_ModelInfoDto.seriesName = item.seriesName;

                        conf_ModelInfoDto.earplug = item.earplug;
                        conf_ModelInfoDto.describe = item.describe;
                        conf_ModelInfoDto.features = item.features;
                        conf_ModelInfoDto.receiver = item.receiver;
                        conf_ModelInfoDto.imageIdL = item.imageIdL;
                        conf_ModelInfoDto.imageIdR = item.imageIdR;
                        // Images are resolved by the same rule as in GetconfModelInfo: imageIdL is
                        // checked first, so equal ids only fill imageUrlL.
                        foreach (var image in item.images)
                        {
                            if (image.imageId == conf_ModelInfoDto.imageIdL)
                            {
                                conf_ModelInfoDto.imageUrlL = image.path;
                            }
                            else if (image.imageId == conf_ModelInfoDto.imageIdR)
                            {
                                conf_ModelInfoDto.imageUrlR = image.path;
                            }
                        }

                    }
                }
                return conf_ModelInfoDto;

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }

        /// <summary>
        /// 保存验配数据
        /// </summary>
        /// <param name="session_Fitting"></param>
        /// <returns></returns>
        public bool InsertFitting(SessionFittingInfoModel session_Fitting)
        {
            // Sends the caller's fitting record to selector 3 as it is and returns true only on
            // code 200 with a body; the record's ids and fields must already be set.
            try
            {
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string resuault = patientInfrastructure.InfoSave(3, session_Fitting);
                logger.Loggerlog("DEBUG", "验配数据保存返回：" + resuault);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuault);
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// 保存验配数据
        /// </summary>
        /// <param name="session_Fitting"></param>
        /// <returns></returns>
        public bool InsertFittingA16(SessionFittingInfoModelA16 session_Fitting)
        {
            // Same as InsertFitting, but for the SessionFittingInfoModelA16 record, which is sent
            // with selector 6.
            try
            {
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string resuault = patientInfrastructure.InfoSave(6, session_Fitting);
                logger.Loggerlog("DEBUG", "验配数据保存返回："+resuault);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuault);
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// 根据infoid查询验配数据
        /// </summary>
        /// <param name="infoId"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public List<Session_Fitting> GetFitting(long infoId, long sessionId)
        {
            // Reads the fitting rows of one session through selector 3, with exact conditions on
            // infoId and sessionId and no ordering, so rows come in whatever order the store
            // returns. The body is converted straight into Session_Fitting objects without field
            // copying. A failed reply returns an empty list.
            try
            {
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                requestUserpoint.pageNumber = 1;
                requestUserpoint.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "infoId";
                requestUserpointWhele.value = infoId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "sessionId";
                requestUserpointWhele.value = sessionId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);

                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                requestUserpoint.requestId = Guid.NewGuid();
                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();

                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string resuault = patientInfrastructure.InfoSelect(3, requestUserpoint);
                logger.Loggerlog("DEBUG", "查询验配数据返回："+resuault);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuault);
                conf_modelInfoDto conf_ModelInfoDto = new conf_modelInfoDto();
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    string resultJson = JsonConvert.SerializeObject(messageInfo.body);
                    // The deserialized list is returned as it is, so it can be empty even when the
                    // reply succeeded.
                    List<Session_Fitting> list = JsonConvert.DeserializeObject<List<Session_Fitting>>(resultJson);
                    return list;
                }
                return new List<Session_Fitting>();

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }

        /// <summary>
        /// 根据infoid查询验配数据
        /// </summary>
        /// <param name="infoId"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public List<Session_FittingA16> GetFittingA16(long infoId, long sessionId)
        {
            // Sends the same conditions and selector as GetFitting and reads the reply as
            // Session_FittingA16 objects.
            try
            {
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                requestUserpoint.pageNumber = 1;
                requestUserpoint.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "infoId";
                requestUserpointWhele.value = infoId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "sessionId";
                requestUserpointWhele.value = sessionId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);

                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                requestUserpoint.requestId = Guid.NewGuid();
                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();

                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string resuault = patientInfrastructure.InfoSelect(3, requestUserpoint);
                logger.Loggerlog("DEBUG", "查询验配数据返回："+resuault);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuault);
                conf_modelInfoDto conf_ModelInfoDto = new conf_modelInfoDto();
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    string resultJson = JsonConvert.SerializeObject(messageInfo.body);
                    List<Session_FittingA16> list = JsonConvert.DeserializeObject<List<Session_FittingA16>>(resultJson);
                    return list;
                }
                return new List<Session_FittingA16>();

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }

        public List<Session_Fitting> GetFittingByear(long infoId, long sessionId, int ear)
        {
            // Narrows GetFitting to one ear by adding a third exact condition; the reply is
            // converted the same way.
            try
            {
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                requestUserpoint.pageNumber = 1;
                requestUserpoint.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "infoId";
                requestUserpointWhele.value = infoId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "sessionId";
                requestUserpointWhele.value = sessionId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "ear";
                requestUserpointWhele.value = ear.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                // The ear condition is the only difference from GetFitting, and it uses the same
                // decimal-text form as the audiogram and fitting updates.
                w.Add(requestUserpointWhele);

                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                requestUserpoint.requestId = Guid.NewGuid();
                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();

                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string resuault = patientInfrastructure.InfoSelect(3, requestUserpoint);
                logger.Loggerlog("DEBUG", "查询验配数据GetFittingByear 返回："+resuault);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuault);
                conf_modelInfoDto conf_ModelInfoDto = new conf_modelInfoDto();
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    string resultJson = JsonConvert.SerializeObject(messageInfo.body);
                    List<Session_Fitting> list = JsonConvert.DeserializeObject<List<Session_Fitting>>(resultJson);
                    return list;
                }
                return new List<Session_Fitting>();

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }

        public List<Session_FittingA16> GetFittingA16Byear(long infoId, long sessionId, int ear)
        {
            // The per-ear counterpart of GetFittingA16: the three conditions of GetFittingByear,
            // with the reply read as Session_FittingA16.
            try
            {
                RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
                requestUserpoint.pageNumber = 1;
                requestUserpoint.pageSize = 50;
                List<RequestWheleMessage> w = new List<RequestWheleMessage>();
                RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "infoId";
                requestUserpointWhele.value = infoId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "sessionId";
                requestUserpointWhele.value = sessionId.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);
                requestUserpointWhele = new RequestWheleMessage();
                requestUserpointWhele.name = "ear";
                requestUserpointWhele.value = ear.ToString();
                requestUserpointWhele.opType = 0;
                requestUserpointWhele.rela = 0;
                w.Add(requestUserpointWhele);

                List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
                requestUserpoint.requestId = Guid.NewGuid();
                requestUserpoint.wheres = w.ToArray();
                requestUserpoint.orders = o.ToArray();

                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string resuault = patientInfrastructure.InfoSelect(3, requestUserpoint);
                logger.Loggerlog("DEBUG", "查询验配数据GetFittingByear 返回：" + resuault);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuault);
                conf_modelInfoDto conf_ModelInfoDto = new conf_modelInfoDto();
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    string resultJson = JsonConvert.SerializeObject(messageInfo.body);
                    List<Session_FittingA16> list = JsonConvert.DeserializeObject<List<Session_FittingA16>>(resultJson);
                    return list;
                }
                return new List<Session_FittingA16>();

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }
        /// <summary>
        /// 修改验配数据
        /// </summary>
        /// <param name="infoId"></param>
        /// <param name="sessionId"></param>
        /// <param name="ear"></param>
        /// <param name="dspdate"></param>
        /// <returns></returns>
        public bool UpdateFitting(long infoId, long sessionId, int ear, string dspdate,int formulaType)
        {
            // Overwrites dspData and formulaType of the fitting rows that match infoId, sessionId
            // and ear, all three as exact conditions. dspdate is sent as given and formulaType as
            // decimal text, so 2 becomes "2". Other fields of the row are left untouched. Returns
            // true only on code 200 with a body.
            try
            {
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                RequesetUpdateMessage requesetUpdateMessage = new RequesetUpdateMessage();
                List<RequestWheleMessage> wheles = new List<RequestWheleMessage>();
                RequestWheleMessage requestWhele = new RequestWheleMessage();
                requestWhele.name = "infoId";
                requestWhele.value = infoId.ToString();
                requestWhele.opType = 0;
                requestWhele.rela = 0;
                wheles.Add(requestWhele);
                requestWhele = new RequestWheleMessage();
                requestWhele.name = "sessionId";
                requestWhele.value = sessionId.ToString();
                requestWhele.opType = 0;
                requestWhele.rela = 0;
                wheles.Add(requestWhele);
                requestWhele = new RequestWheleMessage();
                requestWhele.name = "ear";
                requestWhele.value = ear.ToString();
                requestWhele.opType = 0;
                requestWhele.rela = 0;
                wheles.Add(requestWhele);
                List<RequestSetsMessage> RequestSetsList = new List<RequestSetsMessage>();
                RequestSetsMessage requestSets = new RequestSetsMessage();
                // The column name is dspData while the parameter is dspdate; the set uses the
                // column name the store expects.
                requestSets.name = "dspData";
                requestSets.value = dspdate;
                RequestSetsList.Add(requestSets);

                requestSets = new RequestSetsMessage();
                requestSets.name = "formulaType";
                requestSets.value = formulaType.ToString();
                RequestSetsList.Add(requestSets);
                requesetUpdateMessage.wheres = wheles.ToArray();
                requesetUpdateMessage.sets = RequestSetsList.ToArray();
                string resuault = patientInfrastructure.InfoUpdate(3, requesetUpdateMessage);
                logger.Loggerlog("DEBUG", "验配数据保存 返回：" + resuault);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuault);
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    return true;
                }


                return false;

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// 修改验配数据
        /// </summary>
        /// <param name="infoId"></param>
        /// <param name="sessionId"></param>
        /// <param name="ear"></param>
        /// <param name="dspdate"></param>
        /// <returns></returns>
        public bool UpdateFittingA16(long infoId, long sessionId, int ear, string dspdate, int formulaType)
        {
            // Builds the same condition and value lists as UpdateFitting, through the same
            // selector and with the same success rule, for callers that work with the A16 record.
            try
            {
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                RequesetUpdateMessage requesetUpdateMessage = new RequesetUpdateMessage();
                List<RequestWheleMessage> wheles = new List<RequestWheleMessage>();
                RequestWheleMessage requestWhele = new RequestWheleMessage();
                requestWhele.name = "infoId";
                requestWhele.value = infoId.ToString();
                requestWhele.opType = 0;
                requestWhele.rela = 0;
                wheles.Add(requestWhele);
                requestWhele = new RequestWheleMessage();
                requestWhele.name = "sessionId";
                requestWhele.value = sessionId.ToString();
                requestWhele.opType = 0;
                requestWhele.rela = 0;
                wheles.Add(requestWhele);
                requestWhele = new RequestWheleMessage();
                requestWhele.name = "ear";
                requestWhele.value = ear.ToString();
                requestWhele.opType = 0;
                requestWhele.rela = 0;
                wheles.Add(requestWhele);
                List<RequestSetsMessage> RequestSetsList = new List<RequestSetsMessage>();
                RequestSetsMessage requestSets = new RequestSetsMessage();
                requestSets.name = "dspData";
                requestSets.value = dspdate;
                RequestSetsList.Add(requestSets);

                requestSets = new RequestSetsMessage();
                requestSets.name = "formulaType";
                requestSets.value = formulaType.ToString();
                RequestSetsList.Add(requestSets);
                requesetUpdateMessage.wheres = wheles.ToArray();
                requesetUpdateMessage.sets = RequestSetsList.ToArray();
                string resuault = patientInfrastructure.InfoUpdate(3, requesetUpdateMessage);
                logger.Loggerlog("DEBUG", "验配数据保存 返回：" + resuault);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(resuault);
                if (messageInfo.code == 200 && messageInfo.body != null)
                {
                    return true;
                }


                return false;

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// 删除会话
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public bool DelectSession(long sessionId)
        {
            // Removes one session record by its id through selector 1. Unlike most methods here,
            // success needs only code 200, so a reply with a null body still counts. Only this one
            // remove is sent; no request goes out for the session's audiograms, aids or fitting
            // rows.
            try
            {
                RequesetRemoveMessage requestRemoveMessage = new RequesetRemoveMessage();
                requestRemoveMessage.requestId = Guid.NewGuid();
                // The remove message carries a single id as text and no conditions, so exactly one
                // record is addressed.
                requestRemoveMessage.id = sessionId.ToString();
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string Remvoeresult = patientInfrastructure.InfoRemove(1,requestRemoveMessage);
                logger.Loggerlog("DEBUG", "DelectSession 返回：" + Remvoeresult);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(Remvoeresult);
                if (messageInfo.code == 200)
                {
                    return true;
                }

                return false;

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="infoId"></param>
        /// <returns></returns>
        public bool DelectUser(long infoId)
        {
            // Removes one patient record by infoId through selector 0, with the same code-only
            // success rule as DelectSession. This call sends no remove for the patient's sessions.
            try
            {
                RequesetRemoveMessage requestRemoveMessage = new RequesetRemoveMessage();
                requestRemoveMessage.requestId = Guid.NewGuid();
                requestRemoveMessage.id = infoId.ToString();
                PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
                string Remvoeresult = patientInfrastructure.InfoRemove(0, requestRemoveMessage);
                logger.Loggerlog("DEBUG", "DelectUser 返回：" + Remvoeresult);
                MessageInfo messageInfo = JsonConvert.DeserializeObject<MessageInfo>(Remvoeresult);
                if (messageInfo.code == 200)
                {
                    return true;
                }

                return false;

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }
        /// <summary>
        /// 版本
        /// </summary>
        /// <returns></returns>
        public Versions GetVersionByApp()
        {
            // Reads version rows through selector 18 with no conditions and no orders, and returns
            // the first row, or an empty Versions when the store fails or holds none. There is no
            // try block here, but exceptions reach the caller just as they do in the other
            // methods, which only rethrow.
            RequesetSelectMessage requestUserpoint = new RequesetSelectMessage();
            List<RequestWheleMessage> w = new List<RequestWheleMessage>();

            RequestWheleMessage requestUserpointWhele = new RequestWheleMessage();
            List<RequestOrdersMessage> o = new List<RequestOrdersMessage>();
            RequestOrdersMessage requestUserpointOrders = new RequestOrdersMessage();
            requestUserpointOrders.name = "createTime";
            requestUserpointOrders.name = "0";
            requestUserpoint.requestId = Guid.NewGuid();
            requestUserpoint.wheres = w.ToArray();
            requestUserpoint.orders = o.ToArray();
            requestUserpoint.pageNumber = 1;
            requestUserpoint.pageSize = 50; ;
            PatientInfrastructure patientInfrastructure = new PatientInfrastructure();
            // The where and order arrays are both empty, so the store's default row order decides
            // which version comes first.
            string audio = patientInfrastructure.InfoSelect(18, requestUserpoint);
            logger.Loggerlog("DEBUG", "GetVersionByApp 返回：" + audio);
            MessageInfo audioMessageInfo = JsonConvert.DeserializeObject<MessageInfo>(audio);
            conf_modelInfoDto conf_ModelInfoDto = new conf_modelInfoDto();
            if (audioMessageInfo.code == 200 && audioMessageInfo.body != null)
            {
                string audioJson = JsonConvert.SerializeObject(audioMessageInfo.body);
                List<Versions> list = JsonConvert.DeserializeObject<List<Versions>>(audioJson);
                // Only the first row is used; any further version rows in the page are ignored.
                if (list.Count>0)
	                {
                        return list[0];
	                }
            }
            return new Versions();
        }

    }
}
