/*
 * Data models for target curves, the fitting assistant, hearing-aid catalog entries and the DSP
 * parameter tree. DSPinfoModel is the root of that tree: it holds global settings, a pt array,
 * agco and knock objects, and one Program_configsItem per program, each with its own afc object
 * and wdrc array. conf_dspModel wraps a DSPinfoModel with fields naming the protocol type, chip
 * type, command, channel, mode and program index, and conf_dspModelA16 does the same for a Cfg.
 * Result models come in pairs that differ only in the cfg type, and the tree models nest lists of
 * their own type to form hierarchies.
 */
using System;
using System.Collections.Generic;

namespace NorriRen.Net.Model.Data
{
    public class AlgorithmInfoModel
    {
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Algorithmdata
    {
        public List<AlgorithmInfoModel> data { get; set; }
    }
    public class AlgorithListInfo
    {
        public List<double> list { get; set; }
    }
    /// <summary>
    /// Curve result with a DSPinfoModel cfg; curveDataInfoModelA16 has the same members with a Cfg.
    /// Nothing here ties the lengths of yMax, ratio and the row lists to each other, so consumers
    /// must check them.
    /// </summary>
    public class curveDataInfoModel
    {
        public double[] yMax { get; set; }
        public List<double[]> gainTable { get; set; }
        public List<double[]> curve { get; set; }
        public List<double[]> curveGain { get; set; }
        /// <summary>
        /// protocolIndexs
        /// </summary>
        public protocolIndexs[] protocolIndexs { get; set; }
        public DSPinfoModel cfg { get; set; }
        public double[] ratio { get; set; }
    }
    public class curveDataInfoModelA16
    {
        public double[] yMax { get; set; }
        public List<double[]> gainTable { get; set; }
        public List<double[]> curve { get; set; }
        public List<double[]> curveGain { get; set; }
        /// <summary>
        /// protocolIndexs
        /// </summary>
        public protocolIndexs[] protocolIndexs { get; set; }
        public Cfg cfg { get; set; }
        public double[] ratio { get; set; }
    }
    /// <summary>
    /// Flat form of an assistant topic, where topId and level place it in a hierarchy.
    /// fitting_assistantTreeModel is the same record with a treeList of children.
    /// </summary>
    public class fitting_assistantTopModel
    {
        public long assistantTopId { get; set; }
        public string title { get; set; }
        public int level { get; set; }
        public long topId { get; set; }
        public string createTime { get; set; }
    }

    public class fitting_assistantTreeModel
    {
        public long assistantTopId { get; set; }
        public string title { get; set; }
        public int level { get; set; }
        public long topId { get; set; }
        public string createTime { get; set; }
        /// <summary>
        /// Recursive: each child can hold its own treeList. The list is null until assigned, so
        /// code that walks the tree must treat null as a leaf.
        /// </summary>
        public List<fitting_assistantTreeModel> treeList { get; set; }
    }
    /// <summary>
    /// A question with its suggestion; isOnline is an int flag rather than a bool.
    /// </summary>
    public class fitting_assistantModel
    {
        public long assistantId { get; set; }
        public int theme { get; set; }
        public string question { get; set; }
        public long questionType { get; set; }
        public string suggest { get; set; }
        public string createTime { get; set; }
        //是否上线
        public int isOnline { get; set; }
    }
    public class fitting_assistantModelTree
    {
        public long assistantId { get; set; }
        public int theme { get; set; }
        public string question { get; set; }
        public long questionType { get; set; }
        public string suggest { get; set; }
        public string createTime { get; set; }
        //是否上线
        public int isOnline { get; set; }
        /// <summary>
        /// Nested entries of the same type, null until assigned, like treeList above.
        /// </summary>
        public List<fitting_assistantModelTree> DataList { get; set; }
    }

    /// <summary>
    /// Assistant result made of a protocolIndexs list and a DSPinfoModel; the A16 class below
    /// carries a Cfg instead.
    /// </summary>
    public class Assistant_FittingModel
    {
        /// <summary>
        /// protocolIndexs
        /// </summary>
        public protocolIndexs[] protocolIndexs { get; set; }
        public DSPinfoModel cfg { get; set; }
    }
    public class Assistant_FittingModelA16
    {
        /// <summary>
        /// protocolIndexs
        /// </summary>
        public protocolIndexs[] protocolIndexs { get; set; }
        public Cfg cfg { get; set; }
    }

