/*
 * Wraps each Bluetooth adapter command in a pass/fail or data result for the fitting screens.
 * Every method creates a fresh BleOperationInfrastructure, issues one command, logs most raw
 * replies, and parses the JSON reply into MessageInfo, treating code 200 as success. Scan and
 * ScanA16 also turn each reported device into a display DTO and ask the catalogue through
 * PatientInfrastructure for an ear-specific model picture. The DSP methods pass a fitting model
 * and an ear to the adapter and return the reply body in different shapes. No adapter object is
 * kept between calls, so the only state held here is the logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorriRen.Infrastructure.Ble;
using NorriRen.Infrastructure.Data;
using NorriRen.Net.Logs;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Region.IServices.Ble;
using Newtonsoft.Json;

namespace NorriRen.Region.Services.Ble
{
    /// <summary>
    /// 蓝牙
    /// </summary>
    public class BleOperationServices: IBleOperationServices
    {
        /// <summary>
        /// One logger shared by every method of this instance; replies are written at DEBUG level
        /// as a Chinese label followed by the raw reply string.
        /// </summary>
        Logger logger = new Logger();
        public BleOperationServices()
        {

        }
        #region 蓝牙开启/关闭/AT
        /// <summary>
        /// Opens the serial port and returns true only when the reply parses to code 200; any other
        /// code gives false, while a malformed reply or an infrastructure exception is rethrown
        /// rather than turned into false.
        /// </summary>
        public bool Open()
        {
            try
            {
                // A new infrastructure object per call means nothing from an earlier call is
                // reused at this layer.
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //打开串口
                string resukt = _BleOperationInfrastructure.BleOpen();
                logger.Loggerlog("DEBUG", "打开串口返回：" + resukt);
                // The adapter answers with a JSON string; deserializing it into MessageInfo yields
                // the code that decides the result, and text that is not valid JSON throws here.
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                if (info.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }
        /// <summary>
        /// Same flow as Open, but every exception, including a malformed reply, is caught and
        /// reported as false, so a failed close and a thrown error look the same to the caller.
        /// </summary>
        public bool Close()
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //关闭串口
                string resukt = _BleOperationInfrastructure.BleClose();
                logger.Loggerlog("DEBUG", "关闭串口返回：" + resukt);
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                if (info.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }

        }
        /// <summary>
        /// Sends the AT self-test command and returns whether it answered with code 200; unlike
        /// Close, exceptions propagate to the caller.
        /// </summary>
        public bool At()
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //AT测试
                string resukt = _BleOperationInfrastructure.BleAt();
                logger.Loggerlog("DEBUG", "AT 测试指令返回：" + resukt);
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                if (info.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }





        #endregion
        #region 扫描连接
        /// <summary>
        /// Runs one Bluetooth scan, builds a display entry per device, then looks up each device's
        /// picture in the catalogue for the requested language. A non-200 scan reply or a null body
        /// yields an empty list, never null.
        /// </summary>
        public List<ScanBleModelDto> Scan(int languageId)
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                PatientInfrastructure _PatientInfrastructure = new PatientInfrastructure();
                // One select request is reused for every device; its requestId, wheres and orders
                // are overwritten on each pass, while page 1 with size 10 stays fixed for all
                // queries here.
                RequesetSelectMessage select = new RequesetSelectMessage();
                select.pageSize = 10;
                select.pageNumber = 1;
                //扫描蓝牙
                string resukt = _BleOperationInfrastructure.BleScan();
                logger.Loggerlog("DEBUG", "扫描蓝牙返回：" + resukt);
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                List<ScanBleModelDto> scanBleModelDtos = new List<ScanBleModelDto>();
                if (info.code == 200)
                {
                    if (info.body != null)
                    {
                        // The body arrives loosely typed, so it is serialized back to JSON and
                        // deserialized as a list of ScanBleModel to get typed fields.
                        string body = JsonConvert.SerializeObject(info.body);
                        List<ScanBleModel> scanBleModels = JsonConvert.DeserializeObject<List<ScanBleModel>>(body);

                        foreach (var scanBleModel in scanBleModels)
                        {
                            //查询助听器型号图片
                            List<RequestWheleMessage> requestWheleMessages = new List<RequestWheleMessage>();
                            ScanBleModelDto scanBleModelDto = new ScanBleModelDto();
                            scanBleModelDto.signal = scanBleModel.signal;
                            scanBleModelDto.name = scanBleModel.name;
                            scanBleModelDto.chipType = scanBleModel.chipType;
                            // An aidType of "0" is replaced by the chip type for display; for
                            // example chipType "A16" with aidType "0" shows "A16", while any other
                            // aidType is shown as it came.
                            scanBleModelDto.aidType = scanBleModel.aidType == "0" ? scanBleModel.chipType :  scanBleModel.aidType;
                            // Only channel 1 maps to the left ear; every other channel value,
                            // including 0, is shown as Right with the "Red" colour.
                            scanBleModelDto.location = scanBleModel.channel == 1 ? "Left" : "Right";
                            scanBleModelDto.locationColor = scanBleModel.channel == 1 ? "#326CF3" : "Red";
                            scanBleModelDto.mac = scanBleModel.mac;
                            scanBleModelDto.channel = scanBleModel.channel;
                            scanBleModelDto.BtnIsEnabled = true;
                            // A fresh requestId per device keeps each catalogue query distinct
                            // even though the same select object is reused.
                            select.requestId = Guid.NewGuid();

                            // Every query filters by languageId first; the second filter depends
                            // on the chip type.
                            RequestWheleMessage wheare = new RequestWheleMessage();
                            wheare.name = "languageId";
                            wheare.value = languageId.ToString();
                            requestWheleMessages.Add(wheare);


                            // For H01 chips the catalogue is searched by modelName using the raw
                            // aidType, with no "0" fallback; A16 and every other chip search by
                            // seriesName with the same fallback used for display, so the last two
                            // branches build identical filters.
                            if (scanBleModel.chipType=="H01") 
                            {
                                wheare = new RequestWheleMessage();
                                wheare.name = "modelName";
                                wheare.value = scanBleModel.aidType;
                            }
                            else if(scanBleModel.chipType == "A16")
                            {
                                wheare = new RequestWheleMessage();
                                wheare.name = "seriesName";
                                wheare.value = scanBleModel.aidType == "0" ? scanBleModel.chipType : scanBleModel.aidType;
                            }
                            else
                            {
                                wheare = new RequestWheleMessage();
                                wheare.name = "seriesName";
                                wheare.value = scanBleModel.aidType == "0" ? scanBleModel.chipType : scanBleModel.aidType;
                            }
                            requestWheleMessages.Add(wheare);

                            select.wheres = requestWheleMessages.ToArray();
                            // An empty orders array is sent, so the query carries no sort order.
                            List<RequestOrdersMessage> requestOrdersMessages = new List<RequestOrdersMessage>();
                            select.orders = requestOrdersMessages.ToArray(); 
                            // Queries InfoSelect with selector 23 and the two filters; the reply
                            // uses the same MessageInfo envelope as the adapter.
                            string selectResukt = _PatientInfrastructure.InfoSelect(23, select);
                            MessageInfo selectResuktinfo = JsonConvert.DeserializeObject<MessageInfo>(selectResukt);
                            // When the catalogue reply is not 200 or has no body, the device is
                            // still returned, just without a picture assigned.
                            if (selectResuktinfo.code == 200)
                            {
                                if (selectResuktinfo.body != null)
                                {
                                    string cmbody = JsonConvert.SerializeObject(selectResuktinfo.body);
                                    List<conf_modelModel> conf_modelModels = JsonConvert.DeserializeObject<List<conf_modelModel>>(cmbody);
                                    // Only the first returned model is consulted. Its images are
                                    // scanned without stopping, so when several images match the
                                    // device's channel the last match wins; if none match, image
                                    // stays untouched.
                                    if (conf_modelModels.Count > 0)
                                    {
                                        foreach (var item in conf_modelModels[0].images)
                                        {
                                            if (item.ear == scanBleModel.channel)
                                            {
                                                scanBleModelDto.image = item.path;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An empty result sets image to an empty string, whereas a
                                        // failed or bodiless reply leaves image untouched.
                                        scanBleModelDto.image = "";
                                    }
                                }
                            }
                            // The returned list has one entry per scanned device, whether or not
                            // its picture lookup succeeded.
                            scanBleModelDtos.Add(scanBleModelDto);
                        }

                    }

                }
                return scanBleModelDtos;
            }
            catch (Exception ex)
            {
                // Any failure in the scan or in any single device's query aborts the whole method,
                // so no partial list is returned.
                throw ex;
            }
        }


        /// <summary>
        /// 扫描A16
        /// </summary>
        /// <returns></returns>
        public List<ScanBleModelDto> ScanA16(int languageId)
        {
            // Same device mapping and picture lookup as Scan; the differences are that each
            // catalogue query asks for page 1 of up to 500 rows and that the catalogue reply is
            // logged.
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                PatientInfrastructure _PatientInfrastructure = new PatientInfrastructure();
                RequesetSelectMessage select = new RequesetSelectMessage();
                select.pageSize = 10;
                select.pageNumber = 1;
                //扫描蓝牙
                string resukt = _BleOperationInfrastructure.BleScan();
                logger.Loggerlog("DEBUG", "扫描蓝牙返回：" + resukt);
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                List<ScanBleModelDto> scanBleModelDtos = new List<ScanBleModelDto>();
                if (info.code == 200)
                {
                    if (info.body != null)
                    {
                        string body = JsonConvert.SerializeObject(info.body);
                        List<ScanBleModel> scanBleModels = JsonConvert.DeserializeObject<List<ScanBleModel>>(body);

                        foreach (var scanBleModel in scanBleModels)
                        {
                            //查询助听器型号图片
                            List<RequestWheleMessage> requestWheleMessages = new List<RequestWheleMessage>();
                            ScanBleModelDto scanBleModelDto = new ScanBleModelDto();
                            scanBleModelDto.signal = scanBleModel.signal;
                            scanBleModelDto.name = scanBleModel.name;
                            scanBleModelDto.chipType = scanBleModel.chipType;
                            // As in Scan, aidType "0" falls back to chipType for display, and
                            // channel 1 alone means Left.
                            scanBleModelDto.aidType = scanBleModel.aidType == "0" ? scanBleModel.chipType :  scanBleModel.aidType;
                            scanBleModelDto.location = scanBleModel.channel == 1 ? "Left" : "Right";
                            scanBleModelDto.locationColor = scanBleModel.channel == 1 ? "#326CF3" : "Red";
                            scanBleModelDto.mac = scanBleModel.mac;
                            scanBleModelDto.channel = scanBleModel.channel;
                            scanBleModelDto.BtnIsEnabled = true;
                            select.requestId = Guid.NewGuid();

                            RequestWheleMessage wheare = new RequestWheleMessage();
                            wheare.name = "languageId";
                            wheare.value = languageId.ToString();
                            requestWheleMessages.Add(wheare);


                            // H01 chips search by modelName with the raw aidType; all other chips
                            // search by seriesName with the "0" fallback.
                            if (scanBleModel.chipType=="H01") 
                            {
                                wheare = new RequestWheleMessage();
                                wheare.name = "modelName";
                                wheare.value = scanBleModel.aidType;
                            }
                            else if(scanBleModel.chipType == "A16")
                            {
                                wheare = new RequestWheleMessage();
                                wheare.name = "seriesName";
                                wheare.value = scanBleModel.aidType == "0" ? scanBleModel.chipType : scanBleModel.aidType;
                            }
                            else
                            {
                                wheare = new RequestWheleMessage();
                                wheare.name = "seriesName";
                                wheare.value = scanBleModel.aidType == "0" ? scanBleModel.chipType : scanBleModel.aidType;
                            }
                            requestWheleMessages.Add(wheare);

                            select.wheres = requestWheleMessages.ToArray();
                            List<RequestOrdersMessage> requestOrdersMessages = new List<RequestOrdersMessage>();
                            select.orders = requestOrdersMessages.ToArray(); 
                          
                            // Set right before each query, so every lookup in this method uses
                            // page size 500 regardless of the 10 assigned when select was created.
                            select.pageNumber = 1;
                            select.pageSize = 500;
                            string selectResukt = _PatientInfrastructure.InfoSelect(23, select);
                            logger.Loggerlog("DEBUG", "查询助听器详情返回：" + selectResukt);
                            MessageInfo selectResuktinfo = JsonConvert.DeserializeObject<MessageInfo>(selectResukt);
                            if (selectResuktinfo.code == 200)
                            {
                                if (selectResuktinfo.body != null)
                                {
                                    string cmbody = JsonConvert.SerializeObject(selectResuktinfo.body);
                                    List<conf_modelModel> conf_modelModels = JsonConvert.DeserializeObject<List<conf_modelModel>>(cmbody);
                                    if (conf_modelModels.Count > 0)
                                    {
                                        // The first catalogue model's images are scanned fully;
                                        // the last image whose ear equals the device channel
                                        // becomes the picture.
                                        foreach (var item in conf_modelModels[0].images)
                                        {
                                            if (item.ear == scanBleModel.channel)
                                            {
                                                scanBleModelDto.image = item.path;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        scanBleModelDto.image = "";
                                    }
                                }
                            }
                            // Every scanned device is added, picture or not, so the result matches
                            // the scan count.
                            scanBleModelDtos.Add(scanBleModelDto);
                        }

                    }

                }
                return scanBleModelDtos;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }






        /// <summary>
        /// Connects the given ear to the device with this MAC; returns true on code 200 and false
        /// on any other code or on any exception, so a connect attempt never throws.
        /// </summary>
        public bool Conn(int ear, string mac)
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //连接
                string resukt = _BleOperationInfrastructure.BleConn(ear,mac);
                logger.Loggerlog("DEBUG", "连接设备返回：" + resukt);
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                if (info.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Queries the connection state of one ear and writes the adapter's reply to the log.
        /// </summary>
        public string ConnStat(int ear)
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //查连接状态
                string resukt = _BleOperationInfrastructure.BleConnStat(ear);
                logger.Loggerlog("DEBUG", "查连接状态返回：" + resukt);

                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Disconnects one ear, passing qryConnStat unchanged to the adapter. Code 200 gives true,
        /// other codes false, and exceptions are rethrown.
        /// </summary>
        public bool Disc(int ear, bool qryConnStat)
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //断开连接
                string resukt = _BleOperationInfrastructure.BleDisc(ear,qryConnStat);
                logger.Loggerlog("DEBUG", "断开连接返回：" + resukt);
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                if (info.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 读写设定值
        /// <summary>
        /// Forwards the read/write type and data unchanged to the adapter's basic-settings command.
        /// </summary>
        public string Setting(int type, string data)
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //基本设定值读写
                string resukt = _BleOperationInfrastructure.BleSetting(type, data);
                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region 读写DSP

        /// <summary>
        /// Sends the DSP model for one ear and returns the parsed DSPinfoModel. There are three
        /// outcomes: a non-200 code or null body returns null, a body that deserializes to null
        /// returns a new empty DSPinfoModel, and otherwise the parsed model is returned.
        /// </summary>
        public DSPinfoModel Data(conf_dspModel cm, int ear)
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //读写DSP数据
                string  resukt = _BleOperationInfrastructure.BleData(ear, cm);
                                logger.Loggerlog("DEBUG", 
                    "读写DSP数据返回：" + resukt);
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                if(info.code==200)
                {
                    if(info.body!=null)
                    {
                        // The untyped body is round-tripped through JSON to get a typed
                        // DSPinfoModel.
                        string body= JsonConvert.SerializeObject(info.body);
                        DSPinfoModel DSPinfoModel = JsonConvert.DeserializeObject<DSPinfoModel>(body);
                        if(DSPinfoModel==null)
                        {
                        return new DSPinfoModel();
                        }
                        else
                        {
                            return DSPinfoModel;

                        }
                        
                    }
                    
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the reply body re-serialized as a JSON string for the caller to parse, or null
        /// on a non-200 code or a null body.
        /// </summary>
        public string DataA16(conf_dspModelA16 cm, int ear)
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //读写DSP数据
                string resukt = _BleOperationInfrastructure.BleDataA16(ear, cm);
                                logger.Loggerlog("DEBUG",
                    "读写A16 DSP数据：" + resukt);
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                if (info.code == 200)
                {
                    if (info.body != null)
                    {
                        string body = JsonConvert.SerializeObject(info.body);
                        return body;

                    }

                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Uses the same BleDataA16 call as DataA16 but reduces the reply to the string "200" when
        /// the code is 200 and a body is present; a 200 reply with a null body still returns null.
        /// </summary>
        public string DataWriteA16(conf_dspModelA16 cm, int ear)
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //写A16DSP数据
                string resukt = _BleOperationInfrastructure.BleDataA16(ear, cm);
                logger.Loggerlog("DEBUG", "读写A16 DSP数据：" + resukt);
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                if (info.code == 200)
                {
                    if (info.body != null)
                    {
                        return "200";

                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the model through BleData for one ear and returns "true" for code 200 whether or
        /// not a body came back, otherwise null; this path does not log the reply.
        /// </summary>
        public string DataLock(conf_dspModel cm, int ear)
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //读写DSP锁格数据
                string resukt = _BleOperationInfrastructure.BleData(ear, cm);
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                if (info.code == 200)
                {
                    return "true";
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

 
        /// <summary>
        /// 写DSP
        /// </summary>
        /// <param name="cm"></param>
        /// <returns></returns>
        public string DataD18(conf_dspModel cm)
        {
            // Always targets ear 0 through BleData and returns the body's ToString() text on
            // success; failure gives an empty string rather than the null that the other DSP
            // methods return.
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //读写DSP
                string resukt = _BleOperationInfrastructure.BleData(0, cm);
                                logger.Loggerlog("DEBUG",
                    "读写DSP数据：" + resukt);
                MessageInfo info = JsonConvert.DeserializeObject<MessageInfo>(resukt);
                if (info.code == 200)
                {
                    if (info.body != null)
                    {
                        // The untyped body is turned into text with ToString directly, without the
                        // serialize round trip the other DSP methods use.
                        return info.body.ToString();

                    }

                }
                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 气导测试

        /// <summary>
        /// Forwards the tone name to the adapter's air-conduction playback command.
        /// </summary>
        public string Values(string name)
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //气导播放
                string resukt = _BleOperationInfrastructure.BleValues(name);
                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Requests the air-conduction test feedback from the adapter.
        /// </summary>
        public string Receive()
        {
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //气导反馈
                string resukt = _BleOperationInfrastructure.BleReceive();
                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region  连接方式
        /// <summary>
        /// 连接方式
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string ConnType(   int  type)
        {
            // Sets the Bluetooth connection mode from type and logs the adapter's reply;
            // exceptions are rethrown like the other command wrappers.
            try
            {
                BleOperationInfrastructure _BleOperationInfrastructure = new BleOperationInfrastructure();
                //设置连接方式
                string resukt = _BleOperationInfrastructure.BleConnType(type);
                                logger.Loggerlog("DEBUG",
                    "设置蓝牙连接方式返回：" + resukt);
                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
