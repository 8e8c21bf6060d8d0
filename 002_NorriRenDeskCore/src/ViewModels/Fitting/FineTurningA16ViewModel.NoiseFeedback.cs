/*
 * Pushes per-ear noise-reduction and feedback-cancellation changes to the hearing aid, and reads a
 * mode's configuration back from it. Every change handler first writes the new value into the
 * shared per-ear model on MianViewModel.VM. It then builds a conf_dspModelA16 message around that
 * model's cfg and, only if that ear is connected, sends it through IBleOperationServices.DataA16
 * on a background task while the screen shows the loading circle. The right ear is addressed with
 * side index 0 and the left with 1 throughout. GetModelCfg fills those same shared models from the
 * device, so the handlers always send whatever cfg the models hold at that moment.
 * InsertDspFitting saves a DSPA16InfoModel as the fitting record for the current session and ear.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using NorriRen.Desk.Core.Common;
using HandyControl.Controls;
using NorriRen.Desk.Core.ViewModels;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices.Ble;
using NorriRen.Region.IServices.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Threading;
namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel: ObservableObject
    {
        /// <summary>
        /// Maps the right-ear denoise choice to a noise-reduction value (close 0, low 1, middle 2,
        /// high 3, max 4), then sends the whole right-ear cfg. For example, picking middle sets nr
        /// to 2 and sends a message whose cfg carries nr 2 to side 0. A choice outside these five
        /// leaves the model untouched and sends nothing. Each branch repeats the same message build
        /// and send, so a change to the message must be made in all five.
        /// </summary>
        public void RadioButtonRightCommandClick()
        {
            if (Denoise_select_right == Common.DenoiseEnumA16.close)
            {
                // nr is written before the message is built, so the cfg attached below already
                // holds the new level.
                MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.nr = 0;
               
                // A fresh message with its own requestId is built on every click. mode comes from
                // the model field and DI0 from Modelselect, so both carry whatever mode the screen
                // holds right now.
                conf_dspModelA16 dspmsg = new conf_dspModelA16();
                dspmsg.requestId = Guid.NewGuid();
                dspmsg.protocolType = "4";
                dspmsg.chipType = "2";
                dspmsg.mode = model;
                dspmsg.cmd = "";
                dspmsg.DI0 = this.Modelselect;
                dspmsg.DI1 = "0x03";
                dspmsg.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;
                // Without a right-ear connection the change stays only in the shared model: no
                // loading state is shown and nothing is sent. A later send or save still carries
                // the new nr.
                if (MianViewModel.VM.Overall_BleConn_Isright)
                {
                    // Set on the UI thread before the task starts, so the loading state and
                    // disabled input cover the whole exchange with the device.
                    LoadingCircleVisibility = System.Windows.Visibility.Visible;
                    IsEnabledAll = false;

                    // Keeps the DataA16 call off the UI thread, so the click handler returns at
                    // once.
                    Task task1 = Task.Factory.StartNew(() =>
                    {
                        string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 0);
                        // The reset is queued on the UI dispatcher once DataA16 has returned.
                        // InvokeAsync lets the task end without waiting for the UI to run it.
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                            IsEnabledAll = true;
                        });     
                    });
                }
               
            }
            else if (Denoise_select_right == Common.DenoiseEnumA16.low)
            {
                // low maps to 1. The rest of this branch matches the close branch.
                MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.nr = 1;
                conf_dspModelA16 dspmsg = new conf_dspModelA16();
                dspmsg.requestId = Guid.NewGuid();
                dspmsg.protocolType = "4";
                dspmsg.chipType = "2";
                dspmsg.mode = model;
                dspmsg.cmd = "";
                dspmsg.DI0 = this.Modelselect;
                dspmsg.DI1 = "0x03";
                dspmsg.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;

                if (MianViewModel.VM.Overall_BleConn_Isright)
                {
                    LoadingCircleVisibility = System.Windows.Visibility.Visible;
                    IsEnabledAll = false;

                    Task task1 = Task.Factory.StartNew(() =>
                    {
                        string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 0);
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                            IsEnabledAll = true;
                        });
                    });
                }
            }
            else if (Denoise_select_right == Common.DenoiseEnumA16.middle)
            {
                // middle maps to 2.
                MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.nr = 2;
                conf_dspModelA16 dspmsg = new conf_dspModelA16();
                dspmsg.requestId = Guid.NewGuid();
                dspmsg.protocolType = "4";
                dspmsg.chipType = "2";
                dspmsg.mode = model;
                dspmsg.cmd = "";
                dspmsg.DI0 = this.Modelselect;
                dspmsg.DI1 = "0x03";
                dspmsg.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;
                if (MianViewModel.VM.Overall_BleConn_Isright)
                {
                    LoadingCircleVisibility = System.Windows.Visibility.Visible;
                    IsEnabledAll = false;

                    Task task1 = Task.Factory.StartNew(() =>
                    {
                        string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 0);
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                            IsEnabledAll = true;
                        });
                    });
                }
            }
            else if (Denoise_select_right == Common.DenoiseEnumA16.high)
            {
                // high maps to 3.
                MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.nr = 3;
                conf_dspModelA16 dspmsg = new conf_dspModelA16();
                dspmsg.requestId = Guid.NewGuid();
                dspmsg.protocolType = "4";
                dspmsg.chipType = "2";
                dspmsg.mode = model;
                dspmsg.cmd = "";
                dspmsg.DI0 = this.Modelselect;
                dspmsg.DI1 = "0x03";
                dspmsg.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;
                if (MianViewModel.VM.Overall_BleConn_Isright)
                {
                    LoadingCircleVisibility = System.Windows.Visibility.Visible;
                    IsEnabledAll = false;

                    Task task1 = Task.Factory.StartNew(() =>
                    {
                        string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 0);
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                            IsEnabledAll = true;
                        });
                    });
                }
            }
            else if (Denoise_select_right == Common.DenoiseEnumA16.max)
            {
                // max maps to 4, the highest level this handler sets.
                MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.nr = 4;
                conf_dspModelA16 dspmsg = new conf_dspModelA16();
                dspmsg.requestId = Guid.NewGuid();
                dspmsg.protocolType = "4";
                dspmsg.chipType = "2";
                dspmsg.mode = model;
                dspmsg.cmd = "";
                dspmsg.DI0 = this.Modelselect;
                dspmsg.DI1 = "0x03";
                dspmsg.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;
                if (MianViewModel.VM.Overall_BleConn_Isright)
                {
                    LoadingCircleVisibility = System.Windows.Visibility.Visible;
                    IsEnabledAll = false;

                    Task task1 = Task.Factory.StartNew(() =>
                    {
                        string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 0);
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                            IsEnabledAll = true;
                        });
                    });
                }
            }
        }
        /// <summary>
        /// Mirrors the right-ear handler, but uses the left model, the left connection flag and
        /// side index 1. For example, max sets nr to 4 and sends the left cfg to side 1, and the
        /// right ear is not touched.
        /// </summary>
        public void RadioButtonLeftCommandClick()
        {
            if (Denoise_select_left == Common.DenoiseEnumA16.close)
            {
                // nr is set first, so the cfg attached below carries it.
                MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.nr = 0;
                conf_dspModelA16 dspmsg = new conf_dspModelA16();
                dspmsg.requestId = Guid.NewGuid();
                dspmsg.protocolType = "4";
                dspmsg.chipType = "2";
                dspmsg.mode = model;
                dspmsg.cmd = "";
                dspmsg.DI0 = this.Modelselect;
                dspmsg.DI1 = "0x03";
                dspmsg.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;


                // Only the left connection is checked here, so a missing right connection does not
                // block this send.
                if (MianViewModel.VM.Overall_BleConn_Isleft)
                {
                    LoadingCircleVisibility = System.Windows.Visibility.Visible;
                    IsEnabledAll = false;

                    Task task1 = Task.Factory.StartNew(() =>
                    {
                        // Side index 1 addresses the left ear, matching the Overall_BleConn_Isleft
                        // check above.
                        string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 1);
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                            IsEnabledAll = true;
                        });
                    });
                }
            }
            else if (Denoise_select_left == Common.DenoiseEnumA16.low)
            {
                // low maps to 1, and the branch otherwise matches the close branch.
                MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.nr = 1;
                conf_dspModelA16 dspmsg = new conf_dspModelA16();
                dspmsg.requestId = Guid.NewGuid();
                dspmsg.protocolType = "4";
                dspmsg.chipType = "2";
                dspmsg.mode = model;
                dspmsg.cmd = "";
                dspmsg.DI0 = this.Modelselect;
                dspmsg.DI1 = "0x03";
                dspmsg.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;


                if (MianViewModel.VM.Overall_BleConn_Isleft)
                {
                    LoadingCircleVisibility = System.Windows.Visibility.Visible;
                    IsEnabledAll = false;

                    Task task1 = Task.Factory.StartNew(() =>
                    {
                        string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 1);
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                            IsEnabledAll = true;
                        });
                    });
                }
            }
            else if (Denoise_select_left == Common.DenoiseEnumA16.middle)
            {
                // middle maps to 2.
                MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.nr = 2;
                conf_dspModelA16 dspmsg = new conf_dspModelA16();
                dspmsg.requestId = Guid.NewGuid();
                dspmsg.protocolType = "4";
                dspmsg.chipType = "2";
                dspmsg.mode = model;
                dspmsg.cmd = "";
                dspmsg.DI0 = this.Modelselect;
                dspmsg.DI1 = "0x03";
                dspmsg.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
                if (MianViewModel.VM.Overall_BleConn_Isleft)
                {
                    LoadingCircleVisibility = System.Windows.Visibility.Visible;
                    IsEnabledAll = false;

                    Task task1 = Task.Factory.StartNew(() =>
                    {
                        string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 1);
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                            IsEnabledAll = true;
                        });
                    });
                }
            }
            else if (Denoise_select_left == Common.DenoiseEnumA16.high)
            {
                // high maps to 3.
                MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.nr = 3;
                conf_dspModelA16 dspmsg = new conf_dspModelA16();
                dspmsg.requestId = Guid.NewGuid();
                dspmsg.protocolType = "4";
                dspmsg.chipType = "2";
                dspmsg.mode = model;
                dspmsg.cmd = "";
                dspmsg.DI0 = this.Modelselect;
                dspmsg.DI1 = "0x03";
                dspmsg.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
                if (MianViewModel.VM.Overall_BleConn_Isleft)
                {
                    LoadingCircleVisibility = System.Windows.Visibility.Visible;
                    IsEnabledAll = false;

                    Task task1 = Task.Factory.StartNew(() =>
                    {
                        string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 1);
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                            IsEnabledAll = true;
                        });
                    });
                }
            }
            else if (Denoise_select_left == Common.DenoiseEnumA16.max)
            {
                // max maps to 4.
                MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.nr = 4;
                conf_dspModelA16 dspmsg = new conf_dspModelA16();
                dspmsg.requestId = Guid.NewGuid();
                dspmsg.protocolType = "4";
                dspmsg.chipType = "2";
                dspmsg.mode = model;
                dspmsg.cmd = "";
                dspmsg.DI0 = this.Modelselect;
                dspmsg.DI1 = "0x03";
                dspmsg.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
                if (MianViewModel.VM.Overall_BleConn_Isleft)
                {
                    LoadingCircleVisibility = System.Windows.Visibility.Visible;
                    IsEnabledAll = false;

                    Task task1 = Task.Factory.StartNew(() =>
                    {
                        string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 1);
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                            IsEnabledAll = true;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Copies the left feedback-cancellation checkbox into fbc, 1 when checked and 0 when not.
        /// It then sends the whole left cfg to side 1 the same way the denoise handlers do. Because
        /// the full cfg goes out, the current left nr is sent along with the new fbc.
        /// </summary>
        public void CheckBoxLeftCommandclick()
        {
            if (afc_enabled_left)
            {
                MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.fbc = 1;
            }
            else
            {
                MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.fbc = 0;
            }
            conf_dspModelA16 dspmsg = new conf_dspModelA16();
            dspmsg.requestId = Guid.NewGuid();
            dspmsg.protocolType = "4";
            dspmsg.chipType = "2";
            dspmsg.mode = model;
            dspmsg.cmd = "";
            dspmsg.DI0 = this.Modelselect;
            dspmsg.DI1 = "0x03";
            dspmsg.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
            // If the left ear is not connected, only the model keeps the new fbc.
            if (MianViewModel.VM.Overall_BleConn_Isleft)
            {
                LoadingCircleVisibility = System.Windows.Visibility.Visible;
                IsEnabledAll = false;

                Task task1 = Task.Factory.StartNew(() =>
                {
                    string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 1);
                    // Invoke, unlike the InvokeAsync in the denoise handlers, holds the task
                    // thread until the UI has hidden the loading circle and re-enabled input.
                    _dispatcher.Invoke(() =>
                    {
                        LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                        IsEnabledAll = true;
                    });
                });
            }
        }
        
        /// <summary>
        /// Right-ear counterpart: fbc comes from afc_enabled_right, and the cfg is sent to side 0
        /// only when the right ear is connected.
        /// </summary>
        public void CheckBoxRightCommandclick()
        {
            if (afc_enabled_right)
            {
                MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.fbc = 1;
            }
            else
            {
                MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.fbc = 0;
            }
            conf_dspModelA16 dspmsg = new conf_dspModelA16();
            dspmsg.requestId = Guid.NewGuid();
            dspmsg.protocolType = "4";
            dspmsg.chipType = "2";
            dspmsg.mode = model;
            dspmsg.cmd = "";
            dspmsg.DI0 = this.Modelselect;
            dspmsg.DI1 = "0x03";
            dspmsg.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;

            if (MianViewModel.VM.Overall_BleConn_Isright)
            {
                LoadingCircleVisibility = System.Windows.Visibility.Visible;
                IsEnabledAll = false;

                Task task1 = Task.Factory.StartNew(() =>
                {
                    // Side index 0 addresses the right ear.
                    string A16DSPinfo = IBleOperationServices.DataA16(dspmsg, 0);
                    _dispatcher.Invoke(() =>
                    {
                        LoadingCircleVisibility = System.Windows.Visibility.Collapsed;
                        IsEnabledAll = true;
                    });
                });
            }
        }
       
        /// <summary>
        /// Keeps one DSP snapshot per session and ear. If the current session already has a fitting
        /// for this ear, that fitting is updated with dSPinfo and formulatype. Otherwise a new
        /// SessionFittingInfoModelA16 is inserted. modeid is used only on the insert path.
        /// </summary>
        public void InsertDspFitting(DSPA16InfoModel dSPinfo, long modeid, int ear, int formulatype)
        {
            // The lookup is keyed by the session's infoId, sessionId and ear. Any non-empty
            // result, one record or several, takes the update path.
            List<Session_Fitting> fittingsAccount = this.IPatientInfoServices.GetFittingByear(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId,ear);
            if (fittingsAccount.Count > 0)
            {
                // The update hands over dSPinfo as a JSON string, while the insert below passes
                // the object itself in dspData.
                this.IPatientInfoServices.UpdateFitting(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId, ear,
                    JsonConvert.SerializeObject(dSPinfo), formulatype);
            }
            else
            {
                SessionFittingInfoModelA16 dd = new SessionFittingInfoModelA16();
                dd.dspData = dSPinfo;
                dd.infoId = MianViewModel.VM.overall_Prent.infoId;
                dd.sessionId = MianViewModel.VM.Overall_Session.sessionId;
                dd.ear = ear;
                // Each new record gets its own requestId, separate from the requestIds on device
                // messages.
                dd.requestId = Guid.NewGuid();
                dd.modeId = modeid;
                // Local time, written year-month-day and then 24-hour time, so five past two in
                // the afternoon appears as 14:05:00.
                dd.createTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Every new record starts with isUpload 0.
                dd.isUpload = 0;
                dd.formulaType = formulatype;
                this.IPatientInfoServices.InsertFittingA16(dd);
            }
        }
        /// <summary>
        /// Reads the configuration for modelselect from each connected ear, right first, and
        /// replaces that ear's whole cfg with the reply. DataA16 is called directly on the calling
        /// thread, so the caller waits for both exchanges and no loading state is shown. An ear
        /// that is not connected, or whose model is null, is skipped without a message.
        /// </summary>
        public void GetModelCfg(string modelselect)
        {
            if (MianViewModel.VM.Overall_BleConn_Isright)
            {
                if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
                {
                    conf_dspModelA16 conf_DspModelA16 = new conf_dspModelA16();
                    conf_DspModelA16.requestId = Guid.NewGuid();
                    // This read request uses protocolType 0 and sets no mode or cfg. The sends in
                    // the handlers use 4 and carry the cfg.
                    conf_DspModelA16.protocolType = "0";
                    conf_DspModelA16.chipType = "2";
                    conf_DspModelA16.DI0 = modelselect;
                    conf_DspModelA16.DI1 = "0x03";
                    string A16DSPinfo = IBleOperationServices.DataA16(conf_DspModelA16, 0);
                    // A null reply means no configuration came back. Any other string is parsed as
                    // CfgData.
                    if (A16DSPinfo != null)
                    {
                        var cfgData = JsonConvert.DeserializeObject<CfgData>(A16DSPinfo);
                        // The whole cfg object is replaced, so the nr and fbc the handlers later
                        // change start from the device's values.
                        MianViewModel.VM.ASPinfoModel_right_A16.cfg = cfgData;
                        // mode is taken from the model field, not from the modelselect argument.
                        MianViewModel.VM.ASPinfoModel_right_A16.mode = model;

                    }
                    else
                    {
                        // The warning text is looked up by its English wording as the key in the
                        // third merged resource dictionary. The key must exist there, because the
                        // indexer yields null for a missing key and ToString would then throw.
                        var langDictS = App.Current.Resources.MergedDictionaries[2];
                        var AlarmStr = langDictS["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                        HandyControl.Controls.Growl.Info(AlarmStr, "");
                        // Returning here also skips the left ear, so after a failed right read the
                        // left model stays as it was.
                        return;
                    }
                }
            }
            // Reached when the right read succeeded, or when the right ear was skipped.
            if (MianViewModel.VM.Overall_BleConn_Isleft)
            {
                if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
                {
                    conf_dspModelA16 conf_DspModelA16 = new conf_dspModelA16();
                    conf_DspModelA16 = new conf_dspModelA16();
                    conf_DspModelA16.requestId = Guid.NewGuid();
                    conf_DspModelA16.chipType = "2";
                    conf_DspModelA16.DI0 = modelselect;
                    conf_DspModelA16.DI1 = "0x03";
                    conf_DspModelA16.protocolType = "0";
                    // Side index 1, the left ear. This call also blocks the caller until it
                    // returns.
                    string A16DSPinfo = IBleOperationServices.DataA16(conf_DspModelA16, 1);
                    if (A16DSPinfo != null)
                    {
                        var cfgData = JsonConvert.DeserializeObject<CfgData>(A16DSPinfo);
                        // Same replacement as for the right ear: the left model now holds the
                        // device's configuration for this mode.
                        MianViewModel.VM.ASPinfoModel_left_A16.cfg = cfgData;
                        MianViewModel.VM.ASPinfoModel_left_A16.mode = model;
                    }
                    else
                    {
                        // Same warning as for the right ear. The method ends here either way, and
                        // the left model keeps its previous cfg.
                        var langDictS = App.Current.Resources.MergedDictionaries[2];
                        var AlarmStr = langDictS["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                        HandyControl.Controls.Growl.Info(AlarmStr, "");
                    }
                }

            }
        }
    }
   
}