    /// <summary>
    /// Pairs a program number with an array of channel numbers. Several models declare a property
    /// with this same name whose type is an array of this class.
    /// </summary>
    public class protocolIndexs
    {
        /// <summary>
        /// 预设参数编号
        /// </summary>
        public int protocolIndex { get; set; }
        /// <summary>
        /// 通道数组
        /// </summary>
        public int[] channels { get; set; }
    }
    /// <summary>
    /// Links a language id to its translation file and a formulaType; isOnline is an int flag.
    /// </summary>
    public class LanguageModel
    {
        /// <summary>
        /// 语言标识
        /// </summary>
        public int languageId { get; set; }
        /// <summary>
        /// 语言缩写
        /// </summary>
        public string languageName { get; set; }
        /// <summary>
        /// 语言对应json文件
        /// </summary>
        public string translateFile { get; set; }
        /// <summary>
        /// 公式类型
        /// </summary>
        public int formulaType { get; set; }
        /// <summary>
        /// 是否上线
        /// </summary>
        public int isOnline { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
    }
    /// <summary>
    /// Same as curveDataInfoModelA16 but without gainTable.
    /// </summary>
    public class NewFittingModelA16
    {
        public double[] yMax { get; set; }
        public List<double[]> curve { get; set; }
        public List<double[]> curveGain { get; set; }
        /// <summary>
        /// protocolIndexs
        /// </summary>
        public protocolIndexs[] protocolIndexs { get; set; }
        public double[] ratio { get; set; }
        public Cfg cfg { get; set; }

    }
    /// <summary>
    /// Counterpart of NewFittingModelA16 with a DSPinfoModel cfg.
    /// </summary>
    public class NewFittingModelH01
    {
        public double[] yMax { get; set; }
        public List<double[]> curve { get; set; }
        public List<double[]> curveGain { get; set; }
        /// <summary>
        /// protocolIndexs
        /// </summary>
        public protocolIndexs[] protocolIndexs { get; set; }
        public double[] ratio { get; set; }
        public DSPinfoModel cfg { get; set; }

    }
    /// <summary>
    /// Catalog entry for a hearing-aid model. Its images array holds all pictures, and
    /// conf_imagesModel tags each one by type and ear.
    /// </summary>
    public class conf_modelModel
    {
        /// <summary>
        /// 型号ID
        /// </summary>
        public long modelId { get; set; }
        /// <summary>
        /// 系列ID
        /// </summary>
        public long seriesId { get; set; }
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
        /// 图片列表
        /// </summary>
        public conf_imagesModel[] images { get; set; }
        

    }

    /// <summary>
    /// Series record; createTime and updateTime are nullable, so a series can be stored without
    /// them.
    /// </summary>
    public class conf_seriesModel
    {
        /// <summary>
        /// 系列ID
        /// </summary>
        public long seriesId { get; set; }
        /// <summary>
        /// 系列名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 图片标识
        /// </summary>
        public string imageId { get; set; }
        /// <summary>
        /// 协议
        /// </summary>
        public string protocol { get; set; }
        /// <summary>
        /// 制造商
        /// </summary>
        public string manufacture { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? createTime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? updateTime { get; set; }
    }

    /// <summary>
    /// Members are public fields, not properties, so code that reads only properties sees none of
    /// them. path and remotePath give a local and an external location for the same picture.
    /// </summary>
    public class conf_imagesModel
    {
        /// <summary>
        /// 图片标识
        /// </summary>
        public string imageId;
        /// <summary>
        /// 图片名称
        /// </summary>
        public string imgName;
        /// <summary>
        /// 图片类型 1-左耳 2-右耳 3-整机 4-助手
        /// </summary>
        public int type;
        /// <summary>
        /// 图片的访问路径
        /// </summary>
        public string path;
        /// <summary>
        /// 图片外链
        /// </summary>
        public string remotePath;
        /// <summary>
        /// 图片耳朵
        /// </summary>
        public int ear;
    }

