/*
 * Loads a catalogue of fitting help topics for the selected language, turns it into a category
 * list and a two-level question tree, and finds the answer for the node the user picks. It also
 * builds DSP configuration packets and sends them through the Bluetooth service to the right ear
 * (ear 0) or the left ear (ear 1), but only when that side is connected. The send methods either
 * run on a worker task, with a loading indicator shown and input disabled until the dispatcher
 * restores them, or run directly on the caller's thread. Getassistant must run first, because the
 * tree and answer lookups read the lists it stores. Two helpers convert equalizer indexes 0..20 to
 * even gains from -40 to 0 and back.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using HandyControl.Controls;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices.Algorithm;
using NorriRen.Region.IServices.Ble;
using NorriRen.Region.IServices.Data;
using NorriRen.Region.Services.Algorithm;
using LiveChartsCore;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using Newtonsoft.Json;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        private List<fitting_assistantModel> fitting_assistantModelDataListAll = new List<fitting_assistantModel>();
        /// <summary>
        /// Fills the three lists that the tree and answer lookups read. The catalogue and its
        /// question entries are fetched with the same language id, so categories, tree and answers
        /// stay in one language. Calling it again rebuilds every list and undoes any narrowing done
        /// by Getfitting_assistant.
        /// </summary>
        public void Getassistant()
        {
            // With no language selected, both fetches fall back to language id 1.
            if (MianViewModel.VM.SelectlanguageVaule != null)
            {
                var languageid = (int)MianViewModel.VM.SelectlanguageVaule.Id;
                //助听器辅助工具目录顶级列表
                List<fitting_assistantTopModel> fitting_AssistantTopModelDatalist = IAlgorithmServices.getfitting_assistantTop(languageid);
                //助听器辅助工具目录具体内容
                List<fitting_assistantModel> fitting_assistantModelDataList = IAlgorithmServices.getfitting_assistant(languageid);
                // Stores the full answer list in a field, so SelectNode and Getfitting_assistant
                // can search it after this method returns.
                fitting_assistantModelDataList1 = fitting_assistantModelDataList;
                fitting_assistantModelDataListAll = fitting_assistantModelDataList;
                // Only level-0 catalogue entries become categories. The tree below uses only
                // level-1 entries.
                VarietyassistantTopData = GetvarietyList(fitting_AssistantTopModelDatalist);
                TypeselectionDatalist = GetTypeselection(fitting_AssistantTopModelDatalist, fitting_assistantModelDataList);
            }
            else
            {
                //助听器辅助工具目录顶级列表
                List<fitting_assistantTopModel> fitting_AssistantTopModelDatalist = IAlgorithmServices.getfitting_assistantTop(1);
                //助听器辅助工具目录具体内容
                List<fitting_assistantModel> fitting_assistantModelDataList = IAlgorithmServices.getfitting_assistant(1);
                fitting_assistantModelDataList1 = fitting_assistantModelDataList;
                fitting_assistantModelDataListAll = fitting_assistantModelDataList;
                VarietyassistantTopData = GetvarietyList(fitting_AssistantTopModelDatalist);
                TypeselectionDatalist = GetTypeselection(fitting_AssistantTopModelDatalist, fitting_assistantModelDataList);
            }




        }
        /// <summary>
        /// 获取树状数据
        /// </summary>
        /// <param name="fitting_AssistantTopModel"></param>
        public void GettreeAssistant(fitting_assistantTopModel fitting_AssistantTopModel)
        {
            // Shows the part of the tree that belongs to the picked category. A tree node's topId
            // points to its parent's assistantTopId. For example, a category with assistantTopId 5
            // keeps only the level-1 nodes whose topId is 5.
            TypeselectionData = TypeselectionDatalist.Where(x => x.topId == fitting_AssistantTopModel.assistantTopId).ToList();
        }
        /// <summary>
        /// 获取助听器辅助工具目录具体内容
        /// </summary>
        /// <param name="fitting_AssistantTopModel"></param>
        public void Getfitting_assistant(fitting_assistantTopModel fitting_AssistantTopModel)
        {
            // Only a level-3 entry narrows the list. GetTypeselection gives that level to a
            // level-1 node with at least one question.
            if (fitting_AssistantTopModel.level == 3)
            {
                // Overwrites the shared list with the filtered one. Until Getassistant reloads it,
                // SelectNode can find only entries whose questionType equals this entry's
                // assistantTopId.
                fitting_assistantModelDataList1 = fitting_assistantModelDataListAll.Where(x => x.questionType == fitting_AssistantTopModel.assistantTopId).ToList();
            }

        }
        /// <summary>
        /// 获取目录种类
        /// </summary>
        /// <param name="datalist"></param>
        /// <returns></returns>
        public List<fitting_assistantTopModel> GetvarietyList(List<fitting_assistantTopModel> datalist)
        {
            // Returns a new list holding the level-0 entries in their original order. An empty
            // input gives an empty list.
            List<fitting_assistantTopModel> fittingList = new List<fitting_assistantTopModel>();
            foreach (var item in datalist)
            {
                if (item.level == 0)
                {
                    fittingList.Add(item);
                }

            }
            return fittingList;
        }
        /// <summary>
        /// 获取目录树
        /// </summary>
        /// <param name="toplist"></param>
        /// <param name="assistantList"></param>
        public List<fitting_assistantTreeModel> GetTypeselection(List<fitting_assistantTopModel> toplist, List<fitting_assistantModel> assistantList)
        {

            // Builds one node for each level-1 catalogue entry. Its children are the question
            // entries whose questionType equals the entry's assistantTopId, so the tree is only
            // two levels deep.
            List<fitting_assistantTreeModel> fastTreelist = new List<fitting_assistantTreeModel>();
            foreach (var item in toplist)
            {
                // A node is created on every pass, but only level-1 entries fill it and add it to
                // the result.
                var topmodel = new fitting_assistantTreeModel();
                if (item.level == 1)
                {
                    topmodel.title = item.title;
                    topmodel.topId = item.topId;
                    topmodel.assistantTopId = item.assistantTopId;
                    topmodel.createTime = item.createTime;
                    topmodel.level = item.level;
                    // A parent that matches no question still gets an empty child list, not null.
                    // SelectNode relies on that to tell parents from questions.
                    List<fitting_assistantTreeModel> assistantListTreelist = new List<fitting_assistantTreeModel>();
                    // Scans the whole question list for each parent, so the work grows with the
                    // number of parents times the number of questions.
                    foreach (var aitem in assistantList)
                    {
                        var assistantListTree = new fitting_assistantTreeModel();
                        if (aitem.questionType == item.assistantTopId)
                        {
                            assistantListTree.title = aitem.question;
                            // A child's topId holds the question's assistantId, which SelectNode
                            // uses to find the answer. A child's treeList is never set, so it
                            // stays null.
                            assistantListTree.topId = aitem.assistantId;
                            assistantListTree.assistantTopId = aitem.questionType;
                            assistantListTree.createTime = aitem.createTime;
                            // Raises the parent to level 3 once it has any child, which is the
                            // level Getfitting_assistant checks for. A parent with no children
                            // stays at level 1.
                            topmodel.level = 3;
                            assistantListTreelist.Add(assistantListTree);
                        }


                    }
                    topmodel.treeList = assistantListTreelist;
                    fastTreelist.Add(topmodel);
                }
            }
            return fastTreelist;
        }
        /// <summary>
        /// 获取点击树状节点
        /// </summary>
        /// <param name="selectedItem">树状控件节点</param>
        private void SelectNode(Object selectedItem)
        {
            // Anything that is not a tree node, including null, leaves the shown answer as it is.
            fitting_assistantTreeModel currentNode = selectedItem as fitting_assistantTreeModel;
            if (currentNode != null)
            {
                // A null treeList marks a question node built by GetTypeselection. Parents always
                // carry a list, even an empty one.
                if (currentNode.treeList == null)
                {
                    // Takes the first answer whose assistantId matches the node's topId. If the
                    // list has no match, an empty answer is shown.
                    fitting_assistantModel = fitting_assistantModelDataList1.Where(x => x.assistantId == currentNode.topId).FirstOrDefault() ?? new fitting_assistantModel();

                }
                else
                {
                    // Selecting a parent shows an empty answer instead of keeping the last one.
                    fitting_assistantModel = new fitting_assistantModel();
                }
            }

        }
        /// <summary>
        /// 设置一遍助听器
        /// </summary>
        /// <param name="assistant_FittingModel"></param>
        /// <param name="ear"></param>
        private void setSaaistan_Fitting(Assistant_FittingModelA16 assistant_FittingModel,int ear)
        {

            // An empty protocolIndexs collection sends nothing and only shows the localized notice
            // below.
            if (assistant_FittingModel.protocolIndexs.Count() > 0)
            {
                // Ear 0 is the right side and ear 1 the left. If that side is not connected, the
                // method returns before the indicator is shown, so the screen stays enabled.
                if (ear == 0)
                {
                    if (MianViewModel.VM.Overall_BleConn_Isright == false)
                        return;
                }
                if (ear == 1)
                {
                    if (MianViewModel.VM.Overall_BleConn_Isleft == false)
                        return;
                }

                // Shows the loading indicator and disables input before the worker starts. Both
                // are undone only by the dispatcher call at the end of the task.
                LoadingCircleVisibility = Visibility.Visible;
                IsEnabledAll = false;
                var t = Task.Factory.StartNew(() =>
                {

                    // Sends one packet for each channel of each protocol index, so the number of
                    // sends is the total channel count. Every packet carries the model's cfg and
                    // the current mode and Modelselect values.
                    foreach (var item in assistant_FittingModel.protocolIndexs)
                    {
                        foreach (var Channelsitem in item.channels)
                        {
                            conf_dspModelA16 conf_DspModelA16 = new conf_dspModelA16();
                            // Each packet gets a new Guid as its request id, so repeated sends of
                            // the same settings stay distinct.
                            conf_DspModelA16.requestId = Guid.NewGuid();
                            conf_DspModelA16.protocolType = "4";
                            conf_DspModelA16.chipType = "2";
                            conf_DspModelA16.mode = model;
                            conf_DspModelA16.DI0 = Modelselect;
                            conf_DspModelA16.DI1 = "0x03";
                            conf_DspModelA16.cmd = "";
                            conf_DspModelA16.cfg = assistant_FittingModel.cfg;
                            // The string returned by the Bluetooth service is not used here.
                            string SetVoiceA16Datastr16 = IBleOperationServices.DataA16(conf_DspModelA16, ear);
                        }
                    }

                    // Bound properties are changed on the UI thread through the dispatcher,
                    // because this code runs on a thread-pool task.
                    _dispatcher.Invoke(() =>
                    {
                        LoadingCircleVisibility = Visibility.Hidden;
                        IsEnabledAll = true;
                    });
                });

            }
            else
            {
                // Reads the message from the third merged resource dictionary, looked up by its
                // English key text, so the notice follows the loaded language resources.
                ResourceDictionary resource = Application.Current.Resources.MergedDictionaries[2];
                string message = resource["The matching assistant parameters do not change"].ToString();
                Growl.Info(message, "");
            }
        }

        /// <summary>
        /// Sends the right and left configurations on one worker task, right first. Each side is
        /// skipped unless its device info exists, it is connected and its cfg is not null. Either
        /// argument must itself be non-null.
        /// </summary>
        private void setMpoWrdc(Assistant_FittingModelA16 assistant_FittingModelright, Assistant_FittingModelA16 assistant_FittingModelleft)
        {
            LoadingCircleVisibility = Visibility.Visible;
            IsEnabledAll = false;
            // The indicator is reset at the end even when neither side sent anything, so the
            // screen never stays disabled because a side was skipped.
            var t = Task.Factory.StartNew(() =>
            {

                if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
                {
                    if (MianViewModel.VM.Overall_BleConn_Isright)
                    {
                        if (assistant_FittingModelright.cfg != null)
                        {
                            conf_dspModelA16 conf_DspModelA16 = new conf_dspModelA16();
                            conf_DspModelA16.requestId = Guid.NewGuid();
                            conf_DspModelA16.protocolType = "4";
                            conf_DspModelA16.chipType = "2";
                            conf_DspModelA16.mode = model;
                            conf_DspModelA16.DI0 = Modelselect;
                            conf_DspModelA16.DI1 = "0x03";
                            conf_DspModelA16.cmd = "";
                            conf_DspModelA16.cfg = assistant_FittingModelright.cfg;
                            string SetVoiceA16Datastr16 = IBleOperationServices.DataA16(conf_DspModelA16, 0);
                        }



                    }
                }
                // The left side is checked on its own, so a missing or disconnected right side
                // does not stop the left send.
                if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
                {
                    if (MianViewModel.VM.Overall_BleConn_Isleft)
                    {
                        if (assistant_FittingModelleft.cfg != null)
                        {
                            conf_dspModelA16 conf_DspModelA16 = new conf_dspModelA16();
                            conf_DspModelA16.requestId = Guid.NewGuid();
                            conf_DspModelA16.protocolType = "4";
                            conf_DspModelA16.chipType = "2";
                            conf_DspModelA16.mode = model;
                            conf_DspModelA16.cmd = "";
                            conf_DspModelA16.DI0 = Modelselect;
                            conf_DspModelA16.DI1 = "0x03";
                            conf_DspModelA16.cfg = assistant_FittingModelleft.cfg;
                            string SetVoiceA16Datastr16 = IBleOperationServices.DataA16(conf_DspModelA16, 1);
                        }


                    }
                      

                }
                // Returns the indicator and input state to the UI thread after both sends.
                _dispatcher.Invoke(() =>
                {
                    LoadingCircleVisibility = Visibility.Hidden;
                    IsEnabledAll = true;
                });
            });

        }

        /// <summary>
        /// 设置一遍助听器Dsp参数数据
        /// </summary>
        /// <param name="assistant_FittingModelright"></param>
        /// <param name="assistant_FittingModelleft"></param>
        private void setMpoWrdcByFitting(Assistant_FittingModelA16 assistant_FittingModelright, Assistant_FittingModelA16 assistant_FittingModelleft)
        {


            // As in setMpoWrdc, a side is sent only if its device info exists, it is connected and
            // its cfg is not null.
            if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
            {
                if (MianViewModel.VM.Overall_BleConn_Isright)
                {
                    if (assistant_FittingModelright.cfg != null)
                    {
                        conf_dspModelA16 conf_DspModelA16 = new conf_dspModelA16();
                        conf_DspModelA16.requestId = Guid.NewGuid();
                        conf_DspModelA16.protocolType = "4";
                        conf_DspModelA16.chipType = "2";
                        conf_DspModelA16.mode = model;
                        conf_DspModelA16.DI0 = Modelselect;
                        conf_DspModelA16.DI1 = "0x03";
                        conf_DspModelA16.cmd = "";
                        conf_DspModelA16.cfg = assistant_FittingModelright.cfg;
                        string SetVoiceA16Datastr16 = IBleOperationServices.DataA16(conf_DspModelA16, 0);
                    }
                }
            }
            if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
            {
                if (MianViewModel.VM.Overall_BleConn_Isleft)
                {
                    if (assistant_FittingModelleft.cfg != null)
                    {
                        conf_dspModelA16 conf_DspModelA16 = new conf_dspModelA16();
                        conf_DspModelA16.requestId = Guid.NewGuid();
                        conf_DspModelA16.protocolType = "4";
                        conf_DspModelA16.chipType = "2";
                        conf_DspModelA16.mode = model;
                        conf_DspModelA16.cmd = "";
                        conf_DspModelA16.DI0 = Modelselect;
                        conf_DspModelA16.DI1 = "0x03";
                        conf_DspModelA16.cfg = assistant_FittingModelleft.cfg;
                        string SetVoiceA16Datastr16 = IBleOperationServices.DataA16(conf_DspModelA16, 1);
                    }

                }
            }
        }
        /// <summary>
        /// 判断数组相等
        /// </summary>
        /// <param name="array1"></param>
        /// <param name="array2"></param>
        /// <returns></returns>
        public bool AreArraysEqual(int[] array1, int[] array2)
        {
            // 首先检查数组长度是否相同
            if (array1.Length != array2.Length)
            {
                // Arrays of different length are never equal, so the element loop below never
                // reads past the shorter array. Both arrays must be non-null.
                return false;
            }

            // 遍历数组的每个元素，对应位置上的元素是否相同
            for (int i = 0; i < array1.Length; i++)
            {
                // Stops at the first mismatch. For example, {1,2,3} and {1,4,3} return false at
                // index 1.
                if (array1[i] != array2[i])
                {
                    return false;
                }
            }

            // 如果所有元素都相同，则数组相等
            return true;
        }
        /// <summary>
        /// A16Eq索引转int类型
        /// </summary>
        /// <param name="EqIndex"></param>
        /// <returns></returns>
        public int A16EqToInt(int EqIndex)
        {
            // Maps index i in 0..20 to the gain -40 + 2*i. For example, index 7 gives -40 + 14 =
            // -26, and index 20 gives 0.
            int eqInt = 0;
            switch (EqIndex)
            {
                case 0:
                    eqInt = -40;
                    break;
                case 1:
                    eqInt = -38;
                    break;
                case 2:
                    eqInt = -36;
                    break;
                case 3:
                    eqInt = -34;
                    break;
                case 4:
                    eqInt = -32;
                    break;
                case 5:
                    eqInt = -30;
                    break;
                case 6:
                    eqInt = -28;
                    break;
                case 7:
                    eqInt = -26;
                    break;
                case 8:
                    eqInt = -24;
                    break;
                case 9:
                    eqInt = -22;
                    break;
                case 10:
                    eqInt = -20;
                    break;
                case 11:
                    eqInt = -18;
                    break;
                case 12:
                    eqInt = -16;
                    break;
                case 13:
                    eqInt = -14;
                    break;
                case 14:
                    eqInt = -12;
                    break;
                case 15:
                    eqInt = -10;
                    break;
                case 16:
                    eqInt = -8;
                    break;
                case 17:
                    eqInt = -6;
                    break;
                case 18:
                    eqInt = -4;
                    break;
                case 19:
                    eqInt = -2;
                    break;
                case 20:
                    eqInt = 0;
                    break;


                // Any index outside 0..20, negative or too large, gives 0, the same value as index
                // 20.
                default:
                    eqInt = 0;
                    break;
            }
            return eqInt;
        }
        /// <summary>
        /// int类型转A16Eq索引
        /// </summary>
        /// <param name="EqIndex"></param>
        /// <returns></returns>
        public int A16SerializeEqToInt(int EqIndex)
        {
            // The inverse of A16EqToInt: an even gain g from -40 to 0 maps to index (g + 40) / 2.
            // For example, -26 maps to 7, and a round trip through both methods returns the same
            // index.
            int modelA16Int = -40;
            switch (EqIndex)
            {
                case -40:
                    modelA16Int = 0;
                    break;
                case -38:
                    modelA16Int = 1;
                    break;
                case -36:
                    modelA16Int = 2;
                    break;
                case -34:
                    modelA16Int = 3;
                    break;
                case -32:
                    modelA16Int = 4;
                    break;
                case -30:
                    modelA16Int = 5;
                    break;
                case -28:
                    modelA16Int = 6;
                    break;
                case -26:
                    modelA16Int = 7;
                    break;
                case -24:
                    modelA16Int = 8;
                    break;
                case -22:
                    modelA16Int = 9;
                    break;
                case -20:
                    modelA16Int = 10;
                    break;
                case -18:
                    modelA16Int = 11;
                    break;
                case -16:
                    modelA16Int = 12;
                    break;
                case -14:
                    modelA16Int = 13;
                    break;
                case -12:
                    modelA16Int = 14;
                    break;
                case -10:
                    modelA16Int = 15;
                    break;
                case -8:
                    modelA16Int = 16;
                    break;
                case -6:
                    modelA16Int = 17;
                    break;
                case -4:
                    modelA16Int = 18;
                    break;
                case -2:
                    modelA16Int = 19;
                    break;
                case 0:
                    modelA16Int = 20;
                    break;
                // Any other value, including odd gains, positive gains and gains below -40,
                // returns -40. That is not one of the indexes 0..20, so callers receive a value
                // outside the index range.
                default:
                    modelA16Int = -40;
                    break;
            }
            return modelA16Int;
        }
    }
}
