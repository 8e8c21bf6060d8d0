/*
 * Keeps a 17-band equaliser per ear in step with each hearing aid's configuration held on
 * MianViewModel.VM, and fills the chart series. GetEqByinitialize copies the chosen program's eq
 * array into the eql_ and eqr_ band fields. SetEqList does the reverse: it writes a new array back
 * into program_configs[model] and calls SengDspMsg, which wraps the whole ear configuration in a
 * request and queues it for that ear. DispatcherTimer_Tick drains those queues and the denoise
 * queues through IBleOperationServices.Data, taking at most one entry from each queue per tick.
 * denoise_coeff_load maps the stored noise-reduction and feedback values onto the per-ear
 * selections, and ear 1 means left and ear 0 means right throughout.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using HandyControl.Controls;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices.Ble;
using NorriRen.Region.Services;
using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.VisualElements;
using LiveChartsCore.SkiaSharpView.WPF;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;


namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    /// <summary>
    /// 微调
    /// </summary>
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// Appends one ObservablePoint per item to the series chosen by type, so calling it twice
        /// with the same type doubles that series instead of replacing it. An unknown type adds
        /// nothing. The x value passes through unchanged, and y is rounded to two decimals by
        /// formatting with "0.00" and parsing back in the same current culture. For example,
        /// 12.3456 becomes "12.35" and then 12.35.
        /// </summary>
        public void GetTargetCruveParameter(List<AlgorithmInfoModel> dlist , string type)
        {
            try
            {
                switch (type)
                {
                    case nameof(observableValuesleft50):
                        foreach (var item in dlist)
                        {
                            ObservablePoint observablePoint = new ObservablePoint(item.x, (double)double.Parse(item.y.ToString("0.00")));
                            observableValuesleft50.Add(observablePoint);
                        }
                        break;
                    // This key is a string literal rather than a nameof, and its points go to
                    // observableValueseft65.
                    case "observableValuesleft65":
                        foreach (var item in dlist)
                        {
                            ObservablePoint observablePoint = new ObservablePoint(item.x, (double)double.Parse(item.y.ToString("0.00")));
                            observableValueseft65.Add(observablePoint);
                        }
                        break;
                    case nameof(observableValuesleft80):
                        foreach (var item in dlist)
                        {
                            ObservablePoint observablePoint = new ObservablePoint(item.x, (double)double.Parse(item.y.ToString("0.00")));
                            observableValuesleft80.Add(observablePoint);
                        }
                        break;

                    case nameof(observableValuesright50):
                        foreach (var item in dlist)
                        {
                            ObservablePoint observablePoint = new ObservablePoint(item.x, (double)double.Parse(item.y.ToString("0.00")));
                            observableValuesright50.Add(observablePoint);
                        }
                        break;
                    case nameof(observableValuesright65):
                        foreach (var item in dlist)
                        {
                            ObservablePoint observablePoint = new ObservablePoint(item.x, (double)double.Parse(item.y.ToString("0.00")));
                            observableValuesright65.Add(observablePoint);
                        }
                        break;
                    case nameof(observableValuesright80):
                        foreach (var item in dlist)
                        {
                            ObservablePoint observablePoint = new ObservablePoint(item.x, (double)double.Parse(item.y.ToString("0.00")));
                            observableValuesright80.Add(observablePoint);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception w)
            {
                // Any exception is passed on to the caller, and points already appended before the
                // failure stay in the series.
                throw w;
            }

        }


        /// <summary>
        /// 快速配置图表参数
        /// </summary>
        public Axis[] XAxes { get; set; }

        /// <summary>
        /// 设置Eq数值同时下发
        /// </summary>
        public void SetEqList(int channel, int ear)
        {
            try
            {
                // Ear 1 is the left aid and ear 0 the right; any other value stores nothing and
                // sends nothing.
                if (ear == 1)
                {
                    // Band order matters. eql_1 lands at index 0 and eql_17 at index 16, the same
                    // positions GetEqByinitialize reads back, so the stored array always has 17
                    // entries.
                    List<int> eqlist = new List<int>();
                    eqlist.Add(eql_1);
                    eqlist.Add(eql_2);
                    eqlist.Add(eql_3);
                    eqlist.Add(eql_4);
                    eqlist.Add(eql_5);
                    eqlist.Add(eql_6);
                    eqlist.Add(eql_7);
                    eqlist.Add(eql_8);
                    eqlist.Add(eql_9);
                    eqlist.Add(eql_10);
                    eqlist.Add(eql_11);
                    eqlist.Add(eql_12);
                    eqlist.Add(eql_13);
                    eqlist.Add(eql_14);
                    eqlist.Add(eql_15);
                    eqlist.Add(eql_16);
                    eqlist.Add(eql_17);

                    // The program slot comes from the model field, not from a parameter, so the EQ
                    // goes into whichever program is current. The new array must be stored before
                    // SengDspMsg runs, because the request carries the whole left configuration
                    // rather than the band values on their own.
                    MianViewModel.VM.ASPinfoModel_left.program_configs[model].eq = eqlist.ToArray();
                    SengDspMsg(model, channel, ear);
                }
                if (ear == 0)
                {
                    List<int> eqlist = new List<int>();

                    eqlist.Add(eqr_1);
                    eqlist.Add(eqr_2);
                    eqlist.Add(eqr_3);
                    eqlist.Add(eqr_4);
                    eqlist.Add(eqr_5);
                    eqlist.Add(eqr_6);
                    eqlist.Add(eqr_7);
                    eqlist.Add(eqr_8);
                    eqlist.Add(eqr_9);
                    eqlist.Add(eqr_10);
                    eqlist.Add(eqr_11);
                    eqlist.Add(eqr_12);
                    eqlist.Add(eqr_13);
                    eqlist.Add(eqr_14);
                    eqlist.Add(eqr_15);
                    eqlist.Add(eqr_16);
                    eqlist.Add(eqr_17);
                    // The right ear follows the same store-then-send order, using the eqr_ fields
                    // and the right configuration.
                    MianViewModel.VM.ASPinfoModel_right.program_configs[model].eq = eqlist.ToArray();
                    SengDspMsg(model, channel, ear);
                }
            }
            catch (Exception s)
            {
                throw s;
            }
         
        }
        /// <summary>
        /// 请求Eq数值
        /// </summary>
        public void GetEqByinitialize(int model)
        {
            try
            {
                // Here the model parameter, not the field, picks the program. Each side loads
                // independently. A missing left configuration leaves the eql_ fields as they were
                // and makes Visibliltty_left visible, while the right side still loads.
                if (MianViewModel.VM.ASPinfoModel_left != null)
                {
                    // The array must hold at least 17 values. A shorter one throws
                    // IndexOutOfRangeException partway through, after the bands before the failing
                    // index have already been assigned, and the exception reaches the caller.
                    int[] eql = MianViewModel.VM.ASPinfoModel_left.program_configs[model].eq;
                    eql_1 = eql[0];
                    eql_2 = eql[1];
                    eql_3 = eql[2];
                    eql_4 = eql[3];
                    eql_5 = eql[4];
                    eql_6 = eql[5];
                    eql_7 = eql[6];
                    eql_8 = eql[7];
                    eql_9 = eql[8];
                    eql_10 = eql[9];
                    eql_11 = eql[10];
                    eql_12 = eql[11];
                    eql_13 = eql[12];
                    eql_14 = eql[13];
                    eql_15 = eql[14];
                    eql_16 = eql[15];
                    eql_17 = eql[16];

                }
                else
                {
                    Visibliltty_left = Visibility.Visible;
                }
                // The right side is handled on its own: a null right configuration only makes
                // Visibliltty_right visible and does not stop the left values already loaded.
                if (MianViewModel.VM.ASPinfoModel_right != null)
                {
                    int[] eqr = MianViewModel.VM.ASPinfoModel_right.program_configs[model].eq;
                    eqr_1 = eqr[0];
                    eqr_2 = eqr[1];
                    eqr_3 = eqr[2];
                    eqr_4 = eqr[3];
                    eqr_5 = eqr[4];
                    eqr_6 = eqr[5];
                    eqr_7 = eqr[6];
                    eqr_8 = eqr[7];
                    eqr_9 = eqr[8];
                    eqr_10 = eqr[9];
                    eqr_11 = eqr[10];
                    eqr_12 = eqr[11];
                    eqr_13 = eqr[12];
                    eqr_14 = eqr[13];
                    eqr_15 = eqr[14];
                    eqr_16 = eqr[15];
                    eqr_17 = eqr[16];
                }
                else
                {
                    Visibliltty_right = Visibility.Visible;
                }
            }
            catch (Exception w)
            {
                throw w;
            }
           
        }
        /// <summary>
        /// 发送指令到耳机
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="channel"></param>
        /// <param name="ear"></param>
        public void SengDspMsg(int mode, int channel, int ear)
        {
            try
            {
                // Each call builds a fresh request with its own Guid. protocolType, chipType,
                // protocolIndex and cmd are fixed values; only mode and channel vary between
                // calls.
                conf_dspModel conf_DspModel = new conf_dspModel();
                conf_DspModel.requestId = Guid.NewGuid();
                conf_DspModel.protocolType = "4";
                conf_DspModel.chipType = "1";
                conf_DspModel.mode = mode;
                conf_DspModel.channel = channel;
                conf_DspModel.protocolIndex = 28;
                conf_DspModel.cmd = "";

                if (ear == 1)
                {
                    // Ear 1 selects the left configuration, and every other value, not only 0,
                    // takes the right branch. cfg is set to the ear's entire configuration object,
                    // so all of its settings travel with the request.
                    conf_DspModel.cfg = MianViewModel.VM.ASPinfoModel_left;
                    // When the left aid is not connected, nothing is queued and the curve is not
                    // refreshed; only a notice is shown.
                    if (MianViewModel.VM.Overall_BleConn_Isleft)
                    {
                        // Caps the pending left EQ messages. With 6 already queued, the oldest is
                        // dropped before the new one is added, so this method keeps the queue at 6
                        // at most. During a burst of changes, the latest settings survive.
                        if (QueueEqMsg_left.Count > 5)
                        {
                            QueueEqMsg_left.Dequeue();
                            QueueEqMsg_left.Enqueue(conf_DspModel);
                            // The first argument to GetCurveDataByEar is 0 when SelectLocation.ID
                            // is 1 and 1 otherwise. The last two arguments (1, 0) go with the left
                            // ear and are mirrored as (0, 1) in the right branch.
                            if (SelectLocation.ID == 1)
                            {
                                GetCurveDataByEar(0, 1, 0);
                            }
                            else
                            {
                                GetCurveDataByEar(1, 1, 0);
                            }
                        }
                        else
                        {
                            QueueEqMsg_left.Enqueue(conf_DspModel);
                            if (SelectLocation.ID == 1)
                            {
                                GetCurveDataByEar(0, 1, 0);
                            }
                            else
                            {
                                GetCurveDataByEar(1, 1, 0);
                            }
                        }
                    }
                    else
                    {
                        // The notice text is looked up by key in the third merged resource
                        // dictionary, so at least three dictionaries must be merged and the third
                        // must hold this key. A missing key yields null, and the ToString call
                        // then throws, which is rethrown to the caller.
                        string str = App.Current.Resources.MergedDictionaries[2]["Please connect the hearing aid"].ToString();
                        Growl.Info(str, "");
                    }
                }
                else
                {
                    conf_DspModel.cfg = MianViewModel.VM.ASPinfoModel_right;
                    if (MianViewModel.VM.Overall_BleConn_Isright)
                    {
                        // The right queue has the same cap of 6 pending messages and the same
                        // curve refresh as the left.
                        if (QueueEqMsg_right.Count > 5)
                        {
                            QueueEqMsg_right.Dequeue();
                            QueueEqMsg_right.Enqueue(conf_DspModel);
                            if (SelectLocation.ID == 1)
                            {
                                GetCurveDataByEar(0, 0, 1);
                            }
                            else
                            {
                                GetCurveDataByEar(1, 0, 1);
                            }
                        }
                        else
                        {
                            QueueEqMsg_right.Enqueue(conf_DspModel);
                            if (SelectLocation.ID == 1)
                            {
                                GetCurveDataByEar(0, 0, 1);
                            }
                            else
                            {
                                GetCurveDataByEar(1, 0, 1);
                            }
                        }
                    }
                    else
                    {
                        string str = App.Current.Resources.MergedDictionaries[2]["Please connect the hearing aid"].ToString();
                        Growl.Info(str, "");
                    }
                }
            }
            catch (Exception p)
            {
                // Failures from queuing or from the curve refresh are passed on to the caller; a
                // request already enqueued stays queued.
                throw p;
            }
         
        }
        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The sends are scheduled on _dispatcher with BeginInvoke, which does not wait, so
                // this catch only sees failures in scheduling. Exceptions thrown inside the action
                // surface later on the dispatcher thread.
                _dispatcher.BeginInvoke(new Action(() =>
                {
                    // Each tick sends at most one EQ message and one noise-reduction message per
                    // connected ear, right ear first, which paces the traffic to the aids. For an
                    // unconnected ear the queues keep their entries until a later tick finds that
                    // ear connected.
                    if (MianViewModel.VM.Overall_BleConn_Isright)
                    {
                        #region 发送EQ协议
                        if (QueueEqMsg_right.Count > 0)
                        {
                            conf_dspModel conf_Dsp = QueueEqMsg_right.Dequeue();
                            // The second argument 0 addresses the right aid and 1 the left,
                            // matching the ear numbering used when the messages were queued.
                            DSPinfoModel model = IBleOperationServices.Data(conf_Dsp, 0);
                        }
                        #endregion


                        #region  发送降噪协议
                        // The noise-reduction queue is drained independently of the EQ queue, so
                        // both kinds can go out in the same tick.
                        if (QueueDenoise_right.Count > 0)
                        {
                            conf_dspModel conf_Dsp = QueueDenoise_right.Dequeue();
                            DSPinfoModel model = IBleOperationServices.Data(conf_Dsp, 0);
                        }
                        #endregion
                    }
                    if (MianViewModel.VM.Overall_BleConn_Isleft)
                    {
                        #region 发送EQ协议
                        // The left aid is served after the right within the same dispatched
                        // action, using ear index 1.
                        if (QueueEqMsg_left.Count > 0)
                        {
                            conf_dspModel conf_Dsp = QueueEqMsg_left.Dequeue();
                            DSPinfoModel model = IBleOperationServices.Data(conf_Dsp, 1);
                        }
                        #endregion


                        #region  发送降噪协议
                        if (QueueDenoise_left.Count > 0)
                        {
                            conf_dspModel conf_Dsp = QueueDenoise_left.Dequeue();
                            DSPinfoModel model = IBleOperationServices.Data(conf_Dsp, 1);
                        }
                        #endregion
                    }

                }));

            }
            catch (Exception t)
            {

                throw t;
            }
         
        }

        private void denoise_coeff_load()
        {
            try
            {
                // Reads the current program, chosen by the model field, for each side on its own.
                // A null configuration leaves that side's selections unchanged; unlike
                // GetEqByinitialize, no visibility is set here.
                if (MianViewModel.VM.ASPinfoModel_left != null)
                {
                    int denoise_coeff = MianViewModel.VM.ASPinfoModel_left.program_configs[model].denoise_coeff;
                    int denoise_enabled = MianViewModel.VM.ASPinfoModel_left.program_configs[model].denoise_enabled;
                    int afc = MianViewModel.VM.ASPinfoModel_left.program_configs[model].afc_enabled;
                    // Only 0 switches feedback cancellation off; any non-zero afc_enabled value
                    // counts as on.
                    if (afc == 0)
                    {
                        afc_enabled_left = false;
                    }
                    else
                    {
                        afc_enabled_left = true;
                    }

                    // A denoise_enabled of 0 selects close whatever the coefficient is; the
                    // coefficient is only mapped when noise reduction is enabled.
                    if (denoise_enabled == 0)
                    {
                        Denoise_select_left = DenoiseEnum.close;
                    }
                    else
                    {
                        // When enabled, a coefficient of 1 to 5 gives middle, 6 to 10 gives low,
                        // and 0 or below gives high. For example, 3 gives middle, 8 gives low and
                        // 0 gives high. Values above 10 match no branch, so Denoise_select_left
                        // keeps its previous value.
                        if (denoise_coeff > 0 && denoise_coeff <= 5)
                        {
                            Denoise_select_left = DenoiseEnum.middle;
                        }
                        else if (denoise_coeff > 5 && denoise_coeff <= 10)
                        {
                            Denoise_select_left = DenoiseEnum.low;
                        }
                        else if (denoise_coeff <= 0)
                        {
                            Denoise_select_left = DenoiseEnum.high;
                        }

                    }
                }
                if (MianViewModel.VM.ASPinfoModel_right != null)
                {
                    // The right side uses the same rules, read from the right configuration's
                    // current program.
                    int denoise_coeff = MianViewModel.VM.ASPinfoModel_right.program_configs[model].denoise_coeff;
                    int denoise_enabled = MianViewModel.VM.ASPinfoModel_right.program_configs[model].denoise_enabled;
                    int afc = MianViewModel.VM.ASPinfoModel_right.program_configs[model].afc_enabled;
                    if (afc == 0)
                    {
                        afc_enabled_right = false;
                    }
                    else
                    {
                        afc_enabled_right = true;
                    }
                    if (denoise_enabled == 0)
                    {
                        Denoise_select_right = DenoiseEnum.close;
                    }
                    else
                    {

                        // The same ranges apply here, and a right coefficient above 10 also leaves
                        // Denoise_select_right unchanged.
                        if (denoise_coeff > 0 && denoise_coeff <= 5)
                        {
                            Denoise_select_right = DenoiseEnum.middle;
                        }
                        else if (denoise_coeff > 5 && denoise_coeff <= 10)
                        {
                            Denoise_select_right = DenoiseEnum.low;
                        }
                        else if (denoise_coeff <= 0)
                        {
                            Denoise_select_right = DenoiseEnum.high;
                        }

                    }
                }
            }
            catch (Exception a)
            {
                // Index or null failures while reading a program are passed on to the caller, and
                // any selection already set for the left side stays as assigned.
                throw a;
            }
        
        }


    }
}