    /// <summary>
    /// Uses public fields like conf_imagesModel, with globalId as a string key.
    /// </summary>
    public class conf_globalModel
    {
        public string globalId;
        /// <summary>
        /// 助听器default
        /// </summary>
        public string name;
        /// <summary>
        /// 助手辅助建议
        /// </summary>
        public string describe;
    }
    /// <summary>
    /// dsp映射模型
    /// </summary>
    public class conf_dspModel
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid requestId { get; set; }
        /// <summary>
        /// 协议类型
        /// </summary>
        public string protocolType { get; set; } = "";
        /// <summary>
        /// 芯片类型
        /// </summary>
        public string chipType { get; set; } = "";
        /// <summary>
        /// 操作名字
        /// </summary>
        public string cmd { get; set; } = "";
        /// <summary>
        /// 通道号
        /// </summary>
        public int? channel { get; set; } = 0;

        /// <summary>
        /// 模式
        /// </summary>
        public int? mode { get; set; } = 0;
        /// <summary>
        /// program编号
        /// </summary>
        public int? protocolIndex { get; set; } = 0;
        /// <summary>
        /// DI0 and DI1 start as empty strings, so they are never null on a new instance. The int?
        /// members above start at 0 and become null only when set to null explicitly or by a reply
        /// that sends null.
        /// </summary>
        public string DI0 { get; set; } = "";
        public string DI1 { get; set; } = "";
        /// <summary>
        /// Created on construction, so cfg is non-null, but its contents are all zero until filled
        /// in.
        /// </summary>
        public DSPinfoModel cfg { get; set; } = new DSPinfoModel();
    }

