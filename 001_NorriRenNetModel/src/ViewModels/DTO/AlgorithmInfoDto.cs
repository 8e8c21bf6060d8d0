/*
 * Request and result objects exchanged with the fitting server, plus a bindable row for Bluetooth
 * scan results. Most server requests come in pairs that differ only in the type of cfg: one
 * carries DSPinfoModel and the other, with an A16 suffix, carries Cfg, so a new field must be
 * added to both. Each request carries a requestId Guid, and patients, sessions, audiograms and
 * hearing aids are linked through infoId and sessionId. ScanBleModelDto raises PropertyChanged
 * from each setter, so a bound list updates as scan data changes. Small Return classes wrap the
 * single id or flag that a call hands back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NorriRen.Net.Model.Data;

namespace NorriRen.Net.Model.ViewModels.DTO
{
    /// <summary>
    /// Every member except nLevel and isGain is nullable, so a request can leave any of them unset.
    /// nLevel and isGain are strings, not numbers or flags.
    /// </summary>
    public class AlgorithmInfoDto
    {
        public string nLevel { get; set; }
        public string isGain { get; set; }
        public List<int>? ac { get; set; }
        public List<int>? bc { get; set; }
        public string? tonal { get; set; }
        public int? exp { get; set; }
        public string? dateOfBirth { get; set; }
        public int? gender { get; set; }
        public int? ear { get; set; }
        public string? model { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public Guid? requestId { get; set; }
    }
    //从stp映射到Dsp需要的DTO
    public class curveDataInfoDTO
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid requestId { get; set; }
        public int xx { get; set; }
        public int po { get; set; }
        /// <summary>
        /// Each list entry is its own array; nothing here fixes how many rows there are or requires
        /// the rows to have the same length.
        /// </summary>
        public List<int[]> data { get; set; }
        public List<int> mpoList {  get; set; }
        public string model { get; set; }

        /// <summary>
        /// chipType is an int here, but ScanBleModelDto holds it as a string, so a value taken from
        /// a scan result has to be converted first.
        /// </summary>
        public int chipType { get; set; }
        
        
        public int mode { get; set; }
        /// <summary>
        /// This is the only member whose type differs from the A16 twin below.
        /// </summary>
        public DSPinfoModel cfg { get; set; }
    }
    /// <summary>
    /// Twin of curveDataInfoDTO whose only difference is the cfg type; the member names match, so
    /// both serialize to the same keys apart from what cfg contains.
    /// </summary>
    public class curveDataInfoDTOA16
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid requestId { get; set; }
        public int xx { get; set; }
        public int po { get; set; }
        public List<int[]> data { get; set; }
        public List<int> mpoList { get; set; }
        public string model { get; set; }
        public int chipType { get; set; }


        public int mode { get; set; }
        public Cfg cfg { get; set; }
    }
    /// <summary>
    /// Pairs an assistantId, which has the same long type as fitting_assistantModel.assistantId,
    /// with a chip type, a mode and the current DSPinfoModel settings. AssistantInfoDTOA16 is the
    /// same with a Cfg.
    /// </summary>
    public class AssistantInfoDTO
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid requestId { get; set; }
        /// <summary>
        /// 助手missionId
        /// </summary>
        public long assistantId { get; set; }
        public int chipType { get; set; }
        public int mode { get; set; }
        public DSPinfoModel cfg { get; set; }
    }
    public class AssistantInfoDTOA16
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid requestId { get; set; }
        /// <summary>
        /// 助手missionId
        /// </summary>
        public long assistantId { get; set; }
        public int chipType { get; set; }
        public int mode { get; set; }
        public Cfg cfg { get; set; }
    }
    /// <summary>
    /// Carries ynl2 rows and a double gainPer instead of the data and mpoList of the curve
    /// requests. NewFittingModelDTOH01 is the same with a DSPinfoModel cfg.
    /// </summary>
    public class NewFittingModelDTOA16
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid requestId { get; set; }
        public List<double[]> ynl2 { get; set; }
        public double gainPer { get; set; }
        public string model { get; set; }
        public int chipType { get; set; }
        public int mode { get; set; }
        public Cfg cfg { get; set; }
    }
    public class NewFittingModelDTOH01
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid requestId { get; set; }
        public List<double[]> ynl2 { get; set; }
        public double gainPer { get; set; }
        public string model { get; set; }
        public int chipType { get; set; }
        public int mode { get; set; }
        public DSPinfoModel cfg { get; set; }
    }
    /// <summary>
    /// Flattened view of a hearing-aid model. Image ids and remote URLs are held once per ear
    /// instead of in the images array of conf_modelModel. The nullable infoId and sessionId link it
    /// to a patient and a session when they are set.
    /// </summary>
    public class conf_modelInfoDto
    {

        /// <summary>
        /// 型号ID
        /// </summary>
        public long modelId { get; set; }
        /// <summary>
        /// 系列名称
        /// </summary>
        public string seriesName { get; set; }
        /// <summary>
        /// 型号名称
        /// </summary>
        public string modelName { get; set; }
        /// <summary>
        /// 子机型名称
        /// </summary>
        public string subModelName { get; set; }
        /// <summary>
        /// 子名称
        /// </summary>
        public string subName { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 左耳图片
        /// </summary>
        public string imageIdL { get; set; }
        /// <summary>
        /// 右耳图片
        /// </summary>
        public string imageIdR { get; set; }

        /// <summary>
        /// 电池片
        /// </summary>
        public string earplug { get; set; }
        /// <summary>
        /// 受话器名称
        /// </summary>
        public string receiver { get; set; }
        /// <summary>
        /// 特点
        /// </summary>
        public string features { get; set; }
        /// <summary>
        /// 机型描述
        /// </summary>
        public string describe { get; set; }
        /// <summary>
        /// 左耳图片（远端地址）
        /// </summary>
        public string imageUrlL { get; set; }
        /// <summary>
        /// 右耳图片（远端地址）
        /// </summary>
        public string imageUrlR { get; set; }
        public string aid { get; set; }
        public long? infoId { get; set; }
        public long? sessionId { get; set; }
        /// <summary>
        /// 保存记录 1-左 2-右 3-双耳
        /// </summary>
        public int ear { get; set; }
    }
    /// <summary>
    /// One Bluetooth scan result prepared for data binding. Every setter stores the value and
    /// raises PropertyChanged only when the new value differs, so reassigning the same value causes
    /// no refresh. Strings are compared by content.
    /// </summary>
    public class ScanBleModelDto : INotifyPropertyChanged
    {
        private string _name;
        /// <summary>
        /// These backing fields are public, so writing one directly changes the value without
        /// raising PropertyChanged, and a bound view keeps showing the old value.
        /// </summary>
        public int _signal;
        public string _mac;
        public int _channel;
        public string _location;
        public string _locationColor;
        public string _chipType;
        public bool _BtnIsEnabled;

        public string _aidType;

        private string _image;

        //A16芯片类型
        private bool _isA16;

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {

                    _name = value;
                    // The literal must equal the property name exactly; a binding that listens for
                    // a different name never refreshes.
                    OnPropertyChanged("name");
                }
            }
        }

        public int signal
        {
            get
            {
                return _signal;
            }
            set
            {
                if (_signal != value)
                {
                    _signal = value;
                    OnPropertyChanged("signal");
                }
            }
        }

        public string mac
        {
            get
            {
                return _mac;
            }
            set
            {
                if (_mac != value)
                {
                    _mac = value;
                    OnPropertyChanged("mac");
                }
            }
        }

        public int channel
        {
            get
            {
                return _channel;
            }
            set
            {
                if (_channel != value)
                {
                    _channel = value;
                    OnPropertyChanged("channel");
                }
            }
        }

        public string location
        {
            get
            {
                return _location;
            }
            set
            {
                if (_location != value)
                {
                    _location = value;
                    OnPropertyChanged("location");
                }
            }
        }

        public string locationColor
        {
            get
            {
                return _locationColor;
            }
            set
            {
                if (_locationColor != value)
                {
                    _locationColor = value;
                    OnPropertyChanged("locationColor");
                }
            }
        }

        public string chipType
        {
            get
            {
                return _chipType;
            }
            set
            {
                if (_chipType != value)
                {
                    _chipType = value;
                    OnPropertyChanged("chipType");
                }
            }
        }

        /// <summary>
        /// Starts false, the default for a bool field, until a caller enables it.
        /// </summary>
        public bool BtnIsEnabled
        {
            get
            {
                return _BtnIsEnabled;
            }
            set
            {
                if (_BtnIsEnabled != value)
                {
                    _BtnIsEnabled = value;
                    OnPropertyChanged("BtnIsEnabled");
                }
            }
        }

        public string aidType
        {
            get
            {
                return _aidType;
            }
            set
            {
                if (_aidType != value)
                {
                    _aidType = value;
                    OnPropertyChanged("aidType");
                }
            }
        }

        public string image
        {
            get
            {
                return _image;
            }
            set
            {
                if (_image != value)
                {
                    _image = value;
                    OnPropertyChanged("image");
                }
            }
        }

        //A16芯片标志
        public bool IsA16
        {
            get
            {
                return _isA16;
            }
            set
            {
                if (_isA16 != value)
                {
                    _isA16 = value;
                    OnPropertyChanged("IsA16");
                }
            }
        }

        /// <summary>
        /// Null while nothing is subscribed.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Virtual, so a subclass can add work around each notification, but an override must still
        /// call the base method for subscribers to be notified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call turns a raise with no subscribers into a no-op instead of
            // a NullReferenceException.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Ear is a string here, whereas the other records use an int ear code.
    /// </summary>
    public class GetHearingAidConfInfoDto
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber { get; set; }

        public string Ear { get; set; }
    }

    /// <summary>
    /// Has no members, so it serializes as an empty object.
    /// </summary>
    public class GetPatientInfoDto
    {

    }


    /// <summary>
    /// Full patient record. birthday is held as text, while createTime and updateTime are DateTime
    /// values.
    /// </summary>
    public class GetPatientInfoResuult
    {
        /// <summary>
        /// 编号
        /// </summary>
        public long infoId { get; set; }
        /// <summary>
        /// 名
        /// </summary>
        public string firstName { get; set; }
        /// <summary>
        /// 姓
        /// </summary>
        public string lastName { get; set; }
        /// <summary>
        /// 国家
        /// </summary>
        public string country { get; set; }
        /// <summary>
        /// 城市
        /// </summary>
        public string city { get; set; }
        /// <summary>
        /// 省份
        /// </summary>
        public string province { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        public string birthday { get; set; }
        /// <summary>
        /// 性别 1-男 2-女 未知-0
        /// </summary>
        public int gender { get; set; }
        /// <summary>
        /// 家庭电话
        /// </summary>
        public string homeTelephone { get; set; }
        /// <summary>
        /// 工作电话
        /// </summary>
        public string workTelephone { get; set; }
        /// <summary>
        /// 移动电话
        /// </summary>
        public string mobileTelePhone { get; set; }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string email { get; set; }
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string postalCode { get; set; }
        /// <summary>
        /// 邮寄地址1
        /// </summary>
        public string address1 { get; set; }
        /// <summary>
        /// 邮寄地址2
        /// </summary>
        public string address2 { get; set; }
        /// <summary>
        /// 邮寄地址3
        /// </summary>
        public string address3 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createTime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime updateTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createBy { get; set; }
    }
    /// <summary>
    /// Row for a patient list. Age and ganderStr sit beside birthday and gender, but nothing here
    /// derives them, so whoever fills the row must keep each pair consistent. updateTime is text
    /// here.
    /// </summary>
    public class UserInfoResult
    {
        /// <summary>
        /// 信息ID
        /// </summary>
        public long infoId { get; set; }
        /// <summary>
        /// 原顺序
        /// </summary>
        public int index { get; set; }
        /// <summary>
        /// 名
        /// </summary>
        public string firstName { get; set; }
        /// <summary>
        /// 姓
        /// </summary>
        public string lastName { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string updateTime { get; set; }
        /// <summary>
        /// 步骤
        /// </summary>
        public string stepName { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        public string birthday { get; set; }
        /// <summary>
        /// 年龄 
        /// </summary>
        public int Age { get; set; }
        /// <summary>
        /// 性别 1-男 2-女 未知-0
        /// </summary>
        public int gender { get; set; }
        /// <summary>
        /// 性别string
        /// </summary>
        public string ganderStr { get; set; }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// Holds all of this patient's sessions, with sessionResultDtoselect as the chosen one.
        /// Nothing here checks that the chosen session is in the list or belongs to infoId.
        /// </summary>
        public List<PatientSessionResultDto> sessionResultDtoList { get; set; }

        public PatientSessionResultDto sessionResultDtoselect { get; set; }

    }
    /// <summary>
    /// step and stepName are set independently, so changing step also needs the name updated;
    /// createTime is text.
    /// </summary>
    public class PatientSessionResultDto
    {
        /// <summary>
        /// 原顺序
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 历史编号
        /// </summary>
        public long sessionId { get; set; }
        public long infoId { get; set; }
        /// <summary>
        /// 步骤
        /// </summary>
        public int step { get; set; }
        /// <summary>
        /// 步骤名称
        /// </summary>
        public string stepName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createTime { get; set; }
    }
    /// <summary>
    /// Set of ids linking a patient, session, audiogram and fitting. Each is nullable, so an id
    /// that is not yet known stays null rather than 0.
    /// </summary>
    public class PublicDataInfo
    {
        /// <summary>
        /// 患者信息编号
        /// </summary>
        public long? infoId { get; set; }
        /// <summary>
        /// 历史编号
        /// </summary>
        public long? sessionId { get; set; }
        /// <summary>
        /// 听阈编号
        /// </summary>
        public int? audiogramId { get; set; }
        /// <summary>
        /// 配适参数编号
        /// </summary>
        public int? fittingId { get; set; }
        public string session_hearing_aids_id { get; set; }
    }
    /// <summary>
    /// One stored audiogram, keyed by audiogramId and linked through infoId and sessionId. Its
    /// audiogrammodel arrays stay null when they are not filled.
    /// </summary>
    public class AudiogramInfoResuult
    {
        /// <summary>
        /// 编号
        /// </summary>
        public long audiogramId { get; set; }
        /// <summary>
        /// 信息ID
        /// </summary>
        public long infoId { get; set; }
        /// <summary>
        /// 历史编号
        /// </summary>
        public long sessionId { get; set; }
        /// <summary>
        /// 佩戴耳状态
        /// </summary>
        public int ear { get; set; }
       
        public audiogrammodel[] ac { get; set; }
        public audiogrammodel[] bc { get; set; }
        public audiogrammodel[] mcl { get; set; }
        public audiogrammodel[] ucl { get; set; }
        public audiogrammodel[] noah4Guid { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createTime { get; set; }
        /// <summary>
        /// 操作ID
        /// </summary>
        public System.Guid requestId { get; set; }
    }


    /// <summary>
    /// Links a hearing aid, identified by the aid string, to a patient through infoId and to a
    /// configured model through modelId; both ids are nullable.
    /// </summary>
    public class PatientHearingAidsInfoModelDto
    {
        /// <summary>
        /// 如果为 A16助听器，aid 中的 mac 需要取所有字段中的 hwAddress 字段，待配置硬件 aid 的信息如下：
        /// {
        ///   "name": "male_wajier_recharge",
        ///   "mac": "9C:ED:E7:94:1F:28",
        ///   "hwAddress": "90:12:C8:BF:2E:17",
        ///   "aidType": "left",
        ///   "systemParamVersion": "V1.0"
        /// }
        /// 
        /// </summary>
        public string aid { get; set; }
        /// <summary>
        /// 患者信息编号
        /// </summary>
        public long? infoId { get; set; }
        /// <summary>
        /// 配置模型设置的编号
        /// </summary>
        public long? modelId { get; set; }
        /// <summary>
        /// 保存记录 1-左 2-右 3-双耳
        /// </summary>
        public int ear { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>

        public DateTime createTime { get; set; }
        /// <summary>
        /// 0-保存和上传 1-未上传 可用于更改配适参数
        /// </summary>
        public int isUpload { get; set; }
        /// <summary>
        /// 操作ID
        /// </summary>
        public System.Guid requestId { get; set; }

    }

    /// <summary>
    /// These three wrappers each hold one id under a different property name, so each matches only
    /// a reply that uses that exact key.
    /// </summary>
    public class ReturnModelId
    {
        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
    }
    public class ReturnInfoId
    {
        /// <summary>
        /// ID
        /// </summary>
        public long infoId { get; set; }
    }
    public class ReturnsessionId
    {
        /// <summary>
        /// ID
        /// </summary>
        public long sessionId { get; set; }
    }
    /// <summary>
    /// Generic outcome: a success flag, an Id, and an optional Msg that is null when not sent.
    /// </summary>
    public class ReturnModel
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool success { get; set; }
        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string? Msg { get; set; }
    }

    /// <summary>
    /// Ids that are not set read 0, so callers should check success before using them.
    /// </summary>
    public class GetPatientInfo
    {
        public bool success { get; set; }
        public long sessionId { get; set; }
        public long infoId { get; set; }
    }
}
