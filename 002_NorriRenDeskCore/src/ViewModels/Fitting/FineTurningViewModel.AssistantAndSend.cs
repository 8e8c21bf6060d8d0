/*
 * Backs the fine-tuning screen's help panel and its parameter sending. Getassistant loads the help
 * topics and questions for the chosen language. Level-0 topics become the top selector. Level-1
 * topics become a tree whose children are the questions, and GettreeAssistant and SelectNode then
 * narrow that tree and pick the question to show. setSaaistan_Fitting and setMpoWrdc send one DSP
 * configuration per protocol index and channel to one or both hearing aids on a background task,
 * disabling the screen until the last send returns. TargetConver sorts frequencies into band
 * indexes.
 */
using CommunityToolkit.Mvvm.Input;
using NorriRen.Desk.Core.ViewModels;
using NorriRen.Net.Model.Data;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Windows;
using NorriRen.Region.Services.Ble;
using NorriRen.Region.Services.Algorithm;
using NorriRen.Region.IServices.Algorithm;
using NorriRen.Region.IServices.Ble;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows.Automation.Peers;
using NorriRen.Region.Services;
using NorriRen.Desk.Core.Common;
using System.Data.SqlTypes;
using System.Windows.Threading;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        private List<fitting_assistantModel> fitting_assistantModelDataListAll = new List<fitting_assistantModel>();
        /// <summary>
        /// Reloads all help data, so it must run before GettreeAssistant or SelectNode. Both
        /// branches do the same steps and differ only in the language id.
        /// </summary>
        public void Getassistant()
        {
            // With no language selected, the id falls back to 1.
            if (MianViewModel.VM.SelectlanguageVaule != null)
            {
                var languageid = MianViewModel.VM.SelectlanguageVaule.Id;
                var list = IAlgorithmServices.getfitting_assistantTop(languageid);
                var Selectionlist = IAlgorithmServices.getfitting_assistant(languageid);
                // The full question list is kept because SelectNode and Getfitting_assistant both
                // read from it later.
                fitting_assistantModelDataList1 = Selectionlist;
                fitting_assistantModelDataListAll = Selectionlist;
                VarietyassistantTopData = GetvarietyList(list);
                TypeselectionDatalist = GetTypeselection(list, Selectionlist);
                // Resets the detail panel so no question from the previous language stays on
                // screen.
                fitting_assistantModel = new fitting_assistantModel();
            }
            else
            {
                var list = IAlgorithmServices.getfitting_assistantTop(1);
                var Selectionlist = IAlgorithmServices.getfitting_assistant(1);
                fitting_assistantModelDataList1 = Selectionlist;
                fitting_assistantModelDataListAll = Selectionlist;
                VarietyassistantTopData = GetvarietyList(list);
                TypeselectionDatalist = GetTypeselection(list, Selectionlist);
                fitting_assistantModel = new fitting_assistantModel();
            }
        }
        /// <summary>
        /// 根据顶部选择获取需要展示的树节点
        /// </summary>
        /// <param name="fitting_AssistantTopModel"></param>
        public void GettreeAssistant(fitting_assistantTopModel fitting_AssistantTopModel)
        {
            // Tree nodes hold their parent's id in topId, so this keeps the level-1 nodes under
            // the picked level-0 topic.
            if (fitting_AssistantTopModel != null)
            {
                TypeselectionData = TypeselectionDatalist.Where(x => x.topId == fitting_AssistantTopModel.assistantTopId).ToList();
            }
            else
            {
                // A null selection clears the tree rather than showing every node.
                TypeselectionData = new List<fitting_assistantTreeModel>();
            }
        }
        /// <summary>
        /// 根据顶部选择获取需要展示的节点内容
        /// </summary>
        /// <param name="fitting_AssistantTopModel"></param>
        public void Getfitting_assistant(fitting_assistantTopModel fitting_AssistantTopModel)
        {
            // Only a level-3 node narrows the list. It replaces fitting_assistantModelDataList1
            // with the node's questions, those whose questionType equals its assistantTopId, taken
            // from the full list, so later SelectNode lookups only see that subset until
            // Getassistant reloads it.
            if (fitting_AssistantTopModel.level == 3)
            {
                fitting_assistantModelDataList1 = fitting_assistantModelDataListAll.Where(x => x.questionType == fitting_AssistantTopModel.assistantTopId).ToList();
            }
        }
        /// <summary>
        /// Keeps only the level-0 entries, in input order, for the top selector. An empty input
        /// gives an empty list.
        /// </summary>
        public List<fitting_assistantTopModel> GetvarietyList(List<fitting_assistantTopModel> datalist)
        {
            List<fitting_assistantTopModel> VarietyModel = new List<fitting_assistantTopModel>();

            foreach (var item in datalist)
            {
                if (item.level == 0)
                {
                    VarietyModel.Add(item);
                }
            }

            return VarietyModel;
        }

        /// <summary>
        /// Builds one tree node per level-1 topic and attaches as children the questions whose
        /// questionType equals that topic's assistantTopId. A topic gets level 3 only when at least
        /// one question matched; a topic with no questions keeps level 1 and gets an empty child
        /// list.
        /// </summary>
        public List<fitting_assistantTreeModel> GetTypeselection(List<fitting_assistantTopModel> toplist, List<fitting_assistantModel> assistantList)
        {
            List<fitting_assistantTreeModel> TypeList = new List<fitting_assistantTreeModel>();
            foreach (var item in toplist)
            {
                // A node is created for every topic, but only level-1 ones are filled and added.
                fitting_assistantTreeModel fitting_AssistantTree = new fitting_assistantTreeModel();
                if (item.level == 1)
                {
                    fitting_AssistantTree.title = item.title;
                    fitting_AssistantTree.topId = item.topId;
                    fitting_AssistantTree.assistantTopId = item.assistantTopId;
                    fitting_AssistantTree.createTime = item.createTime;
                    fitting_AssistantTree.level = item.level;
                    List<fitting_assistantTreeModel> TreeList = new List<fitting_assistantTreeModel>();
                    foreach (var em in assistantList)
                    {
                        fitting_assistantTreeModel model = new fitting_assistantTreeModel();
                        if (em.questionType == item.assistantTopId)
                        {
                            model.title = em.question;
                            // A child stores the question's assistantId in topId; SelectNode uses
                            // that to find the question again.
                            model.topId = em.assistantId;
                            model.assistantTopId = em.questionType;
                            model.createTime = em.createTime;
                            // Marks the parent, not the child, as having questions.
                            fitting_AssistantTree.level = 3;
                            TreeList.Add(model);
                        }
                    }
                    fitting_AssistantTree.treeList = TreeList;
                    TypeList.Add(fitting_AssistantTree);
                }
            }
            return TypeList;
        }
        /// <summary>
        /// Handles a tree selection. Topic nodes carry a treeList and only clear the detail panel.
        /// A node whose treeList is null is treated as a question.
        /// </summary>
        private void SelectNode(object selectedItem)
        {
            var currentNode = selectedItem as fitting_assistantTreeModel;
            if (currentNode != null)
            {
                if (currentNode.treeList == null)
                {
                    // Takes the first question whose assistantId equals the node's topId. If
                    // fitting_assistantModelDataList1 has no match, an empty answer is shown.
                    fitting_assistantModel = fitting_assistantModelDataList1.Where(x => x.assistantId == currentNode.topId).FirstOrDefault() ?? new fitting_assistantModel();
                }
                else
                {
                    fitting_assistantModel = new fitting_assistantModel();
                }
            }
        }

        #region 设置单耳辅材针对apsModel的SetParam

        /// <summary>
        /// Sends one ear's settings. ear 0 is gated on the right-side connection flag and ear 1 on
        /// the left; any other value skips both checks. The checks run on the calling thread,
        /// before the busy state is set, so a disconnected ear returns with the screen left
        /// enabled.
        /// </summary>
        private void setSaaistan_Fitting(Assistant_FittingModel assistant_FittingModel,int ear)
        {
            // With no protocol indexes there is nothing to send, so the else branch only shows a
            // localized notice.
            if(assistant_FittingModel.protocolIndexs.Count() > 0)
            {
                if (ear == 0)
                {
                    if (!MianViewModel.VM.Overall_BleConn_Isright)
                    {
                        return;
                    }
                }
                if (ear == 1)
                {
                    if (!MianViewModel.VM.Overall_BleConn_Isleft)
                    {
                        return;
                    }
                }
                // Shows the spinner and disables the screen before the background task starts, so
                // no second send can be triggered while one is running.
                LoadingCircleVisibility = System.Windows.Visibility.Visible;

                IsEnabledAll = false;
                var task1 = Task.Factory.StartNew(() =>
                {
                    // Sends one request per channel of each protocol index, sequentially. For
                    // example, two protocol indexes with three channels each make six Data calls.
                    // Each call carries the same cfg but its own channel and protocol index.
                    foreach (var protocolIndexx in assistant_FittingModel.protocolIndexs)
                    {
                        foreach (var channelss in protocolIndexx.channels)
                        {
                            conf_dspModel conf_DspModel_ = new conf_dspModel();
                            // Each request gets a fresh Guid, so no two sends share a requestId.
                            conf_DspModel_.requestId = Guid.NewGuid();
                            conf_DspModel_.protocolType = "4";
                            conf_DspModel_.chipType = "1";
                            conf_DspModel_.mode = model;
                            conf_DspModel_.channel = channelss;
                            conf_DspModel_.protocolIndex = protocolIndexx.protocolIndex;
                            conf_DspModel_.cmd = "";
                            conf_DspModel_.cfg = assistant_FittingModel.cfg;
                            // The result of Data is not read.
                            var conf_DspModel_set = IBleOperationServices.Data(conf_DspModel_, ear);
                        }
                    }
                    // UI-bound properties are changed back through the dispatcher because this
                    // code runs on a worker thread. The spinner stays until every send has
                    // returned.
                    _dispatcher.Invoke(() =>
                    {
                        LoadingCircleVisibility = Visibility.Collapsed;
                        IsEnabledAll = true;
                    });
                });
            }
            else
            {
                // Reads the message from the third merged resource dictionary, using the English
                // text as the key.
                ResourceDictionary skinDictionary1 = App.Current.Resources.MergedDictionaries[2];
                string tip1 = skinDictionary1["The matching assistant parameters do not change"].ToString();
                HandyControl.Controls.Growl.Info(tip1, "");
            }
        }
        #endregion

        #region 双耳辅材

        /// <summary>
        /// Sends to both ears on one background task, right first and then left. Each ear is
        /// skipped independently when its device info is null, its connection flag is false, or its
        /// cfg is null. Unlike setSaaistan_Fitting, it does not check for an empty protocol index
        /// list; that case simply sends nothing.
        /// </summary>
        private void setMpoWrdc(Assistant_FittingModel assistant_FittingModelright, Assistant_FittingModel assistant_FittingModelleft)
        {
            // The busy state is set unconditionally, so the screen is disabled even when both ears
            // end up skipped.
            LoadingCircleVisibility = System.Windows.Visibility.Visible;

            IsEnabledAll = false;
            var task1 =Task.Factory.StartNew(() =>
            {
                 if (MianViewModel.VM.ASPinfoModel_right != null)
                {
                    if (MianViewModel.VM.Overall_BleConn_Isright)
                    {
                        if (assistant_FittingModelright.cfg != null)
                        {
                            foreach (var protocolIndexx in assistant_FittingModelright.protocolIndexs)
                            {
                                foreach (var channelss in protocolIndexx.channels)
                                {
                                    conf_dspModel conf_DspModel_ = new conf_dspModel();
                                    conf_DspModel_.requestId = Guid.NewGuid();
                                    conf_DspModel_.protocolType = "4";
                                    conf_DspModel_.chipType = "1";
                                    conf_DspModel_.mode = model;
                                    conf_DspModel_.channel = channelss;
                                    conf_DspModel_.protocolIndex = protocolIndexx.protocolIndex;
                                    conf_DspModel_.cmd = "";
                                    conf_DspModel_.cfg = assistant_FittingModelright.cfg;
                                    // Ear 0 is the right side here.
                                    var conf_DspModel_set = IBleOperationServices.Data(conf_DspModel_, 0);
                                }
                            }
                        }
                    }
                }

                if (MianViewModel.VM.ASPinfoModel_left != null)
                {
                    if (MianViewModel.VM.Overall_BleConn_Isleft)
                    {
                        if (assistant_FittingModelleft.cfg != null)
                        {
                            foreach (var protocolIndexx in assistant_FittingModelleft.protocolIndexs)
                            {
                                foreach (var channelss in protocolIndexx.channels)
                                {
                                    conf_dspModel conf_DspModelLeft = new conf_dspModel();
                                    conf_DspModelLeft.requestId = Guid.NewGuid();
                                    conf_DspModelLeft.protocolType = "4";
                                    conf_DspModelLeft.chipType = "1";
                                    conf_DspModelLeft.mode = model;
                                    conf_DspModelLeft.channel = channelss;
                                    conf_DspModelLeft.protocolIndex = protocolIndexx.protocolIndex;
                                    conf_DspModelLeft.cmd = "";
                                    conf_DspModelLeft.cfg = assistant_FittingModelleft.cfg;
                                    // Ear 1 is the left side here.
                                    var conf_DspModel_set = IBleOperationServices.Data(conf_DspModelLeft, 1);
                                }
                            }
                        }
                    }
                }
                // Re-enables the screen only after both ears' sends have finished.
                _dispatcher.Invoke(() =>
                {
                    LoadingCircleVisibility = Visibility.Collapsed;
                    IsEnabledAll = true;
                });
            });
        }
        #endregion


        /// <summary>
        ///  dB SPL获取数值
        /// </summary>
        public void TargetConver(List<AlgorithmInfoModel> dlist)
        {
            List<double> NewAryList = new List<double>();
            foreach (var item in dlist)
            {
                NewAryList.Add(Convert.ToDouble(item.x));
            }
            List<double> IntList = new List<double>();
            foreach (var item in NewAryList)
            {
                // Maps each frequency to a band index from 0 to 20. The bands are at most 125 for
                // 0, up to 187.5 for 1, up to 250 for 2, and so on, with the bounds doubling every
                // two bands up to 1000, then 500-wide bands from 1000, and the last band running
                // from 7500 up to 8100. For example, 1200 falls in 1000 to 1500 and gives 7. A
                // lower bound belongs to the higher band, so 250 gives 3.
                if (item <= 125)
                {
                    IntList.Add(0);
                }
                if (item > 125 && item < 187.5)
                {
                    IntList.Add(1);
                }
                if (item >= 187.5 && item < 250)
                {
                    IntList.Add(2);
                }
                if (item >= 250 && item < 375)
                {
                    IntList.Add(3);
                }
                if (item >= 375 && item < 500)
                {
                    IntList.Add(4);
                }
                if (item >= 500 && item < 750)
                {
                    IntList.Add(5);
                }
                if (item >= 750 && item < 1000)
                {
                    IntList.Add(6);
                }
                if (item >= 1000 && item < 1500)
                {
                    IntList.Add(7);
                }
                if (item >= 1500 && item < 2000)
                {
                    IntList.Add(8);
                }
                if (item >= 2000 && item < 2500)
                {
                    IntList.Add(9);
                }
                if (item >= 2500 && item < 3000)
                {
                    IntList.Add(10);
                }
                if (item >= 3000 && item < 3500)
                {
                    IntList.Add(11);
                }
                if (item >= 3500 && item < 4000)
                {
                    IntList.Add(12);
                }
                if (item >= 4000 && item < 4500)
                {
                    IntList.Add(13);
                }
                if (item >= 4500 && item < 5000)
                {
                    IntList.Add(14);
                }
                if (item >= 5000 && item < 5500)
                {
                    IntList.Add(15);
                }
                if (item >= 5500 && item < 6000)
                {
                    IntList.Add(16);
                }
                if (item >= 6000 && item < 6500)
                {
                    IntList.Add(17);
                }
                if (item >= 6500 && item < 7000)
                {
                    IntList.Add(18);
                }
                if (item >= 7000 && item < 7500)
                {
                    IntList.Add(19);
                }
                // A frequency of 8100 or more matches no branch and adds nothing, so IntList can
                // be shorter than dlist.
                if (item >= 7500 && item < 8100)
                {
                    IntList.Add(20);
                }
            }
        }
    }

}