    /// <summary>
    /// Command codes are held as hex text with setters, so any instance can be changed; a consumer
    /// has to parse the text to get the numeric code.
    /// </summary>
    public class Protocol_Command
    {
        public string Protocol_Command_Save { get; set; } = "0x01";
        public string Protocol_Command_Get_Log { get; set; } = "0x02";
        public string Protocol_Command_Mute { get; set; } = "0x03";
        public string Protocol_Command_Unmute { get; set; } = "0x04";
        public string Protocol_Command_Refresh { get; set; } = "0x05";
        public string Protocol_Command_Reset { get; set; } = "0x07";
        public string Protocol_Command_Get_ID { get; set; } = "0x0A";
        public string Protocol_Command_Straight_Mode_Cut { get; set; } = "0x0B";
        public string Protocol_Command_SPL_Mode_Cut { get; set; } = "0x0c";
    }
    /// <summary>
    /// Element type of DSPinfoModel.pt; both values default to 0.
    /// </summary>
    public class PtItem
    {
        // 音量
        public int db { get; set; } = 0;
        // 周期
        public int period { get; set; } = 0;
    }
    /// <summary>
    /// Values start at 0 like every DSP setting here. DSPinfoModel.agco is an instance of this
    /// class while WdrcItem.agco is a plain int, so the same name means different things at the two
    /// levels.
    /// </summary>
    public class Agco
    {
        /// <summary>
        /// 启动时间
        /// </summary>
        public int attack_ms { get; set; } = 0;
        /// <summary>
        /// 释放时间
        /// </summary>
        public int release_ms { get; set; } = 0;
        /// <summary>
        /// 反馈最大增益
        /// </summary>
        public int rm_db { get; set; } = 0;

    }
    /// <summary>
    /// enabled is an int, not a bool, as are the other on/off settings in this tree.
    /// </summary>
    public class Knock
    {
        /// <summary>
        /// 敲击反馈控制启用
        /// </summary>
        public int enabled { get; set; } = 0;
        /// <summary>
        /// 敲击反馈时间
        /// </summary>
        public int times { get; set; } = 0;
        /// <summary>
        /// 敲击反馈时间 ms
        /// </summary>
        public int doubleerval_ms { get; set; } = 0;
    }
    /// <summary>
    /// phi1 to phi3 and gain are doubles and the counts are ints; all default to 0.
    /// </summary>
    public class Afc
    {
        /// <summary>
        /// 相位旋转0
        /// </summary>
        public double phi1 { get; set; } = 0;
        /// <summary>
        /// 相位旋转0
        /// </summary>
        public double phi2 { get; set; } = 0;
        /// <summary>
        /// 相位旋转0
        /// </summary>
        public double phi3 { get; set; } = 0;
        /// <summary>
        /// 每次反馈相位旋转次数
        /// </summary>
        public int phase_count { get; set; } = 0;
        /// <summary>
        /// 每次反馈幅度衰减次数
        /// </summary>
        public int mag_count { get; set; } = 0;
        /// <summary>
        /// 相位反馈重复检查帧数
        /// </summary>
        public int depress_frame { get; set; } = 0;
        /// <summary>
        /// 反馈幅度衰减
        /// </summary>
        public double gain { get; set; } = 0;
    }
    /// <summary>
    /// Settings for one channel, with one held per channel in Program_configsItem.wdrc. Nothing
    /// here checks that lower_threshold stays below upper_threshold or that compress_ratio is
    /// nonzero.
    /// </summary>
    public class WdrcItem
    {
        /// <summary>
        /// 低压缩阈值
        /// </summary>
        public int lower_threshold { get; set; } = 0;
        /// <summary>
        /// 低电平增益
        /// </summary>
        public int low_level_gain { get; set; } = 0;
        /// <summary>
        /// 高压缩阈值
        /// </summary>
        public int upper_threshold { get; set; } = 0;
        /// <summary>
        /// 压缩比
        /// </summary>
        public double compress_ratio { get; set; } = 0;
        /// <summary>
        /// 噪声门限值
        /// </summary>
        public int squelch_threshold { get; set; } = 0;
        /// <summary>
        /// 噪声门限比
        /// </summary>
        public double squelch_ratio { get; set; } = 0;
        /// <summary>
        /// 是否启用自动抗反馈
        /// </summary>
        public int agco { get; set; } = 0;
        /// <summary>
        /// 启动时间
        /// </summary>
        public int attack_time_ms { get; set; } = 0;
        /// <summary>
        /// 释放时间
        /// </summary>
        public int release_time_ms { get; set; } = 0;
    }
    /// <summary>
    /// One program's settings. afc starts as a new Afc and wdrc as a zero-length array, so both are
    /// non-null, but eq has no initializer and stays null until set.
    /// </summary>
    public class Program_configsItem
    {
        /// <summary>
        /// 预放大增益（左）
        /// </summary>
        public int pre_amplifier_0 { get; set; } = 0;
        /// <summary>
        /// 预放大增益（右）
        /// </summary>
        public int pre_amplifier_1 { get; set; } = 0;
        /// <summary>
        /// 去噪音系数
        /// </summary>
        public double denoise_alpha { get; set; } = 0;
        /// /// <summary>
        /// 去噪音系数2
        /// </summary>
        public double denoise_beta { get; set; } = 0;
        /// <summary>
        /// 是否启用频谱滤波
        /// </summary>
        public int denoise_enabled { get; set; } = 0;
        /// <summary>
        /// 去噪系数
        /// </summary>
        public int denoise_coeff { get; set; } = 0;
        /// <summary>
        /// 去噪方式
        /// </summary>
        public int denoise_template_update_ms { get; set; } = 0;
        /// <summary>
        /// 自动抑制反馈控制
        /// </summary>
        public int afc_enabled { get; set; } = 0;
        /// <summary>
        /// 放大模式
        /// </summary>
        public int pi_mode { get; set; } = 0;
        /// <summary>
        /// 压缩模式启用延后
        /// </summary>
        public int wdrc_enabled { get; set; } = 0;
        /// <summary>
        /// Created on construction, so a program's afc is never null unless replaced with null.
        /// </summary>
        public Afc afc { get; set; } = new Afc();
        /// <summary>
        /// 通道参数
        /// </summary>
        public WdrcItem[] wdrc { get; set; } = new List<WdrcItem>().ToArray();
        /// <summary>
        /// 频滤波return_down_list的结果
        /// </summary>
        public int[] eq { get; set; }
    }

    /// <summary>
    /// Every scalar starts at 0, pt and program_configs start empty, and agco and knock start as
    /// fresh objects. A new instance is therefore fully non-null but describes no programs.
    /// </summary>
    public class DSPinfoModel
    {
        /// <summary>
        /// 程序数量
        /// </summary>
        public int programs { get; set; } = 0;
        /// <summary>
        /// 默认的程序
        /// </summary>
        public int default_program { get; set; } = 0;
        /// <summary>
        /// 是否自保存开关
        /// </summary>
        public int autosave { get; set; } = 0;
        /// <summary>
        /// GPIO控制
        /// </summary>
        public int gpio { get; set; } = 0;
        /// <summary>
        /// 音量控制启用
        /// </summary>
        public int vc_enabled { get; set; } = 0;
        /// <summary>
        /// 音量控制类型
        /// </summary>
        public int vc_mode { get; set; } = 0;
        /// <summary>
        /// 模拟量控制对应的电压范围(0-3.3V(默认0)，0-2.2V(1))
        /// </summary>
        public int vc_analog_range { get; set; } = 0;
        /// <summary>
        /// 数字量序列步阶(默认0.25)
        /// </summary>
        public double vc_digital_step_size { get; set; } = 0;
        /// <summary>
        /// 数字量序列的步数(默认15)
        /// </summary>
        public int vc_digital_steps { get; set; } = 0;
        /// <summary>
        /// 数字量序列开机的初始位置(默认8)
        /// </summary>
        public int vc_digital_poweron_position { get; set; } = 0;

