/*
 * Keeps the fitting screen's per-ear state in step with the shared device models on
 * MianViewModel.VM, and queues changes for the hearing aids. Loading copies each ear's stored
 * equalizer bands, noise-reduction level and feedback-cancellation flag into bindable fields. A
 * real equalizer change is written back into the shared model, and SengDspMsg queues a DSP message
 * for that ear. DispatcherTimer_Tick later takes at most one message from each queue and passes it
 * to the Bluetooth service, but only while that ear is connected. GetTargetCruveParameter fills
 * the six target-curve point collections (two ears, three input levels). Ear 1 is left and ear 0
 * is right throughout.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using NorriRen.Desk.Core.Common;
using NorriRen.Infrastructure;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices.Ble;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Extensions;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        //通用
        public Axis[] XAxes { get; set; }

        /// <summary>
        /// 获取目标曲线参数值
        /// </summary>
        /// <param name="dlist">数据传输对象</param>
        /// <param name="type">频段使用逻辑判断</param>
        public void GetTargetCruveParameter(List<AlgorithmInfoModel> dlist, string type)
        {
            try
            {
                // The type string picks which collection receives the points, and an unknown key
                // matches nothing and adds nothing. Points are appended, never replaced, so
                // loading the same key twice puts both sets of points into that curve.
                switch (type)
                {
                    case "observableValuesleft50":
                        foreach (AlgorithmInfoModel item in dlist)
                        {
                            // Rounds y to two decimals by formatting it and parsing it back, for
                            // example 12.3456 becomes "12.35" and then 12.35. Both calls use the
                            // current culture, so the round trip also works where the decimal
                            // separator is a comma. x is kept as it is.
                            var arr = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                            observableValuesleft50.Add(arr);
                        }
                        break;
                    case "observableValuesleft65":
                        foreach (AlgorithmInfoModel item in dlist)
                        {
                            var arr = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                            // The key "observableValuesleft65" fills the field spelled
                            // observableValueseft65.
                            observableValueseft65.Add(arr);
                        }
                        break;
                    case "observableValuesleft80":
                        foreach (AlgorithmInfoModel item in dlist)
                        {
                            var arr = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                            observableValuesleft80.Add(arr);
                        }
                        break;
                    case "observableValuesright50":
                        foreach (AlgorithmInfoModel item in dlist)
                        {
                            var arr = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                            observableValuesright50.Add(arr);
                        }
                        break;
                    case "observableValuesright65":
                        foreach (AlgorithmInfoModel item in dlist)
                        {
                            var arr = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                            observableValuesright65.Add(arr);
                        }
                        break;
                    case "observableValuesright80":
                        foreach (AlgorithmInfoModel item in dlist)
                        {
                            var arr = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                            observableValuesright80.Add(arr);
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                // A failure such as a null list, or a dlist entry that is null, reaches the caller
                // as the same exception object.
                throw ex;
            }

        }

        /// <summary>
        /// 17段均衡器的设置
        /// </summary>
        public void SetEqList(int channel, int ear)
        {
            try
            {
                // Ear 1 reads the left band fields eql_1..eql_17 and the left shared model; ear 0
                // reads the right ones. Any other ear value changes nothing and queues nothing.
                if (ear == 1)
                {
                    // Builds the bands in order from 1 to 17, converted to the stored integer form
                    // by A16SerializeEqToInt. GetEqByinitialize uses A16EqToInt for the opposite
                    // direction.
                    var eq_repalce = new List<int>()
                    {
                        A16SerializeEqToInt(eql_1),
                        A16SerializeEqToInt(eql_2),
                        A16SerializeEqToInt(eql_3),
                        A16SerializeEqToInt(eql_4),
                        A16SerializeEqToInt(eql_5),
                        A16SerializeEqToInt(eql_6),
                        A16SerializeEqToInt(eql_7),
                        A16SerializeEqToInt(eql_8),
                        A16SerializeEqToInt(eql_9),
                        A16SerializeEqToInt(eql_10),
                        A16SerializeEqToInt(eql_11),
                        A16SerializeEqToInt(eql_12),
                        A16SerializeEqToInt(eql_13),
                        A16SerializeEqToInt(eql_14),
                        A16SerializeEqToInt(eql_15),
                        A16SerializeEqToInt(eql_16),
                        A16SerializeEqToInt(eql_17)
                    };
                    // If the result equals the stored array, the method returns early, so no
                    // message is queued and the loading indicator is not shown. This happens, for
                    // example, when a slider is moved back to its stored value.
                    if (AreArraysEqual(MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.eq, eq_repalce.ToArray()))
                    {
                        return;
                    }
                    else
                    {
                        // The shared model is updated before the message is queued, so it already
                        // holds the new bands even if the message is never sent, for example while
                        // this ear is disconnected.
                        MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.eq = eq_repalce.ToArray();
                    }
                    // SengDspMsg puts this ear's cfg, which now holds the array just stored, on the
                    // message it builds, so the new bands go to the aid.
                    SengDspMsg((int)model, channel, ear);
                }

                if (ear == 0)
                {
                    // Mirrors the left branch, using eqr_1..eqr_17 and the right shared model.
                    var eq_repalce = new List<int>()
                    {
                        A16SerializeEqToInt(eqr_1),
                        A16SerializeEqToInt(eqr_2),
                        A16SerializeEqToInt(eqr_3),
                        A16SerializeEqToInt(eqr_4),
                        A16SerializeEqToInt(eqr_5),
                        A16SerializeEqToInt(eqr_6),
                        A16SerializeEqToInt(eqr_7),
                        A16SerializeEqToInt(eqr_8),
                        A16SerializeEqToInt(eqr_9),
                        A16SerializeEqToInt(eqr_10),
                        A16SerializeEqToInt(eqr_11),
                        A16SerializeEqToInt(eqr_12),
                        A16SerializeEqToInt(eqr_13),
                        A16SerializeEqToInt(eqr_14),
                        A16SerializeEqToInt(eqr_15),
                        A16SerializeEqToInt(eqr_16),
                        A16SerializeEqToInt(eqr_17)
                    };
                    // Unchanged right-ear bands return early in the same way as the left ones.
                    if (AreArraysEqual(MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.eq, eq_repalce.ToArray()))
                    {
                        return;
                    }
                    else
                    {
                        MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.eq = eq_repalce.ToArray();
                    }

                    SengDspMsg((int)model, channel, ear);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads each ear's stored band array into the 17 bound fields of that ear, and leaves the
        /// fields as they were when the model or its cfg is null; in those cases a Visibliltty flag
        /// is set to Visible instead. The model parameter is not read. The left and right ears are
        /// checked separately, so one ear can load while the other does not.
        /// </summary>
        public void GetEqByinitialize(int model)
        {
            try
            {
                if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
                {
                    if (MianViewModel.VM.ASPinfoModel_left_A16.cfg != null)
                    {
                        // This indexing expects the stored array to have at least 17 entries. A
                        // shorter array throws IndexOutOfRangeException, which reaches the caller,
                        // and any fields already assigned keep their new values.
                        var eq = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.eq;
                        eql_1 = A16EqToInt(eq[0]);
                        eql_2 = A16EqToInt(eq[1]);
                        eql_3 = A16EqToInt(eq[2]);
                        eql_4 = A16EqToInt(eq[3]);
                        eql_5 = A16EqToInt(eq[4]);
                        eql_6 = A16EqToInt(eq[5]);
                        eql_7 = A16EqToInt(eq[6]);
                        eql_8 = A16EqToInt(eq[7]);
                        eql_9 = A16EqToInt(eq[8]);
                        eql_10 = A16EqToInt(eq[9]);
                        eql_11 = A16EqToInt(eq[10]);
                        eql_12 = A16EqToInt(eq[11]);
                        eql_13 = A16EqToInt(eq[12]);
                        eql_14 = A16EqToInt(eq[13]);
                        eql_15 = A16EqToInt(eq[14]);
                        eql_16 = A16EqToInt(eq[15]);
                        eql_17 = A16EqToInt(eq[16]);

                    }
                    else
                    {
                        Visibliltty_left = Visibility.Visible;
                    }
                }
                else
                {
                    Visibliltty_left = Visibility.Visible;
                }

                if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
                {
                    if (MianViewModel.VM.ASPinfoModel_right_A16.cfg != null)
                    {
                        // Same copy for the right ear, with the same length requirement on the
                        // stored array.
                        var eq = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.eq;
                        eqr_1 = A16EqToInt(eq[0]);
                        eqr_2 = A16EqToInt(eq[1]);
                        eqr_3 = A16EqToInt(eq[2]);
                        eqr_4 = A16EqToInt(eq[3]);
                        eqr_5 = A16EqToInt(eq[4]);
                        eqr_6 = A16EqToInt(eq[5]);
                        eqr_7 = A16EqToInt(eq[6]);
                        eqr_8 = A16EqToInt(eq[7]);
                        eqr_9 = A16EqToInt(eq[8]);
                        eqr_10 = A16EqToInt(eq[9]);
                        eqr_11 = A16EqToInt(eq[10]);
                        eqr_12 = A16EqToInt(eq[11]);
                        eqr_13 = A16EqToInt(eq[12]);
                        eqr_14 = A16EqToInt(eq[13]);
                        eqr_15 = A16EqToInt(eq[14]);
                        eqr_16 = A16EqToInt(eq[15]);
                        eqr_17 = A16EqToInt(eq[16]);
                    }
                    else
                    {
                        Visibliltty_right = Visibility.Visible;
                    }
                }
                else
                {
                    Visibliltty_right = Visibility.Visible;
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one DSP request, sets the screen to busy, and queues the request for the chosen
        /// ear. Each call gets a new requestId, so two requests with the same settings are still
        /// distinct. protocolType, chipType and DI1 are fixed strings, and DI0 comes from
        /// Modelselect.
        /// </summary>
        public void SengDspMsg(int mode, int channel, int ear)
        {
            try
            {
                conf_dspModelA16 dspmsg = new conf_dspModelA16();
                dspmsg.requestId = Guid.NewGuid();
                dspmsg.protocolType = "4";
                dspmsg.chipType = "2";
                dspmsg.mode = mode;
                dspmsg.channel = channel;
                dspmsg.DI0 = Modelselect;
                dspmsg.DI1 = "0x03";
                dspmsg.cfg = ear == 0 ? MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg : MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
                //判断是否能继续调试
                LoadingCircleVisibility = Visibility.Visible;
                IsEnabledAll = false;
                // The enqueue runs on a thread-pool task, so the method can return before the
                // message is in its queue. An ear value other than 0 or 1 still sets the busy
                // state but queues nothing.
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    if (ear == 0)
                    {
                        QueueEqMsg_right.Enqueue(dspmsg);
                    }
                    if (ear == 1)
                    {
                        QueueEqMsg_left.Enqueue(dspmsg);
                    }

                });
                // Prints the right-ear queue count. Because the task above may not have run yet,
                // the count can leave out this message.
                Console.WriteLine("QueueEqMsg的数量是：" + QueueEqMsg_right.Count.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 定时器的处理--左右耳
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // BeginInvoke only schedules the lambda on _dispatcher, so the surrounding catch
                // sees scheduling errors only. An exception thrown inside the lambda is raised
                // later, on the dispatcher.
                _dispatcher.BeginInvoke(() =>
                {
                    #region 右耳均衡器
                    //右耳均衡器           
                    if (MianViewModel.VM.Overall_BleConn_Isright)
                    {
                        // Each tick sends at most one equalizer message and one noise-reduction
                        // message per ear. For example, three queued right-ear equalizer requests
                        // need three ticks. A disconnected ear's messages stay queued until
                        // Overall_BleConn_Isright or Overall_BleConn_Isleft is true again.
                        if (QueueEqMsg_right.Count > 0)
                        {
                            conf_dspModelA16 dspMsg = QueueEqMsg_right.Dequeue();
                            // The second argument is 0 for the right ear and 1 for the left, the
                            // same numbering as the ear parameter.
                            var data1 = IBleOperationServices.DataA16(dspMsg, 0);
                            EqQueueSent();
                        }
                        if (QueueDenoise_right.Count > 0)
                        {
                            conf_dspModelA16 dspMsg = QueueDenoise_right.Dequeue();
                            var data1 = IBleOperationServices.DataA16(dspMsg, 0);
                        }
                    }
                    // The left ear is handled after the right one, with the same
                    // one-message-per-queue limit.
                    if (MianViewModel.VM.Overall_BleConn_Isleft)
                    {
                        if (QueueEqMsg_left.Count > 0)
                        {
                            conf_dspModelA16 dspMsg = QueueEqMsg_left.Dequeue();
                            var data = IBleOperationServices.DataA16(dspMsg, 1);
                            EqQueueSent();
                        }
                        if (QueueDenoise_left.Count > 0)
                        {
                            conf_dspModelA16 dspMsg = QueueDenoise_left.Dequeue();
                            var data = IBleOperationServices.DataA16(dspMsg, 1);
                        }
                    }
                    #endregion

                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 降噪数值的加载
        /// </summary>
        private void denoise_coeff_load()
        {
            // Sets each ear's feedback-cancellation switch and noise-reduction choice from its
            // shared model. An ear whose model or cfg is null keeps its current values.
            try
            {
                if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
                {
                    if (MianViewModel.VM.ASPinfoModel_left_A16.cfg != null)
                    {
                        // nr_load and nr are both read from the same nr field, so the zero check
                        // and the level switch always agree.
                        int nr_load = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.nr;
                        int nr = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.nr;
                        int afc = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.fbc;
                        // Any nonzero fbc turns feedback cancellation on; for example, 2 gives
                        // true.
                        if (afc == 0)
                        {
                            afc_enabled_left = false;
                        }
                        else
                        {
                            afc_enabled_left = true;
                        }
                        // nr 0 selects close, and values 1 to 4 select low, middle, high and max.
                        // Any other value, for example 5 or a negative number, matches no case and
                        // leaves Denoise_select_left unchanged.
                        if (nr == 0)
                        {
                            Denoise_select_left = DenoiseEnumA16.close;
                        }
                        else
                        {
                            switch (nr_load)
                            {
                                case 1:
                                    Denoise_select_left = DenoiseEnumA16.low;
                                    break;
                                case 2:
                                    Denoise_select_left = DenoiseEnumA16.middle;
                                    break;
                                case 3:
                                    Denoise_select_left = DenoiseEnumA16.high;
                                    break;
                                case 4:
                                    Denoise_select_left = DenoiseEnumA16.max;
                                    break;
                            }
                        }
                    }
                }

                if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
                {
                    if (MianViewModel.VM.ASPinfoModel_right_A16.cfg != null)
                    {
                        // Same mapping for the right ear, writing afc_enabled_right and
                        // Denoise_select_right.
                        int nr_load = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.nr;
                        int nr = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.nr;
                        int afc = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.fbc;
                        if (afc == 0)
                        {
                            afc_enabled_right = false;
                        }
                        else
                        {
                            afc_enabled_right = true;
                        }
                        if (nr == 0)
                        {
                            Denoise_select_right = DenoiseEnumA16.close;
                        }
                        else
                        {
                            // A right-ear nr outside 1 to 4 also leaves Denoise_select_right
                            // unchanged.
                            switch (nr_load)
                            {
                                case 1:
                                    Denoise_select_right = DenoiseEnumA16.low;
                                    break;
                                case 2:
                                    Denoise_select_right = DenoiseEnumA16.middle;
                                    break;
                                case 3:
                                    Denoise_select_right = DenoiseEnumA16.high;
                                    break;
                                case 4:
                                    Denoise_select_right = DenoiseEnumA16.max;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions such as a null nested cfg reach the caller as the same exception
                // object.
                throw ex;
            }
        }

    }

}
