/*
 * Lightweight records the UI keeps for patients, sessions, audiograms, fitted hearing aids,
 * scanned devices and target curves, linked by shared infoId and sessionId values. Audiogram and
 * curve data are held as LiveChartsCore ObservableValue lists, and a chart bound to them redraws
 * when a value changes.
 */
using NorriRen.Net.Model.Data;
using LiveChartsCore.Defaults;
using System.Collections.Generic;

namespace NorriRen.Net.Model.ViewModels.OVERALL
{
    public class OverallParameter
    {
    }

    public class Overall_Prent
    {
        public long infoId { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
    }

    public class Overall_Session
    {

        public long sessionId { get; set; }
        public long infoId { get; set; }
        public int step { get; set; }
    }

    public class Overall_Audiogram
    {
        public long audiogramId { get; set; }
        public long sessionId { get; set; }
        public long infoId { get; set; }
        public long ear { get; set; }
        /// <summary>
        /// These four lists are public fields rather than properties and have no initializer, so
        /// they start null and are skipped by code that reflects only over properties.
        /// </summary>
        public List<ObservableValue> ac;
        public List<ObservableValue> bc;
        public List<ObservableValue> mcl;
        public List<ObservableValue> ucl;
    }

    public class Overall_Hearing_Aid
    {
        public long id { get; set; }
        /// <summary>
        /// Both ids are nullable, so a hearing-aid record can exist before it is tied to a patient
        /// or a session.
        /// </summary>
        public long? sessionId { get; set; }
        public long? infoId { get; set; }
        public int ear { get; set; }
        public string aid { get; set; }
        public string seriesName { get; set; }
        public string name { get; set; }
        public string receiver { get; set; }
        public string earplug { get; set; }
        public string path { get; set; }
    }

    //配适那边从stp适配那抽出来的表
    public class Overall_Fitting
    {
        public DSPinfoModel dSPinfoModel { get; set; }
        public int ModelId { get; set; }
    }

    //命中率计算的BLE数据
    public class Overall_Ble
    {
        public string Mac { get; set; }
        public string Name { get; set; }
        public string Dfu { get; set; }
        public string productType { get; set; }
        public string blelype { get; set; }
        public string chiplype { get; set; }

        public string aidType { get; set; }
    }

    //曲线保存的数据
    public class Targetcurve
    {
        /// <summary>
        /// Like the audiogram lists, these are fields rather than properties and stay null until
        /// assigned.
        /// </summary>
        public List<LiveChartsCore.Defaults.ObservableValue> curve50;
        public List<LiveChartsCore.Defaults.ObservableValue> curve65;
        public List<LiveChartsCore.Defaults.ObservableValue> curve80;
    }
}