        /// <summary>
        /// 虚拟音量控制模式
        /// </summary>
        public int vc_max_mode { get; set; } = 0;

        /// <summary>
        /// 助听器总增益
        /// </summary>
        public int overall_gain { get; set; } = 0;
        /// <summary>
        /// 音频源类型(0 麦克风；1 无线5。8g;2无限2.4g)
        /// </summary>
        public int ps_mode { get; set; } = 0;
        /// <summary>
        /// 每段音量所在位置对应的响度(默认为[11, 5]dB,[8, 5]dB,[5, 5]dB,[2, 5]dB,[1, 5]dB,[-2, 5]dB,[-5, 5]dB,[-8, 5]dB,[-11, 5]dB,[-14, 5]dB,[-17, 5]dB,[-20, 5]dB,[-23, 5]dB,[-26, 5]dB,[-30, 5]dB)
        /// </summary>
        public PtItem[] pt { get; set; } = new List<PtItem>().ToArray();
        /// <summary>
        /// 开机时音量（0-18）
        /// </summary>
        public int initial_volumn { get; set; } = 0;
        /// <summary>
        /// 上电完成后静音时间(ms)（默认3000）
        /// </summary>
        public int delay_until { get; set; } = 0;
        /// <summary>
        /// 是否启用log记录
        /// </summary>
        public int log_enabled { get; set; } = 0;
        /// <summary>
        /// log记录间隔
        /// </summary>
        public int log_doubleerval { get; set; } = 0;
        /// <summary>
        /// 低电压电池警告
        /// </summary>
        public int low_power_warning_enabled { get; set; } = 0;

        /// <summary>
        /// 反馈对应的电压阈值 （范围【1.0， 4.2】）
        /// </summary>
        public double low_power_warning_threshold { get; set; } = 0;

        /// <summary>
        /// 低电压持续提示间隔
        /// </summary>
        public int low_power_warning_doubleerval { get; set; } = 0;
        /// <summary>
        /// 助听器反馈启用
        /// </summary>
        public Agco agco { get; set; } = new Agco();
        /// <summary>
        /// 敲击反馈控制
        /// </summary>
        public Knock knock { get; set; } = new Knock();
        /// <summary>
        /// One entry per program. Whoever fills this array must set programs to match, because
        /// nothing keeps the count equal to program_configs.Length.
        /// </summary>
        public Program_configsItem[] program_configs { get; set; } = new List<Program_configsItem>().ToArray();
    }
    /// <summary>
    /// Same as conf_dspModel plus an ear string, with a Cfg instead of a DSPinfoModel; cfg is
    /// likewise created on construction.
    /// </summary>
    public class conf_dspModelA16
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid requestId { get; set; }
        /// <summary>
        /// 协议类型
        /// </summary>
        public string protocolType { get; set; } = "";
        /// <summary>
        /// 芯片类型
        /// </summary>
        public string chipType { get; set; } = "";
        /// <summary>
        /// 操作名字
        /// </summary>
        public string cmd { get; set; } = "";
        /// <summary>
        /// 通道号
        /// </summary>
        public int? channel { get; set; } = 0;

        /// <summary>
        /// 模式
        /// </summary>
        public int? mode { get; set; } = 0;
        /// <summary>
        /// program编号
        /// </summary>
        public int? protocolIndex { get; set; } = 0;
        public string DI0 { get; set; } = "";
        public string DI1 { get; set; } = "";
        /// <summary>
        /// Held as text, unlike the int ear codes used elsewhere; defaults to empty.
        /// </summary>
        public string ear { get; set; } = "";
        public Cfg cfg { get; set; } = new Cfg();

    }
    /// <summary>
    /// LanguageInfo and BleTypeInfo below share the same Id and Name shape.
    /// </summary>
    public class LanguageInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }
    public class BleTypeInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }
}
