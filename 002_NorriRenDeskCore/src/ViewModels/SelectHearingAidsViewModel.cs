/*
 * Runs the hearing-aid selection dialog. On construction it takes the model already picked
 * elsewhere and loads every catalogue entry with the same name for the current language. From that
 * list it decides whether the fitter only chooses ears for that one model, or picks a separate
 * variant for each ear. The ear buttons go through selectall, selectright and selectleft, which
 * set SeriesType and the ear-image visibilities. confirm checks the choice against the ear codes
 * in MianViewModel.VM.Overall_Audiogram. On success it writes the chosen dtos into
 * HearingAidsViewModel.VM and MianViewModel.VM and calls CloseAction; on failure it shows a
 * localized Growl notice and does not call CloseAction.
 */
using HandyControl.Controls;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Region.IServices.Data;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace NorriRen.Desk.Core.ViewModels
{
    /// <summary>
    /// View model behind the selection dialog. It reads and writes static state on
    /// HearingAidsViewModel and MianViewModel, so both must already be set up when it is built or
    /// confirmed.
    /// </summary>
    public class SelectHearingAidsViewModel : ViewModelBase
    {
        /// <summary>
        /// Resolved from the application host when the instance is created. Field initializers run
        /// before the constructor body, so the service is already there when GetListModelItem runs.
        /// If _host is null, the ?. operator leaves this field null.
        /// </summary>
        protected readonly IPatientInfoServices IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();

        /// <summary>
        /// The order matters: ItemModel must be set before GetListModelItem, because that method
        /// filters the catalogue by ItemModel.name.
        /// </summary>
        public SelectHearingAidsViewModel()
        {
            // Publishes the newest instance through the static VM property, so a later dialog
            // replaces an earlier one there.
            VM = this;
            // Starts from the model the caller stored in
            // HearingAidsViewModel.selectItemhearingaids before opening this dialog.
            ItemModel = HearingAidsViewModel.selectItemhearingaids;
            // Fills ListItemModel and sets IsSelectHearadi, which decides which branch confirm
            // takes.
            GetListModelItem();
            // A model whose series name equals this literal starts on the right-ear choice with
            // AllDisabled false. Every other model starts on both ears with AllDisabled true.
            if (ItemModel.seriesName == "Pima EQ")
            {
                AllDisabled = false;
                // SeriesType 2 matches what selectright sets, so the dialog opens as if the
                // right-ear button had been pressed.
                SeriesType = 2;
                AllVisibility = Visibility.Hidden;
                LeftVisibility = Visibility.Hidden;
                RightVisibility = Visibility.Visible;
            }
            else
            {
                AllDisabled = true;
                // SeriesType 1 matches what selectall sets, so the dialog opens as if the
                // both-ears button had been pressed.
                SeriesType = 1;
                AllVisibility = Visibility.Visible;
                LeftVisibility = Visibility.Hidden;
                RightVisibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Static handle to the most recently constructed instance, so other code can reach the
        /// open dialog's state.
        /// </summary>
        public static SelectHearingAidsViewModel VM { get; private set; }


        private conf_modelInfoDto _ItemModel;
        /// <summary>
        /// The model that opened the dialog. On the single-variant path confirm hands this object
        /// on unchanged. On the multi-variant path its infoId and sessionId are copied onto the
        /// chosen variants.
        /// </summary>
        public conf_modelInfoDto ItemModel
        {
            get { return _ItemModel; }
            set { _ItemModel = value; this.OnPropertyChanged("ItemModel"); }
        }

        private List<conf_modelInfoDto> _ListItemModel;
        /// <summary>
        /// Catalogue entries sharing ItemModel's name, newest modelId first, with a blank dto at
        /// index 0. It is rebuilt in full by GetListModelItem.
        /// </summary>
        public List<conf_modelInfoDto> ListItemModel
        {
            get { return _ListItemModel; }
            set { _ListItemModel = value; this.OnPropertyChanged("ListItemModel"); }
        }

        /// <summary>
        /// Right-ear variant picked from ListItemModel on the multi-variant path. It holds the same
        /// object as the list entry, so confirm's writes to infoId and sessionId change that entry
        /// too.
        /// </summary>
        private conf_modelInfoDto _selectHearaidMode_right;
        /// <summary>
        /// 选中助听器
        /// </summary>
        public conf_modelInfoDto SelectHearaidMode_right
        {
            get { return _selectHearaidMode_right; }
            set { _selectHearaidMode_right = value; this.OnPropertyChanged("SelectHearaidMode_right"); }
        }
        /// <summary>
        /// Left-ear variant picked from ListItemModel on the multi-variant path. Picking the blank
        /// first entry gives a dto with a default name, which confirm treats like no choice when
        /// that name is null.
        /// </summary>
        private conf_modelInfoDto _selectHearaidMode_left;
        /// <summary>
        /// 选中助听器
        /// </summary>
        public conf_modelInfoDto SelectHearaidMode_left
        {
            get { return _selectHearaidMode_left; }
            set { _selectHearaidMode_left = value; this.OnPropertyChanged("SelectHearaidMode_left"); }
        }


        /// <summary>
        /// Starts false, then the constructor sets it to true for both-ears models and false for
        /// the one literal series.
        /// </summary>
        private bool _alDisabled = false;

        public bool AllDisabled
        {
            get { return _alDisabled; }
            set { _alDisabled = value; this.OnPropertyChanged("AllDisabled"); }
        }

        private Visibility _allVisibility;
        public Visibility AllVisibility
        {
            get { return _allVisibility; }
            set { _allVisibility = value; this.OnPropertyChanged("AllVisibility"); }
        }

        /// <summary>
        /// Visible only while SeriesType is 2, as set by selectright and the literal-series start.
        /// </summary>
        public Visibility _rightVisibility;
        /// <summary>
        /// 右耳图片显示隐藏
        /// </summary>
        public Visibility RightVisibility
        {
            get { return _rightVisibility; }
            set { _rightVisibility = value; this.OnPropertyChanged("RightVisibility"); }
        }
        /// <summary>
        /// Visible only while SeriesType is 3, as set by selectleft.
        /// </summary>
        public Visibility _leftVisibility;
        /// <summary>
        /// 左耳图片显示隐藏
        /// </summary>
        public Visibility LeftVisibility
        {
            get { return _leftVisibility; }
            set { _leftVisibility = value; this.OnPropertyChanged("LeftVisibility"); }
        }
        /// <summary>
        /// 选中助听器-左右耳（左耳：3 右耳：2 双耳：1）
        /// </summary>
        public int _seriesType;
        /// <summary>
        /// Only confirm's single-variant path reads this value. On the multi-variant path,
        /// selectEar comes from which sides have a named choice.
        /// </summary>
        public int SeriesType
        {
            get { return _seriesType; }
            set { _seriesType = value; this.OnPropertyChanged("SeriesType"); }
        }

        /// <summary>
        /// Shown when the catalogue holds at most one entry with ItemModel's name; GetListModelItem
        /// sets this and VisibilitySelectHearAids as a pair.
        /// </summary>
        public Visibility _VisibilityselectHearAidone;
        public Visibility VisibilitySelectHearAidone
        {
            get
            {
                return _VisibilityselectHearAidone;
            }
            set
            {
                _VisibilityselectHearAidone = value;
                this.OnPropertyChanged("VisibilitySelectHearAidone");
            }
        }
        /// <summary>
        /// Shown when two or more catalogue entries share ItemModel's name, so the fitter must
        /// choose a variant per ear.
        /// </summary>
        public Visibility _VisibilityselectHearAids;
        public Visibility VisibilitySelectHearAids
        {
            get
            {
                return _VisibilityselectHearAids;
            }
            set
            {
                _VisibilityselectHearAids = value;
                this.OnPropertyChanged("VisibilitySelectHearAids");
            }
        }

        /// <summary>
        /// True when ListItemModel holds the blank entry plus at most one real model. confirm then
        /// uses ItemModel and SeriesType and ignores the per-ear selections.
        /// </summary>
        private bool _IsSelectHearadi;
        public bool IsSelectHearadi
        {
            get
            {
                return _IsSelectHearadi;
            }
            set
            {
                _IsSelectHearadi = value;
                this.OnPropertyChanged("IsSelectHearadi");
            }
        }

        /// <summary>
        /// Each read of a command property builds a new DelegateCommand, so the view gets a fresh
        /// instance every time it binds.
        /// </summary>
        public ICommand selectallCommand => new DelegateCommand(obj =>
        {
            selectall();
        });

        public ICommand selectrightCommand => new DelegateCommand(obj =>
        {
            selectright();
        });
        public ICommand selectleftCommand => new DelegateCommand(obj =>
        {
            selectleft();
        });

        public ICommand confirmCommand => new DelegateCommand(obj =>
        {
            confirm();
        });

        /// <summary>
        /// The view must set this before confirm or CloseWindow run. Invoking a null delegate
        /// throws NullReferenceException.
        /// </summary>
        public Action CloseAction { get; set; }

        /// <summary>
        /// Validates the ear choice against the loaded audiograms and hands the result to the
        /// fitting view models. Every path that fails shows a notice and returns before
        /// CloseAction. selectEar uses the same codes as SeriesType: 1 for both ears, 2 for right,
        /// 3 for left.
        /// </summary>
        public void confirm()
        {
            try
            {
                // Single-variant path: the one model in ItemModel goes to whichever ears
                // SeriesType names.
                if (IsSelectHearadi)
                {
                    if (SeriesType == 1)
                    {
                        // Both ears need more than one audiogram. For example, Count 2 passes and
                        // Count 1 shows the missing-audiogram notice. The ear codes of the entries
                        // are not checked here.
                        if (MianViewModel.VM.Overall_Audiogram.Count > 1)
                        {
                            // The same ItemModel object goes to both sides in both shared view
                            // models.
                            HearingAidsViewModel.VM.selectEar = SeriesType;
                            HearingAidsViewModel.VM.selectItemleft = ItemModel;
                            HearingAidsViewModel.VM.selectItemright = ItemModel;
                            MianViewModel.VM.overall_selectItemleft = ItemModel;
                            MianViewModel.VM.overall_selectItemright = ItemModel;
                            CloseAction.Invoke();
                        }
                        else
                        {
                            // Notice text comes from the third merged resource dictionary and is
                            // looked up by its English key. Reordering
                            // App.Current.Resources.MergedDictionaries changes which dictionary is
                            // read.
                            var Resource = App.Current.Resources.MergedDictionaries[2];
                            var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                            Growl.Info(InfoStr);
                            return;
                        }
                    }
                    else if (SeriesType == 2)
                    {
                        // Right ear with at most one audiogram: that single entry must carry ear
                        // code 0.
                        if (MianViewModel.VM.Overall_Audiogram.Count <= 1)
                        {
                            if (MianViewModel.VM.Overall_Audiogram.Count == 1 && MianViewModel.VM.Overall_Audiogram[0].ear == 0)
                            {
                                HearingAidsViewModel.VM.selectEar = SeriesType;
                                HearingAidsViewModel.VM.selectItemright = ItemModel;
                                // The unused left side gets a new empty dto in
                                // HearingAidsViewModel but null in MianViewModel. Code reading
                                // either one must handle its own form of "no model".
                                HearingAidsViewModel.VM.selectItemleft = new conf_modelInfoDto();
                                MianViewModel.VM.overall_selectItemleft = null;
                                MianViewModel.VM.overall_selectItemright = ItemModel;
                                CloseAction.Invoke();
                            }
                            else
                            {
                                var Resource = App.Current.Resources.MergedDictionaries[2];
                                var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                Growl.Info(InfoStr);
                                return;
                            }
                        }
                        else
                        {
                            // Right ear with two or more audiograms: at least one entry with ear
                            // code 0 is enough, whatever its position.
                            var count = MianViewModel.VM.Overall_Audiogram.Where(x => x.ear.Equals(0)).Count();
                            if (count >= 1)
                            {
                                HearingAidsViewModel.VM.selectEar = SeriesType;
                                HearingAidsViewModel.VM.selectItemright = ItemModel;
                                HearingAidsViewModel.VM.selectItemleft = new conf_modelInfoDto();
                                MianViewModel.VM.overall_selectItemright = ItemModel;
                                MianViewModel.VM.overall_selectItemleft = null;
                                CloseAction.Invoke();
                            }
                            else
                            {
                                var Resource = App.Current.Resources.MergedDictionaries[2];
                                var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                Growl.Info(InfoStr);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Any SeriesType other than 1 or 2 lands here and is treated as left ear,
                        // code 3 from selectleft.
                        if (MianViewModel.VM.Overall_Audiogram.Count <= 1)
                        {
                            // Left ear with at most one audiogram: that single entry must carry
                            // ear code 1.
                            if (MianViewModel.VM.Overall_Audiogram.Count == 1 && MianViewModel.VM.Overall_Audiogram[0].ear == 1)
                            {
                                HearingAidsViewModel.VM.selectEar = SeriesType;
                                HearingAidsViewModel.VM.selectItemleft = ItemModel;
                                HearingAidsViewModel.VM.selectItemright = new conf_modelInfoDto();
                                MianViewModel.VM.overall_selectItemleft = ItemModel;
                                MianViewModel.VM.overall_selectItemright = null;
                                CloseAction.Invoke();
                            }
                            else
                            {
                                var Resource = App.Current.Resources.MergedDictionaries[2];
                                var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                Growl.Info(InfoStr);
                                return;
                            }
                        }
                        else
                        {
                            // Left ear with two or more audiograms: at least one entry with ear
                            // code 1 is enough.
                            var count = MianViewModel.VM.Overall_Audiogram.Where(x => x.ear.Equals(1)).Count();
                            if (count >= 1)
                            {
                                HearingAidsViewModel.VM.selectEar = SeriesType;
                                HearingAidsViewModel.VM.selectItemleft = ItemModel;
                                HearingAidsViewModel.VM.selectItemright = new conf_modelInfoDto();
                                MianViewModel.VM.overall_selectItemleft = ItemModel;
                                MianViewModel.VM.overall_selectItemright = null;
                                CloseAction.Invoke();
                            }
                            else
                            {
                                var Resource = App.Current.Resources.MergedDictionaries[2];
                                var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                Growl.Info(InfoStr);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Multi-variant path. Both sides are first cleared to empty dtos in both
                    // shared view models, so any failing branch below leaves them empty, not
                    // holding the previous choice.
                    HearingAidsViewModel.VM.selectItemright = new conf_modelInfoDto();
                    HearingAidsViewModel.VM.selectItemleft = new conf_modelInfoDto();
                    MianViewModel.VM.overall_selectItemleft = new conf_modelInfoDto();
                    MianViewModel.VM.overall_selectItemright = new conf_modelInfoDto();
                    // With no audiograms loaded, the select-model notice is shown instead of the
                    // missing-audiogram notice.
                    if (MianViewModel.VM.Overall_Audiogram.Count > 0)
                    {
                        // Neither selection ever set by the view: the select-model notice in the
                        // final else below.
                        if (SelectHearaidMode_left != null || SelectHearaidMode_right != null)
                        {
                            // Both selection properties hold a dto. Whether each side counts as
                            // chosen then depends on its name.
                            if (SelectHearaidMode_left != null && SelectHearaidMode_right != null)
                            {
                                // Both names null means only blank entries were picked, which gets
                                // the select-model notice further down.
                                if (SelectHearaidMode_left.name != null || SelectHearaidMode_right.name != null)
                                {

                                    if (SelectHearaidMode_left.name != null && SelectHearaidMode_right.name != null)
                                    {
                                        // Two named variants need exactly two audiograms. For
                                        // example, Count 3 is refused, and the ear codes are not
                                        // compared.
                                        if (MianViewModel.VM.Overall_Audiogram.Count == 2)
                                        {
                                            // Each chosen variant is stamped with ItemModel's
                                            // infoId and sessionId before being handed on. This
                                            // changes the shared list entries themselves.
                                            SelectHearaidMode_left.infoId = ItemModel.infoId;
                                            SelectHearaidMode_left.sessionId = ItemModel.sessionId;
                                            HearingAidsViewModel.VM.selectItemleft = SelectHearaidMode_left;
                                            SelectHearaidMode_right.infoId = ItemModel.infoId;
                                            SelectHearaidMode_right.sessionId = ItemModel.sessionId;
                                            HearingAidsViewModel.VM.selectItemright = SelectHearaidMode_right;
                                            MianViewModel.VM.overall_selectItemleft = SelectHearaidMode_left;
                                            MianViewModel.VM.overall_selectItemright = SelectHearaidMode_right;
                                            // Both ears are reported as selectEar 1, the same code
                                            // the single-variant path uses for both ears.
                                            HearingAidsViewModel.VM.selectEar = 1;
                                            CloseAction.Invoke();
                                        }
                                        else
                                        {
                                            var Resource = App.Current.Resources.MergedDictionaries[2];
                                            var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                            Growl.Info(InfoStr);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Exactly one of the two non-null selections has a name.
                                        // Left is tested first, then right.
                                        if (SelectHearaidMode_left.name != null)
                                        {
                                            // Any audiogram may carry ear code 1. For example,
                                            // entries [ear 0, ear 1] accept a left choice.
                                            if (MianViewModel.VM.Overall_Audiogram.Count >= 1)
                                            {
                                                if (MianViewModel.VM.Overall_Audiogram.Any(a => a.ear == 1))
                                                {
                                                    SelectHearaidMode_left.infoId = ItemModel.infoId;
                                                    SelectHearaidMode_left.sessionId = ItemModel.sessionId;
                                                    HearingAidsViewModel.VM.selectItemleft = SelectHearaidMode_left;
                                                    MianViewModel.VM.overall_selectItemleft = SelectHearaidMode_left;
                                                    HearingAidsViewModel.VM.selectEar = 3;
                                                    CloseAction.Invoke();
                                                }
                                                else
                                                {
                                                    var Resource = App.Current.Resources.MergedDictionaries[2];
                                                    var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                                    Growl.Info(InfoStr);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                var Resource = App.Current.Resources.MergedDictionaries[2];
                                                var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                                Growl.Info(InfoStr);
                                                return;
                                            }
                                        }
                                        else if (SelectHearaidMode_right.name != null)
                                        {
                                            // Mirror of the left case: an audiogram must carry ear
                                            // code 0 for a right-only choice.
                                            if (MianViewModel.VM.Overall_Audiogram.Count >= 1)
                                            {
                                                if (MianViewModel.VM.Overall_Audiogram.Any(a => a.ear == 0))
                                                {
                                                    SelectHearaidMode_right.infoId = ItemModel.infoId;
                                                    SelectHearaidMode_right.sessionId = ItemModel.sessionId;
                                                    HearingAidsViewModel.VM.selectItemright = SelectHearaidMode_right;
                                                    MianViewModel.VM.overall_selectItemright = SelectHearaidMode_right;
                                                    HearingAidsViewModel.VM.selectEar = 2;
                                                    CloseAction.Invoke();
                                                }
                                                else
                                                {
                                                    var Resource = App.Current.Resources.MergedDictionaries[2];
                                                    var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                                    Growl.Info(InfoStr);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                var Resource = App.Current.Resources.MergedDictionaries[2];
                                                var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                                Growl.Info(InfoStr);
                                                return;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Both sides were set to dtos without names, such as the blank
                                    // first entries of the list.
                                    var Resource = App.Current.Resources.MergedDictionaries[2];
                                    var InfoStr = Resource["Please select a hearing aid model"].ToString();
                                    Growl.Info(InfoStr);
                                    return;
                                }
                            }
                            else
                            {

                                // Exactly one selection property is non-null. Only that side is
                                // examined, and a null name on it skips straight to the notice at
                                // the end.
                                if (SelectHearaidMode_left != null)
                                {
                                    if (SelectHearaidMode_left.name != null)
                                    {
                                        // With one audiogram, its ear code must be 1. With two,
                                        // either entry may carry it. Any other count is refused.
                                        if (MianViewModel.VM.Overall_Audiogram.Count == 1)
                                        {
                                            if (MianViewModel.VM.Overall_Audiogram[0].ear == 1)
                                            {
                                                SelectHearaidMode_left.infoId = ItemModel.infoId;
                                                SelectHearaidMode_left.sessionId = ItemModel.sessionId;
                                                HearingAidsViewModel.VM.selectItemleft = SelectHearaidMode_left;
                                                MianViewModel.VM.overall_selectItemleft = SelectHearaidMode_left;
                                                HearingAidsViewModel.VM.selectEar = 3;
                                                CloseAction.Invoke();
                                                return;
                                            }
                                            else
                                            {
                                                var Resource = App.Current.Resources.MergedDictionaries[2];
                                                var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                                Growl.Info(InfoStr);
                                                return;
                                            }
                                        }
                                        else if (MianViewModel.VM.Overall_Audiogram.Count == 2)
                                        {
                                            // Example: audiograms [ear 0, ear 1]. Index 0 fails,
                                            // index 1 passes, and the left variant is accepted.
                                            if (MianViewModel.VM.Overall_Audiogram[0].ear == 1)
                                            {
                                                SelectHearaidMode_left.infoId = ItemModel.infoId;
                                                SelectHearaidMode_left.sessionId = ItemModel.sessionId;
                                                HearingAidsViewModel.VM.selectItemleft = SelectHearaidMode_left;
                                                MianViewModel.VM.overall_selectItemleft = SelectHearaidMode_left;
                                                HearingAidsViewModel.VM.selectEar = 3;
                                                CloseAction.Invoke();
                                                return;
                                            }
                                            else if (MianViewModel.VM.Overall_Audiogram[1].ear == 1)
                                            {
                                                SelectHearaidMode_left.infoId = ItemModel.infoId;
                                                SelectHearaidMode_left.sessionId = ItemModel.sessionId;
                                                HearingAidsViewModel.VM.selectItemleft = SelectHearaidMode_left;
                                                MianViewModel.VM.overall_selectItemleft = SelectHearaidMode_left;
                                                HearingAidsViewModel.VM.selectEar = 3;
                                                CloseAction.Invoke();
                                                return;
                                            }
                                            else
                                            {
                                                var Resource = App.Current.Resources.MergedDictionaries[2];
                                                var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                                Growl.Info(InfoStr);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            var Resource = App.Current.Resources.MergedDictionaries[2];
                                            var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                            Growl.Info(InfoStr);
                                            return;
                                        }
                                    }
                                }
                                // Right-side mirror of the block above: it needs ear code 0 in the
                                // single audiogram, or in either of exactly two.
                                if (SelectHearaidMode_right != null)
                                {
                                    if (SelectHearaidMode_right.name != null)
                                    {
                                        if (MianViewModel.VM.Overall_Audiogram.Count == 1)
                                        {
                                            if (MianViewModel.VM.Overall_Audiogram[0].ear == 0)
                                            {
                                                SelectHearaidMode_right.infoId = ItemModel.infoId;
                                                SelectHearaidMode_right.sessionId = ItemModel.sessionId;
                                                HearingAidsViewModel.VM.selectItemright = SelectHearaidMode_right;
                                                MianViewModel.VM.overall_selectItemright = SelectHearaidMode_right;
                                                HearingAidsViewModel.VM.selectEar = 2;
                                                CloseAction.Invoke();
                                                return;
                                            }
                                            else
                                            {
                                                var Resource = App.Current.Resources.MergedDictionaries[2];
                                                var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                                Growl.Info(InfoStr);
                                                return;
                                            }
                                        }
                                        else if (MianViewModel.VM.Overall_Audiogram.Count == 2)
                                        {
                                            // Example: audiograms [ear 1, ear 0]. Index 0 fails,
                                            // index 1 passes, and the right variant is accepted.
                                            if (MianViewModel.VM.Overall_Audiogram[0].ear == 0)
                                            {
                                                SelectHearaidMode_right.infoId = ItemModel.infoId;
                                                SelectHearaidMode_right.sessionId = ItemModel.sessionId;
                                                HearingAidsViewModel.VM.selectItemright = SelectHearaidMode_right;
                                                MianViewModel.VM.overall_selectItemright = SelectHearaidMode_right;
                                                HearingAidsViewModel.VM.selectEar = 2;
                                                CloseAction.Invoke();
                                                return;
                                            }
                                            else if (MianViewModel.VM.Overall_Audiogram[1].ear == 0)
                                            {
                                                SelectHearaidMode_right.infoId = ItemModel.infoId;
                                                SelectHearaidMode_right.sessionId = ItemModel.sessionId;
                                                HearingAidsViewModel.VM.selectItemright = SelectHearaidMode_right;
                                                MianViewModel.VM.overall_selectItemright = SelectHearaidMode_right;
                                                HearingAidsViewModel.VM.selectEar = 2;
                                                CloseAction.Invoke();
                                                return;
                                            }
                                            else
                                            {
                                                var Resource = App.Current.Resources.MergedDictionaries[2];
                                                var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                                Growl.Info(InfoStr);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            var Resource = App.Current.Resources.MergedDictionaries[2];
                                            var InfoStr = Resource["The selected hearing aid corresponds to a missing audiogram"].ToString();
                                            Growl.Info(InfoStr);
                                            return;
                                        }
                                    }
                                }
                                // A blank choice on the one non-null side ends here with the
                                // select-model notice.
                                var Resource1 = App.Current.Resources.MergedDictionaries[2];
                                var InfoStr1 = Resource1["Please select a hearing aid model"].ToString();
                                Growl.Info(InfoStr1);
                                return;
                            }
                        }
                        else
                        {
                            // Both selections are null, so the view never assigned either side.
                            var Resource = App.Current.Resources.MergedDictionaries[2];
                            var InfoStr = Resource["Please select a hearing aid model"].ToString();
                            Growl.Info(InfoStr);
                            return;
                        }
                    }
                    else
                    {
                        var Resource = App.Current.Resources.MergedDictionaries[2];
                        var InfoStr = Resource["Please select a hearing aid model"].ToString();
                        Growl.Info(InfoStr);
                        return;
                    }
                }
            }
            catch (System.Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Both-ears button: shows only the both-ears image and sets SeriesType 1.
        /// </summary>
        public void selectall()
        {
            AllVisibility = Visibility.Visible;
            LeftVisibility = Visibility.Hidden;
            RightVisibility = Visibility.Hidden;
            SeriesType = 1;
        }
        /// <summary>
        /// Right-ear button: shows only the right-ear image and sets SeriesType 2.
        /// </summary>
        public void selectright()
        {
            AllVisibility = Visibility.Hidden;
            LeftVisibility = Visibility.Hidden;
            RightVisibility = Visibility.Visible;
            SeriesType = 2;
        }
        /// <summary>
        /// Left-ear button: shows only the left-ear image and sets SeriesType 3.
        /// </summary>
        public void selectleft()
        {
            AllVisibility = Visibility.Hidden;
            LeftVisibility = Visibility.Visible;
            RightVisibility = Visibility.Hidden;
            SeriesType = 3;
        }

        /// <summary>
        /// Closes the dialog without touching any selection state. Exceptions from CloseAction are
        /// passed on to the caller.
        /// </summary>
        public void CloseWindow()
        {
            try
            {
                CloseAction.Invoke();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds ListItemModel from the catalogue and chooses between the single-variant and
        /// multi-variant layouts. It needs ItemModel already set and the patient-info service
        /// resolved.
        /// </summary>
        public void GetListModelItem()
        {
            // Local buffer for the full catalogue. ListItemModel is reset first so it is never
            // left null.
            List<conf_modelInfoDto> ItemsModel = new List<conf_modelInfoDto>();
            ListItemModel = new List<conf_modelInfoDto>();
            // The language comes from the main view model's selection. Without one, the catalogue
            // for language id 1 is used.
            if (MianViewModel.VM.SelectlanguageVaule != null)
            {
                int LanguageType = MianViewModel.VM.SelectlanguageVaule.Id;
                ItemsModel = IPatientInfoServices.GetconfModelInfo(LanguageType);
                // Keeps only entries whose name equals ItemModel.name and orders them by modelId,
                // highest first. The dropdown then lists the newest first, after the blank entry.
                ListItemModel = ItemsModel.Where(x => x.name == ItemModel.name).OrderByDescending(x => x.modelId).ToList();
                // A blank dto goes first, so ListItemModel.Count is always the number of matches
                // plus one.
                ListItemModel.Insert(0, new conf_modelInfoDto());
                // More than two entries means at least two real variants. For example, three
                // matches give Count 4, which shows the per-ear variant selectors and sets
                // IsSelectHearadi false. One match gives Count 2, which keeps the single layout.
                if (ListItemModel.Count > 2)
                {
                    VisibilitySelectHearAidone = Visibility.Collapsed;
                    VisibilitySelectHearAids = Visibility.Visible;
                    IsSelectHearadi = false;
                }
                else
                {
                    VisibilitySelectHearAidone = Visibility.Visible;
                    VisibilitySelectHearAids = Visibility.Collapsed;
                    IsSelectHearadi = true;
                }
            }
            else
            {
                // Same filtering, blank insert and layout choice as the branch above, using the
                // fallback language id.
                ItemsModel = IPatientInfoServices.GetconfModelInfo(1);
                ListItemModel = ItemsModel.Where(x => x.name == ItemModel.name).OrderByDescending(x => x.modelId).ToList();
                ListItemModel.Insert(0, new conf_modelInfoDto());
                if (ListItemModel.Count > 2)
                {
                    VisibilitySelectHearAidone = Visibility.Collapsed;
                    VisibilitySelectHearAids = Visibility.Visible;
                    IsSelectHearadi = false;
                }
                else
                {
                    VisibilitySelectHearAidone = Visibility.Visible;
                    VisibilitySelectHearAids = Visibility.Collapsed;
                    IsSelectHearadi = true;
                }
            }

        }

    }
}
