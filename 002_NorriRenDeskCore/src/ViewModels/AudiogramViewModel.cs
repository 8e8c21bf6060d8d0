/*
 * Backs an audiogram entry screen with two charts, one per ear, where each ear holds four series
 * (AC, BC, MCL, UCL) of eleven slots, one slot per test frequency. A left click on a chart snaps
 * the pointer to a column and a 5 dB step and writes that level into the series chosen by
 * AudiogramType. A right click only records the snapped coordinates and sets a flag for whether
 * they match a stored point, which the separate delete and save commands then act on.
 * GetAudiogramInfo fills the slots from stored records and picks insert or update mode. Save or
 * Uodate then writes one record per ear that has data, updates the session state and moves the
 * navigation bar.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using HandyControl.Controls;
using HandyControl.Tools.Extension;
using NorriRen.Desk.Core.Common;
using NorriRen.Desk.Core.Views;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.OVERALL;
using NorriRen.Region.IServices;
using NorriRen.Region.IServices.Data;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using Microsoft.Extensions.DependencyInjection;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ColorConverter = System.Windows.Media.ColorConverter;
using MessageBox = System.Windows.MessageBox;
using MouseButton = System.Windows.Input.MouseButton;

namespace NorriRen.Desk.Core.ViewModels;

public partial class AudiogramViewModel : ObservableObject
{
    /// <summary>
    /// Every persistence call in this class goes through this service: inserting and updating ear
    /// records, looking up existing records by ear, reading all records for a session and setting
    /// session state. The constructor takes it from the host.
    /// </summary>
    protected readonly IPatientInfoServices IPatientInfoServices;

    /// <summary>
    /// Left-ear AC levels by frequency slot. Index 0 to 10 stand for 125, 250, 500, 750, 1000,
    /// 1500, 2000, 3000, 4000, 6000 and 8000 Hz, the order GetAudiogramInfo uses. A slot is a null
    /// reference when loaded empty, an ObservableValue with a null Value after a delete or clear,
    /// or an ObservableValue with a level in dB.
    /// </summary>
    private readonly ObservableCollection<ObservableValue> _observableValuesAcleft;
    /// <summary>
    /// Left-ear BC levels, using the same eleven-slot frequency layout and the same three possible
    /// slot states as the AC collection.
    /// </summary>
    private readonly ObservableCollection<ObservableValue> _observableValuesBcleft;
    /// <summary>
    /// Left-ear MCL levels, using the same eleven-slot frequency layout as the AC collection; this
    /// is the series AudiogramType 3 writes to.
    /// </summary>
    private readonly ObservableCollection<ObservableValue> _observableValuesMclleft;
    /// <summary>
    /// Left-ear UCL levels, using the same eleven-slot frequency layout as the AC collection; this
    /// is the series AudiogramType 4 writes to.
    /// </summary>
    private readonly ObservableCollection<ObservableValue> _observableValuesUclleft;
    /// <summary>
    /// Right-ear AC levels with the same layout as the left ones; ear 0 in stored records maps
    /// here, and ACLeftCopy and ACRightCopy move slot objects between this and the left AC
    /// collection.
    /// </summary>
    private readonly ObservableCollection<ObservableValue> _observableValuesAcright;
    /// <summary>
    /// Right-ear BC levels, filled from records with ear 0 and written out as the right-ear record.
    /// </summary>
    private readonly ObservableCollection<ObservableValue> _observableValuesBcright;
    /// <summary>
    /// Right-ear MCL levels, filled from records with ear 0 and written out as the right-ear
    /// record.
    /// </summary>
    private readonly ObservableCollection<ObservableValue> _observableValuesMclright;
    /// <summary>
    /// Right-ear UCL levels, filled from records with ear 0 and written out as the right-ear
    /// record.
    /// </summary>
    private readonly ObservableCollection<ObservableValue> _observableValuesUclright;

    /// <summary>
    /// Takes the service from the host, creates the eight empty eleven-slot collections and the
    /// two series bound to them, gives both axis properties empty arrays and then loads the
    /// session's stored audiogram, if any.
    /// </summary>
    public AudiogramViewModel()
    {
        IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();
        _observableValuesAcleft = new() { null, null, null, null, null, null, null, null, null, null, null };
        _observableValuesBcleft = new() { null, null, null, null, null, null, null, null, null, null, null };
        _observableValuesMclleft = new() { null, null, null, null, null, null, null, null, null, null, null };
        _observableValuesUclleft = new() { null, null, null, null, null, null, null, null, null, null, null };
        _observableValuesAcright = new() { null, null, null, null, null, null, null, null, null, null, null };
        _observableValuesBcright = new() { null, null, null, null, null, null, null, null, null, null, null };
        _observableValuesMclright = new() { null, null, null, null, null, null, null, null, null, null, null };
        _observableValuesUclright = new() { null, null, null, null, null, null, null, null, null, null, null };
        SeriesLeft = PublicHelper.AudiogramSeries(_observableValuesAcleft, _observableValuesBcleft, _observableValuesMclleft, _observableValuesUclleft);
        SeriesRight = PublicHelper.AudiogramSeries(_observableValuesAcright, _observableValuesBcright, _observableValuesMclright, _observableValuesUclright);
        #region Live Charts
       
        // An empty array, not null, so a binding that reads the axes right after construction
        // finds an array with no entries.
        YAxes = new Axis[]
        {
        };

        XAxes = new Axis[]
        {
        };
        #endregion
        GetAudiogramInfo();
    }

    /// <summary>
    /// Plain auto-property without change notification: assigning a new collection after the view
    /// has bound will not reach the view, while adding or removing series inside the existing
    /// collection will, through ObservableCollection events.
    /// </summary>
    public ObservableCollection<ISeries> SeriesLeft { get; set; }
    /// <summary>
    /// Same rule as SeriesLeft: only changes made inside the existing collection are announced.
    /// </summary>
    public ObservableCollection<ISeries> SeriesRight { get; set; }

    /// <summary>
    /// 0 until one of the four click commands sets 1 (AC), 2 (BC), 3 (MCL) or 4 (UCL). While it is
    /// 0, every switch on it in this class matches no case, so clicks, point deletes and whole-ear
    /// clears change nothing.
    /// </summary>
    private int _AudiogramType;
    /// <summary>
    /// 听力图类型
    /// </summary>
    public int AudiogramType
    {
        get => _AudiogramType;
        // Raises the change notification on every assignment, even when the value is unchanged.
        set
        {
            _AudiogramType = value;
            OnPropertyChanged("AudiogramType");
        }
    }

    /// <summary>
    /// Chooses the persistence path: 0 sends the save commands to Save (insert), 1 to Uodate
    /// (update or insert per ear). GetAudiogramInfo sets it from whether the session already has
    /// records. Any other value makes SaveAndNextSep and SaveAndClose do nothing.
    /// </summary>
    private int _AudiogramaddOrUpdate;
    /// <summary>
    /// 听力图数据获取类型
    /// </summary>
    public int AudiogramaddOrUpdate
    {
        get => _AudiogramaddOrUpdate;
        set
        {
            _AudiogramaddOrUpdate = value;
            OnPropertyChanged("AudiogramaddOrUpdate");
        }
    }

    /// <summary>
    /// Starts as default(Visibility), which is Visible, so all four marker visibilities read
    /// Visible until one click command runs and leaves just one of them visible.
    /// </summary>
    private Visibility _AcVisibility;
    /// <summary>
    /// AC选中
    /// </summary>
    public Visibility AcVisibility
    {
        get => _AcVisibility;
        set
        {
            _AcVisibility = value;
            OnPropertyChanged("AcVisibility");
        }
    }
    /// <summary>
    /// BC选中
    /// </summary>
    public Visibility _BcVisibility;
    /// <summary>
    /// Its backing field is public, so code that writes _BcVisibility directly changes the value
    /// without raising the change notification; only this setter notifies.
    /// </summary>
    public Visibility BcVisibility
    {
        get => _BcVisibility;
        set
        {
            _BcVisibility = value;
            OnPropertyChanged("BcVisibility");
        }
    }
    /// <summary>
    /// MCL选中
    /// </summary>
    public Visibility _MclVisibility;
    /// <summary>
    /// Set only by the four click commands, which always make exactly one of the four visibilities
    /// Visible and the others Hidden.
    /// </summary>
    public Visibility MclVisibility
    {
        get => _MclVisibility;
        set
        {
            _MclVisibility = value;
            OnPropertyChanged("MclVisibility");
        }
    }
    /// <summary>
    /// UCL选中
    /// </summary>
    public Visibility _UclVisibility;
    /// <summary>
    /// Visible only after UCL_click, which also sets AudiogramType to 4, so the visible marker and
    /// the series being edited stay in step.
    /// </summary>
    public Visibility UclVisibility
    {
        get => _UclVisibility;
        set
        {
            _UclVisibility = value;
            OnPropertyChanged("UclVisibility");
        }
    }

    /// <summary>
    ///  左耳删除按钮
    /// </summary>
    public bool _leftPointDelete;
    /// <summary>
    /// Set by a right click on the left chart: true when the snapped point equals the level stored
    /// at that column in the current series, false when the level differs.
    /// </summary>
    public bool LeftPointDelete
    {
        get => _leftPointDelete;
        set
        {
            _leftPointDelete = value;
            OnPropertyChanged("LeftPointDelete");
        }
    }

    /// <summary>
    /// 右耳删除按钮
    /// </summary>
    public bool _RightPointDelete;
    /// <summary>
    /// Set by a right click on the right chart: true when the snapped point matches the stored
    /// level, false when it differs or the slot holds a null reference.
    /// </summary>
    public bool RightPointDelete
    {
        get => _RightPointDelete;
        set
        {
            _RightPointDelete = value;
            OnPropertyChanged("RightPointDelete");
        }
    }

    /// <summary>
    /// 左耳删除key
    /// </summary>
    public int _left_X;
    /// <summary>
    /// Column index 0 to 10 of the last right click on the left chart, already clamped.
    /// PointerdeleteLeft and PointersaveLeft read it, so they act on the last right-clicked column.
    /// </summary>
    public int left_X
    {
        get => _left_X;
        set
        {
            _left_X = value;
            OnPropertyChanged("left_X");
        }
    }

    /// <summary>
    /// 左耳删除值（dB）
    /// </summary>
    public int _left_Y;
    /// <summary>
    /// Level of the last right click on the left chart, already clamped to 0 to 120 and snapped to
    /// a multiple of 5.
    /// </summary>
    public int left_Y
    {
        get => _left_Y;
        set
        {
            _left_Y = value;
            OnPropertyChanged("left_Y");
        }
    }
    /// <summary>
    /// 右耳删除key
    /// </summary>
    public int _Right_X;
    /// <summary>
    /// Right-chart counterpart of left_X, set by the right-click branch of PointerDownRight and
    /// read by PointerdeleteRight and PointersaveRight.
    /// </summary>
    public int Right_X
    {
        get => _Right_X;
        set
        {
            _Right_X = value;
            OnPropertyChanged("Right_X");
        }
    }
    /// <summary>
    /// 右耳删除值（dB）
    /// </summary>
    public int _Right_Y;
    /// <summary>
    /// Right-chart counterpart of left_Y: a level from 0 to 120 on the 5 dB grid.
    /// </summary>
    public int Right_Y
    {
        get => _Right_Y;
        set
        {
            _Right_Y = value;
            OnPropertyChanged("Right_Y");
        }
    }

    /// <summary>
    /// 左绘制点
    /// </summary>
    /// <param name="args"></param>
    [RelayCommand]
    public void PointerDownLeft(PointerCommandArgs args)
    {
        // A direct cast, so any original event that is not a MouseButtonEventArgs throws
        // InvalidCastException before the click is handled.
        var mouseArgs = (MouseButtonEventArgs)args.OriginalEventArgs;
        var chart = (ICartesianChartView<SkiaSharpDrawingContext>)args.Chart;

        // Converts the pointer's pixel position into chart data coordinates, so X is a fractional
        // column index and Y a fractional level.
        var scaledPoint = chart.ScalePixelsToData(args.PointerPosition);

        // A left click writes the point at once; PointPointerDownLeft does its own clamping and
        // snapping on the raw coordinates.
        if (mouseArgs.ChangedButton is MouseButton.Left)
        {
            PointPointerDownLeft(scaledPoint);
        }
        else if (mouseArgs.ChangedButton is MouseButton.Right)
        {
            // A right click repeats the same rounding, clamping and snapping as
            // PointPointerDownLeft, so the stored coordinates and the match test use exactly the
            // level a save would write.
            double Y0 = scaledPoint.Y;
            int Y = (int)Math.Round(Y0);
            double X0 = scaledPoint.X;
            int X = (int)Math.Round(X0);
            // Keeps X a valid index into the eleven slots. For example, 11.3 rounds to 11 and
            // becomes 10, and -0.6 rounds to -1 and becomes 0.
            if (X < 0)
            {
                X = 0;
            }
            if (X > 10)
            {
                X = 10;
            }
            // Limits the level to 0 to 120 before snapping; snapping cannot push it past 120,
            // since 116 to 119 all snap to 120.
            if (Y > 120)
            {
                Y = 120;
            }
            if (Y < 0)
            {
                Y = 0;
            }

            // Snaps upward onto a 5 dB grid: remainder 6 to 9 goes up to the next multiple of 10,
            // 1 to 4 goes up to the next 5, and 0 or 5 stays. For example, 37 becomes 40, 32
            // becomes 35, and 35 stays 35.
            int value = Y % 10;
            if (value > 5)
            {
                Y = Y + (10 - value);
            }
            else if (value < 5 && value > 0)
            {
                Y = Y + (5 - value);
            }

            // Checks only the series AudiogramType selects, so a point with the same level in
            // another series does not set the flag.
            switch (AudiogramType)
            {
                case 1:
                    // Indexing the snapshot by X assumes the collection has at least eleven slots;
                    // fewer would throw ArgumentOutOfRangeException.
                    var newDataAcLeft = _observableValuesAcleft.ToList();

                    if (newDataAcLeft[X] != null)
                    {
                        // Compares the whole-number level with the stored double? Value. For
                        // example, a stored 40 and a click at 38.2 (which rounds to 38 and snaps
                        // to 40) set the flag true. A slot whose Value is null never compares
                        // equal.
                        if (Y == newDataAcLeft[X].Value)
                        {
                            LeftPointDelete = true;
                        }
                        else
                        {
                            LeftPointDelete = false;
                        }
                    }
                    break;
                case 2:
                    var newDataBcLeft = _observableValuesBcleft.ToList();

                    if (newDataBcLeft[X] != null)
                    {
                        if (Y == newDataBcLeft[X].Value)
                        {
                            LeftPointDelete = true;
                        }
                        else
                        {
                            LeftPointDelete = false;
                        }
                    }
                    break;
                case 3:
                    var newDataMclLeft = _observableValuesMclleft.ToList();

                    if (newDataMclLeft[X] != null)
                    {
                        if (Y == newDataMclLeft[X].Value)
                        {
                            LeftPointDelete = true;
                        }
                        else
                        {
                            LeftPointDelete = false;
                        }
                    }
                    break;
                case 4:
                    var newData = _observableValuesUclleft.ToList();

                    if (newData[X] != null)
                    {
                        if (Y == newData[X].Value)
                        {
                            LeftPointDelete = true;
                        }
                        else
                        { 
                            LeftPointDelete = false;
                        }
                    }
                    break;
            }
            // Stored whether or not the point matched, so the save button can write a new point at
            // the right-clicked spot and the delete button can clear that column.
            left_X = X;
            left_Y = Y;
        }
    }

    /// <summary>
    /// 右绘制点
    /// </summary>
    /// <param name="args"></param>
    [RelayCommand]
    public void PointerDownRight(PointerCommandArgs args)
    {
        // Same flow as PointerDownLeft, applied to the right-ear collections, PointPointerDownRigh
        // and the Right_X, Right_Y and RightPointDelete members.
        var mouseArgs = (MouseButtonEventArgs)args.OriginalEventArgs;
        var chart = (ICartesianChartView<SkiaSharpDrawingContext>)args.Chart;

        var scaledPoint = chart.ScalePixelsToData(args.PointerPosition);

        if (mouseArgs.ChangedButton is MouseButton.Left)
        {
            PointPointerDownRigh(scaledPoint);
        }
        else if (mouseArgs.ChangedButton is MouseButton.Right)
        {
            // Identical rounding, clamping to columns 0 to 10 and levels 0 to 120, and upward
            // snapping to 5 dB as in the left handler.
            double Y0 = scaledPoint.Y;
            int Y = (int)Math.Round(Y0);
            double X0 = scaledPoint.X;
            int X = (int)Math.Round(X0);
            if (X <0)
            {
                X= 0;
            }
            if (X > 10)
            {
                X = 10;
            }
            if (Y>120)
            {
                Y = 120;
            }
            if (Y < 0)
            {
                Y = 0;
            }

            // Example: a raw level of 61.7 rounds to 62, the remainder is 2, so the level becomes
            // 65.
            int value = Y % 10;
            if (value > 5)
            {
                Y = Y + (10 - value);
            }
            else if (value < 5 && value > 0)
            {
                Y = Y + (5 - value);
            }

            // Unlike the left handler, each case also resets the flag to false when the slot is a
            // null reference.
            switch (AudiogramType)
            {
                case 1:
                    var newDataAcright = _observableValuesAcright.ToList();

                    // The null check guards against slots that GetAudiogramInfo set to a null
                    // reference because the stored value was empty.
                    if (newDataAcright[X] != null)
                    {
                        if (Y == newDataAcright[X].Value)
                        {
                            RightPointDelete = true;
                        }
                        else
                        {
                            RightPointDelete = false;
                        }
                    }
                    else {
                        // A null slot resets the flag to false.
                        RightPointDelete = false;
                    }
                    break;
                case 2:
                    var newDataBcright = _observableValuesBcright.ToList();

                    if (newDataBcright[X] != null)
                    {
                        if (Y == newDataBcright[X].Value)
                        {
                            RightPointDelete = true;
                        }
                        else
                        {
                            RightPointDelete = false;
                        }
                    }
                    else
                    {
                        RightPointDelete = false;
                    }
                    break;
                case 3:
                    var newDataMclright = _observableValuesMclright.ToList();

                    if (newDataMclright[X] != null)
                    {
                        if (Y == newDataMclright[X].Value)
                        {
                            RightPointDelete = true;
                        }
                        else
                        {
                            RightPointDelete = false;
                        }
                    }
                    else
                    {
                        RightPointDelete = false;
                    }
                    break;
                case 4:
                    var newData = _observableValuesUclright.ToList();

                    if (newData[X] != null)
                    {
                        if (Y == newData[X].Value)
                        {
                            RightPointDelete = true;
                        }
                        else
                        {
                            RightPointDelete = false;
                        }
                    }
                    else
                    {
                        RightPointDelete = false;
                    }
                    break;
            }
            // Saved whether or not a point matched; the right-ear delete and save commands read
            // these values later.
            Right_X = X;
            Right_Y = Y;
        }
    }

    /// <summary>
    /// 右删除按钮
    /// </summary>
    [RelayCommand]
    public void PointerdeleteRight()
    {
        // Builds the point from the last right-click coordinates. PointPointerDeleteRigh rounds
        // them again, which changes nothing because they are already whole numbers.
        LvcPointD point = new LvcPointD(Right_X, Right_Y);
        PointPointerDeleteRigh(point);
    }
    /// <summary>
    /// 左删除按钮
    /// </summary>
    [RelayCommand]
    public void PointerdeleteLeft()
    {
        // Clears the column stored by the last left-chart right click in the current series. If
        // nothing was right-clicked yet, the column is 0.
        LvcPointD point = new LvcPointD(left_X,left_Y);
        PointPointerDeleteLeft(point);
    }
    /// <summary>
    /// 右保存按钮
    /// </summary>
    [RelayCommand]
    public void PointersaveRight()
    {
        // Sends the stored point through PointPointerDownRigh, which clamps and snaps again.
        // Values already on the grid pass through unchanged, so (4, 35) writes 35 into slot 4 of
        // the current right-ear series.
        LvcPointD point = new LvcPointD(Right_X, Right_Y);
        PointPointerDownRigh(point);
    }
    /// <summary>
    /// 左保存按钮
    /// </summary>
    [RelayCommand]
    public void PointersaveLeft()
    {
        // Writes the last right-clicked left-chart point into the current series, for example (7,
        // 50) sets slot 7 to 50.
        LvcPointD point = new LvcPointD(left_X, left_Y);
        PointPointerDownLeft(point);
    }

    /// <summary>
    /// AC选中点击
    /// </summary>
    [RelayCommand]
    public void AC_click()
    {        
        // Makes only the AC marker visible and routes all later clicks, point deletes and
        // whole-ear clears to the AC collections.
        AcVisibility = Visibility.Visible;
        BcVisibility = Visibility.Hidden;
        MclVisibility = Visibility.Hidden;
        UclVisibility = Visibility.Hidden;
        AudiogramType = 1;
    }

    /// <summary>
    /// BC选中点击
    /// </summary>
    [RelayCommand]
    public void BC_click()
    {
        // Makes only the BC marker visible and sets AudiogramType to 2, so later edits go to the
        // BC collections.
        AcVisibility = Visibility.Hidden;
        BcVisibility = Visibility.Visible;
        MclVisibility = Visibility.Hidden;
        UclVisibility = Visibility.Hidden;
        AudiogramType = 2;
    }

    /// <summary>
    /// MCL选中点击
    /// </summary>
    [RelayCommand]
    public void MCL_click()
    {
        // Makes only the MCL marker visible and sets AudiogramType to 3, so later edits go to the
        // MCL collections.
        AcVisibility = Visibility.Hidden;
        BcVisibility = Visibility.Hidden;
        MclVisibility = Visibility.Visible;
        UclVisibility = Visibility.Hidden;
        AudiogramType = 3;
    }

    /// <summary>
    /// UCL选中点击
    /// </summary>
    [RelayCommand]
    public void UCL_click()
    {
        // Makes only the UCL marker visible and sets AudiogramType to 4, so later edits go to the
        // UCL collections.
        AcVisibility = Visibility.Hidden;
        BcVisibility = Visibility.Hidden;
        MclVisibility = Visibility.Hidden;
        UclVisibility = Visibility.Visible;
        AudiogramType = 4;
    }

    /// <summary>
    /// 下一项
    /// </summary>
    [RelayCommand]
    public void SaveAndNextSep()
    {
        // Insert mode, chosen by GetAudiogramInfo when the session had no records. Navigation
        // happens only when Save returns true; on false, Save has already shown the prompt and the
        // screen stays.
        if (AudiogramaddOrUpdate == 0)
        {
            if (Save())
            {
                // Session state is set to 2 here, while SaveAndClose sets 1, so the stored state
                // shows which command saved the session.
                IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 2);

                // Moves the navigation bar to index 2 and swaps the main view's source to the
                // HearingAids view.
                NavigationBarViewModel.VM.Index = 2;
                MianViewModel.VM.Source = HearingAids.ViewPath;
            }
        }
        else if (AudiogramaddOrUpdate == 1)
        {
            // Update mode: Uodate updates or inserts each ear separately, then the same state
            // change and navigation as in insert mode follow.
            if (Uodate())
            {
                IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 2);
                NavigationBarViewModel.VM.Index = 2;
                MianViewModel.VM.Source = HearingAids.ViewPath;
            }
        }
    }

    /// <summary>
    /// 上一项
    /// </summary>
    [RelayCommand]
    public void SaveAndLastSep()
    {
        // Goes back without saving; entered points stay in the collections but are not written
        // until a save command runs.
        NavigationBarViewModel.VM.Index = 0;
    }

    /// <summary>
    /// 保存
    /// </summary>
    [RelayCommand]
    public void SaveAndClose()
    {
        // Same insert or update choice as SaveAndNextSep, but on success it sets session state 1
        // and returns the navigation bar to index 0 without changing the main view source.
        if (AudiogramaddOrUpdate == 0)
        {
            if (Save())
            {
                IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 1);
                NavigationBarViewModel.VM.Index = 0;
            }
        }
        else if (AudiogramaddOrUpdate == 1)
        {
            if (Uodate())
            {
                IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 1);
                NavigationBarViewModel.VM.Index = 0;
            }
        }
    }

    /// <summary>
    /// AC 左耳复制
    /// </summary>
    [RelayCommand]
    public void ACLeftCopy()
    {
        // Overwrites each left AC slot with the right AC slot at the same position, counting
        // target positions with i. The same ObservableValue objects then sit in both collections,
        // and null slots are copied as null.
        int i = 0;
        foreach (var item in _observableValuesAcright)
        {
            _observableValuesAcleft[i] = item;
            i++;
        }
    }

    /// <summary>
    /// AC 右耳复制
    /// </summary>
    [RelayCommand]
    public void ACRightCopy()
    {
        // Mirror of ACLeftCopy: the right AC slots take the left AC slot objects position by
        // position.
        int i = 0;
        foreach (var item in _observableValuesAcleft)
        {
            _observableValuesAcright[i] = item;
            i++;
        }
    }

    /// <summary>
    /// BC 左耳复制
    /// </summary>
    [RelayCommand]
    public void BcLeftCopy()
    {
        // Copies the right BC slots into the left BC collection by position, sharing the slot
        // objects between both ears.
        int i = 0;
        foreach (var item in _observableValuesBcright)
        {
            _observableValuesBcleft[i] = item;
            i++;
        }
    }

    /// <summary>
    /// BC 右耳复制
    /// </summary>
    [RelayCommand]
    public void BcRightCopy()
    {
        // Copies the left BC slots into the right BC collection by position, sharing the slot
        // objects between both ears.
        int i = 0;
        foreach (var item in _observableValuesBcleft)
        {
            _observableValuesBcright[i] = item;
            i++;
        }
    }

    /// <summary>
    /// UCL 左耳复制
    /// </summary>
    [RelayCommand]
    public void UclLeftCopy()
    {
        // Copies the right UCL slots into the left UCL collection by position. These copy commands
        // do not look at AudiogramType, so they work whatever series is being edited.
        int i = 0;
        foreach (var item in _observableValuesUclright)
        {
            _observableValuesUclleft[i] = item;
            i++;
        }
    }

    /// <summary>
    /// UCL 右耳复制
    /// </summary>
    [RelayCommand]
    public void UclRightCopy()
    {
        // Copies the left UCL slots into the right UCL collection by position, sharing the slot
        // objects.
        int i = 0;
        foreach (var item in _observableValuesUclleft)
        {
            _observableValuesUclright[i] = item;
            i++;
        }
    }

    /// <summary>
    /// MCL 左耳复制
    /// </summary>
    [RelayCommand]
    public void MclLeftCopy()
    {
        // Copies the right MCL slots into the left MCL collection by position, sharing the slot
        // objects.
        int i = 0;
        foreach (var item in _observableValuesMclright)
        {
            _observableValuesMclleft[i] = item;
            i++;
        }
    }

    /// <summary>
    /// MCL 右耳复制
    /// </summary>
    [RelayCommand]
    public void MclRightCopy()
    {
        // Copies the left MCL slots into the right MCL collection by position, sharing the slot
        // objects.
        int i = 0;
        foreach (var item in _observableValuesMclleft)
        {
            _observableValuesMclright[i] = item;
            i++;
        }
    }

    /// <summary>
    /// 左耳删除
    /// </summary>
    [RelayCommand]
    public void leftAlldel()
    {
        // Reads dialog text from the third merged resource dictionary, looked up by an English
        // key, so the prompt follows whichever language dictionary sits at that position.
        var languageDic = App.Current.Resources.MergedDictionaries[2];
        string messageboxText = languageDic["Whether to delete your left ear audiogram"].ToString();
        // Only a Yes answer clears anything, and only the series AudiogramType selects; the other
        // three left-ear series keep their points.
        if (MessageBox.Show(messageboxText, "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
        {
            switch (AudiogramType)
            {
                case 1:
                    for (var i = 0; i < _observableValuesAcleft.Count; i++)
                    {
                        // Each slot gets an ObservableValue with a null Value, not a null
                        // reference, so verifyAudiogrammodel still counts the cleared series as
                        // having data when saving.
                        _observableValuesAcleft[i] = new ObservableValue(null);
                    }
                    break;
                case 2:
                    for (var i = 0; i < _observableValuesBcleft.Count; i++)
                    {
                        _observableValuesBcleft[i] = new ObservableValue(null);
                    }
                    break;
                case 3:
                    for (var i = 0; i < _observableValuesMclleft.Count; i++)
                    {
                        _observableValuesMclleft[i] = new ObservableValue(null);
                    }
                    break;
                case 4:
                    for (var i = 0; i < _observableValuesUclleft.Count; i++)
                    {
                        _observableValuesUclleft[i] = new ObservableValue(null);
                    }
                    break;
            }
        }
    }
   
    /// <summary>
    /// 右耳删除
    /// </summary>
    [RelayCommand]
    public void rightAlldel()
    {
        // Same confirmation as leftAlldel, using the right-ear prompt key from the same merged
        // dictionary.
        var languageDic = App.Current.Resources.MergedDictionaries[2];
        string messageboxText = languageDic["Whether to delete your right ear audiogram"].ToString();
        // An empty dialog caption.
        string messageboxText1 ="";
        if (MessageBox.Show(messageboxText, messageboxText1, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
        {
            switch (AudiogramType)
            {
                case 1:
                    for (var i = 0; i < _observableValuesAcright.Count; i++)
                    {
                        // Clears by replacing each slot object, so a slot object that was shared
                        // with the left ear by a copy command is not changed there.
                        _observableValuesAcright[i] = new ObservableValue(null);
                    }
                    break;
                case 2:
                    for (var i = 0; i < _observableValuesBcright.Count; i++)
                    {
                        _observableValuesBcright[i] = new ObservableValue(null);
                    }
                    break;
                case 3:
                    for (var i = 0; i < _observableValuesMclright.Count; i++)
                    {
                        _observableValuesMclright[i] = new ObservableValue(null);
                    }
                    break;
                case 4:
                    for (var i = 0; i < _observableValuesUclright.Count; i++)
                    {
                        _observableValuesUclright[i] = new ObservableValue(null);
                    }
                    break;
            }
        }
    }


    /// <summary>
    /// Inserts new records: for each ear where any of the four series has a non-null slot, it
    /// builds a record, saves it through the service and adds an in-memory copy to the main view
    /// model, whose list this save rebuilds. An ear with no data is skipped. Returns the result of
    /// the last save call made.
    /// </summary>
    public bool Save()
    {
        try
        {
            // ToList snapshots the current slot objects, so replacing a slot after the save does
            // not change the lists placed in Overall_Audiogram.
            var leftacList = _observableValuesAcleft.ToList();
            var leftbcList = _observableValuesBcleft.ToList();
            var leftmclList = _observableValuesMclleft.ToList();
            var lefrtuclList = _observableValuesUclleft.ToList();

            var rightacList = _observableValuesAcright.ToList();
            var rightbcList = _observableValuesBcright.ToList();
            var rightmclList = _observableValuesMclright.ToList();
            var rightuclList = _observableValuesUclright.ToList();

            // Stays false when neither ear has data, which leads to the prompt and a false return.
            // When both ears are saved, the right ear's result overwrites the left's.
            var audigramsave = false;
            // The shared list is rebuilt from this save, so it holds one entry per ear.
            MianViewModel.VM.Overall_Audiogram.Clear();
            //判断左耳保存数据类型
            if (verifyAudiogrammodel(leftacList) || verifyAudiogrammodel(leftbcList) || verifyAudiogrammodel(leftmclList) || verifyAudiogrammodel(lefrtuclList))
            {
                // The helper turns the four slot lists into the ac, bc, mcl and ucl values set on
                // the stored record.
                PublicHelper jsonAudiogramHelper = new PublicHelper();
                var aUsData = jsonAudiogramHelper.AudiogramJosnHelper(leftacList, leftbcList, leftmclList, lefrtuclList);
                SessionAudiogramInfoModel Leftsaudiogram = new SessionAudiogramInfoModel();
                // The patient id comes from overall_Prent and the session id from Overall_Session
                // on the shared main view model. Ear 1 marks the left-ear record.
                Leftsaudiogram.infoId = MianViewModel.VM.overall_Prent.infoId;
                Leftsaudiogram.sessionId = MianViewModel.VM.Overall_Session.sessionId;
                Leftsaudiogram.noah4Guid = "";
                Leftsaudiogram.ear = 1;
                Leftsaudiogram.ac = aUsData.ac;
                Leftsaudiogram.bc = aUsData.bc;
                Leftsaudiogram.mcl = aUsData.mcl;
                Leftsaudiogram.ucl = aUsData.ucl;
                // Local time as text in 24-hour format, for example 2 PM becomes 14:00:00.
                Leftsaudiogram.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Leftsaudiogram.isUpload = 0;
                // Each insert gets a fresh Guid as its requestId.
                Leftsaudiogram.requestId = Guid.NewGuid();
                // The service's boolean result becomes the method's answer unless the right-ear
                // save runs afterwards and replaces it.
                audigramsave = IPatientInfoServices.SaveAudiogramInfo(Leftsaudiogram);

                // The in-memory copy keeps the raw slot lists, not the helper's converted values.
                Overall_Audiogram overall_Leftsaudiogram = new Overall_Audiogram();
                overall_Leftsaudiogram.sessionId = Leftsaudiogram.sessionId;
                overall_Leftsaudiogram.infoId = Leftsaudiogram.infoId;
                // Copies the record's audiogramId as it stands after the save call.
                overall_Leftsaudiogram.audiogramId = Leftsaudiogram.audiogramId;
                overall_Leftsaudiogram.ear = 1;
                overall_Leftsaudiogram.ac = leftacList;
                overall_Leftsaudiogram.bc = leftbcList;
                overall_Leftsaudiogram.mcl = leftmclList;
                overall_Leftsaudiogram.ucl = lefrtuclList;
                MianViewModel.VM.Overall_Audiogram.Add(overall_Leftsaudiogram);

            }
            //判断右耳保存数据类型
            if (verifyAudiogrammodel(rightacList) || verifyAudiogrammodel(rightbcList) || verifyAudiogrammodel(rightmclList) || verifyAudiogrammodel(rightuclList))
            {
                // Same steps as the left ear with the right-ear lists and ear set to 0.
                PublicHelper jsonAudiogramHelper = new PublicHelper();
                var aUsData = jsonAudiogramHelper.AudiogramJosnHelper(rightacList, rightbcList, rightmclList, rightuclList);
                SessionAudiogramInfoModel Rightsaudiogram = new SessionAudiogramInfoModel();
                Rightsaudiogram.infoId = MianViewModel.VM.overall_Prent.infoId;
                Rightsaudiogram.sessionId = MianViewModel.VM.Overall_Session.sessionId;
                Rightsaudiogram.noah4Guid = "";
                Rightsaudiogram.ear = 0;
                Rightsaudiogram.ac = aUsData.ac;
                Rightsaudiogram.bc = aUsData.bc;
                Rightsaudiogram.mcl = aUsData.mcl;
                Rightsaudiogram.ucl = aUsData.ucl;
                Rightsaudiogram.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Rightsaudiogram.isUpload = 0;
                Rightsaudiogram.requestId = Guid.NewGuid();
                audigramsave = IPatientInfoServices.SaveAudiogramInfo(Rightsaudiogram);

                Overall_Audiogram overall_Rightsaudiogram = new Overall_Audiogram();
                overall_Rightsaudiogram.sessionId = Rightsaudiogram.sessionId;
                overall_Rightsaudiogram.infoId = Rightsaudiogram.infoId;
                overall_Rightsaudiogram.audiogramId = Rightsaudiogram.audiogramId;
                overall_Rightsaudiogram.ear = 0;
                overall_Rightsaudiogram.ac = rightacList;
                overall_Rightsaudiogram.bc = rightbcList;
                overall_Rightsaudiogram.mcl = rightmclList;
                overall_Rightsaudiogram.ucl = rightuclList;
                MianViewModel.VM.Overall_Audiogram.Add(overall_Rightsaudiogram);
            }
            // Shows a HandyControl Growl notice asking for the audiogram, with text from the same
            // language dictionary, whenever the final result is false.
            if (!audigramsave)
            {
                var languageDic = App.Current.Resources.MergedDictionaries[2];
                string messageboxText = languageDic["Please input the listening chart"].ToString();
                Growl.Info(messageboxText);
            }
            return audigramsave;
        }
        catch (Exception ex)
        {

            // Passes any exception on to the command that called this method.
            throw ex;
        }
    }

    /// <summary>
    /// Same per-ear flow as Save, except that each ear with data first looks up existing records
    /// for this session and ear: it updates when at least one exists and inserts otherwise. Returns
    /// the result of the last service call.
    /// </summary>
    public bool Uodate()
    {
        try
        {
            var leftacList = _observableValuesAcleft.ToList();
            var leftbcList = _observableValuesBcleft.ToList();
            var leftmclList = _observableValuesMclleft.ToList();
            var lefrtuclList = _observableValuesUclleft.ToList();

            var rightacList = _observableValuesAcright.ToList();
            var rightbcList = _observableValuesBcright.ToList();
            var rightmclList = _observableValuesMclright.ToList();
            var rightuclList = _observableValuesUclright.ToList();

            // Stays false when neither ear has data; when both ears are processed, the right ear's
            // result replaces the left's.
            var audigramUpdate = false;
            // The shared list is rebuilt from this save, so it holds one entry per ear.
            MianViewModel.VM.Overall_Audiogram.Clear();
            //判断左耳更新数据类型
            if (verifyAudiogrammodel(leftacList) || verifyAudiogrammodel(leftbcList) || verifyAudiogrammodel(leftmclList) || verifyAudiogrammodel(lefrtuclList))
            {
                PublicHelper jsonAudiogramHelper = new PublicHelper();
                var aUsData = jsonAudiogramHelper.AudiogramJosnHelper(leftacList, leftbcList, leftmclList, lefrtuclList);
                SessionAudiogramInfoModel Leftsaudiogram = new SessionAudiogramInfoModel();
                Leftsaudiogram.infoId = MianViewModel.VM.overall_Prent.infoId;
                Leftsaudiogram.sessionId = MianViewModel.VM.Overall_Session.sessionId;
                Leftsaudiogram.noah4Guid = "";
                Leftsaudiogram.ear = 1;
                Leftsaudiogram.ac = aUsData.ac;
                Leftsaudiogram.bc = aUsData.bc;
                Leftsaudiogram.mcl = aUsData.mcl;
                Leftsaudiogram.ucl = aUsData.ucl;
                Leftsaudiogram.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Leftsaudiogram.isUpload = 0;
                // Looks up existing rows for this patient, session and ear 1; the count alone
                // chooses between update and insert.
                var LeftsaudiogramInfos = IPatientInfoServices.GetAudiogramInfoResuultsByEar(MianViewModel.VM.overall_Prent.infoId, MianViewModel.VM.Overall_Session.sessionId, 1);

                if (LeftsaudiogramInfos.Count > 0)
                {
                    // Updates with the newly built record, so every stored field for the left ear
                    // is replaced by the current chart values.
                    audigramUpdate = IPatientInfoServices.UpdateAudiogramInfoResults(Leftsaudiogram);
                }
                else {
                    audigramUpdate = IPatientInfoServices.SaveAudiogramInfo(Leftsaudiogram);
                }
                Overall_Audiogram overall_Leftsaudiogram = new Overall_Audiogram();
                overall_Leftsaudiogram.sessionId = Leftsaudiogram.sessionId;
                overall_Leftsaudiogram.infoId = Leftsaudiogram.infoId;
                overall_Leftsaudiogram.audiogramId = Leftsaudiogram.audiogramId;
                overall_Leftsaudiogram.ear = 1;
                overall_Leftsaudiogram.ac = leftacList;
                overall_Leftsaudiogram.bc = leftbcList;
                overall_Leftsaudiogram.mcl = leftmclList;
                overall_Leftsaudiogram.ucl = lefrtuclList;
                MianViewModel.VM.Overall_Audiogram.Add(overall_Leftsaudiogram);
            }
            //判断右耳更新数据类型
            if (verifyAudiogrammodel(rightacList) || verifyAudiogrammodel(rightbcList) || verifyAudiogrammodel(rightmclList) || verifyAudiogrammodel(rightuclList))
            {
                PublicHelper jsonAudiogramHelper = new PublicHelper();
                var aUsData = jsonAudiogramHelper.AudiogramJosnHelper(rightacList, rightbcList, rightmclList, rightuclList);
                SessionAudiogramInfoModel Rightsaudiogram = new SessionAudiogramInfoModel();
                Rightsaudiogram.infoId = MianViewModel.VM.overall_Prent.infoId;
                Rightsaudiogram.sessionId = MianViewModel.VM.Overall_Session.sessionId;
                Rightsaudiogram.noah4Guid = "";
                Rightsaudiogram.ear = 0;
                Rightsaudiogram.ac = aUsData.ac;
                Rightsaudiogram.bc = aUsData.bc;
                Rightsaudiogram.mcl = aUsData.mcl;
                Rightsaudiogram.ucl = aUsData.ucl;
                Rightsaudiogram.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Rightsaudiogram.isUpload = 0;
                // The right-ear record gets a fresh requestId before either the update or the
                // insert.
                Rightsaudiogram.requestId = Guid.NewGuid();

                // Same lookup as the left ear, with ear 0.
                var rightsaudiogramInfos = IPatientInfoServices.GetAudiogramInfoResuultsByEar(MianViewModel.VM.overall_Prent.infoId, MianViewModel.VM.Overall_Session.sessionId, 0);
                if (rightsaudiogramInfos.Count > 0)
                {
                    audigramUpdate = IPatientInfoServices.UpdateAudiogramInfoResults(Rightsaudiogram);
                }
                else
                {
                    audigramUpdate = IPatientInfoServices.SaveAudiogramInfo(Rightsaudiogram);
                }
                Overall_Audiogram overall_Rightsaudiogram = new Overall_Audiogram();
                overall_Rightsaudiogram.sessionId = Rightsaudiogram.sessionId;
                overall_Rightsaudiogram.infoId = Rightsaudiogram.infoId;
                overall_Rightsaudiogram.audiogramId = Rightsaudiogram.audiogramId;
                overall_Rightsaudiogram.ear = 0;
                overall_Rightsaudiogram.ac = rightacList;
                overall_Rightsaudiogram.bc = rightbcList;
                overall_Rightsaudiogram.mcl = rightmclList;
                overall_Rightsaudiogram.ucl = rightuclList;
                MianViewModel.VM.Overall_Audiogram.Add(overall_Rightsaudiogram);
            }
            // Same prompt and false return as in Save.
            if (!audigramUpdate)
            {
                var languageDic = App.Current.Resources.MergedDictionaries[2];
                string messageboxText = languageDic["Please input the listening chart"].ToString();
                Growl.Info(messageboxText);
            }
            return audigramUpdate;
        }
        catch (Exception ex)
        {

            throw ex;
        }
    }

    /// <summary>
    /// 获取听力图数据
    /// </summary>
    public void GetAudiogramInfo()
    {
        // Loads stored records for the current session into the slot collections and sets
        // AudiogramaddOrUpdate to 1 if any record exists, else 0. Only slots whose frequency
        // appears in a record are written; all other slots keep what they held before.
        try
        {
            // The patient id here is taken from Overall_Session, whereas Save and Uodate take it
            // from overall_Prent.
            var loginInfoshow = IPatientInfoServices.GetAudiogramInfoResuults(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId);
            if (loginInfoshow.Count > 0)
            {
                AudiogramaddOrUpdate = 1;
            }
            else
            {
                AudiogramaddOrUpdate = 0;
            }
            // Ear 1 fills the left collections and ear 0 the right ones; records with any other
            // ear value are ignored. If several records have the same ear, later ones overwrite
            // earlier ones slot by slot.
            foreach (var item in loginInfoshow)
            {
                if (item.ear == 1)
                {
                    // Frequencies must match these exact strings. The mapping is 125→0, 250→1,
                    // 500→2, 750→3, 1000→4, 1500→5, 2000→6, 3000→7, 4000→8, 6000→9, 8000→10;
                    // entries with any other frequency text change nothing.
                    foreach (var acaAcRigt in item.ac)
                    {
                        if (acaAcRigt.frequency == "125")
                        {
                            // An empty or missing value sets the slot to a null reference rather
                            // than an ObservableValue, so verifyAudiogrammodel treats that slot as
                            // empty.
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcleft[0] = null;
                            }
                            else
                            {
                                _observableValuesAcleft[0] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "250")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcleft[1] = null;
                            }
                            else
                            {
                                _observableValuesAcleft[1] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "500")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcleft[2] = null;
                            }
                            else
                            {
                                _observableValuesAcleft[2] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "750")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcleft[3] = null;
                            }
                            else
                            {
                                _observableValuesAcleft[3] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "1000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcleft[4] = null;
                            }
                            else
                            {
                                _observableValuesAcleft[4] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "1500")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcleft[5] = null;
                            }
                            else
                            {
                                _observableValuesAcleft[5] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "2000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcleft[6] = null;
                            }
                            else
                            {
                                _observableValuesAcleft[6] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "3000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcleft[7] = null;
                            }
                            else
                            {
                                _observableValuesAcleft[7] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "4000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcleft[8] = null;
                            }
                            else
                            {
                                _observableValuesAcleft[8] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "6000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcleft[9] = null;
                            }
                            else
                            {
                                _observableValuesAcleft[9] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "8000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcleft[10] = null;
                            }
                            else
                            {
                                _observableValuesAcleft[10] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                    }
                    // Left-ear bone conduction uses the same frequency-to-slot mapping and
                    // empty-value rule as the AC loop above.
                    foreach (var bcBcRigt in item.bc)
                    {
                        if (bcBcRigt.frequency == "125")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcleft[0] = null;
                            }
                            else
                            {
                                _observableValuesBcleft[0] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "250")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcleft[1] = null;
                            }
                            else
                            {
                                _observableValuesBcleft[1] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "500")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcleft[2] = null;
                            }
                            else
                            {
                                _observableValuesBcleft[2] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "750")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcleft[3] = null;
                            }
                            else
                            {
                                _observableValuesBcleft[3] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "1000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcleft[4] = null;
                            }
                            else
                            {
                                _observableValuesBcleft[4] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "1500")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcleft[5] = null;
                            }
                            else
                            {
                                _observableValuesBcleft[5] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "2000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcleft[6] = null;
                            }
                            else
                            {
                                _observableValuesBcleft[6] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "3000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcleft[7] = null;
                            }
                            else
                            {
                                _observableValuesBcleft[7] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "4000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcleft[8] = null;
                            }
                            else
                            {
                                _observableValuesBcleft[8] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "6000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcleft[9] = null;
                            }
                            else
                            {
                                _observableValuesBcleft[9] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "8000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcleft[10] = null;
                            }
                            else
                            {
                                _observableValuesBcleft[10] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                    }
                    // Left-ear MCL values load with the same mapping into the MCL collection.
                    foreach (var mclMclRigt in item.mcl)
                    {
                        if (mclMclRigt.frequency == "125")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclleft[0] = null;
                            }
                            else
                            {
                                _observableValuesMclleft[0] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "250")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclleft[1] = null;
                            }
                            else
                            {
                                _observableValuesMclleft[1] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "500")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclleft[2] = null;
                            }
                            else
                            {
                                _observableValuesMclleft[2] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "750")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclleft[3] = null;
                            }
                            else
                            {
                                _observableValuesMclleft[3] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "1000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclleft[4] = null;
                            }
                            else
                            {
                                _observableValuesMclleft[4] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "1500")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclleft[5] = null;
                            }
                            else
                            {
                                _observableValuesMclleft[5] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "2000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclleft[6] = null;
                            }
                            else
                            {
                                _observableValuesMclleft[6] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "3000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclleft[7] = null;
                            }
                            else
                            {
                                _observableValuesMclleft[7] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "4000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclleft[8] = null;
                            }
                            else
                            {
                                _observableValuesMclleft[8] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "6000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclleft[9] = null;
                            }
                            else
                            {
                                _observableValuesMclleft[9] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "8000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclleft[10] = null;
                            }
                            else
                            {
                                _observableValuesMclleft[10] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                    }
                    // Left-ear UCL values load with the same mapping into the UCL collection.
                    foreach (var uclUclRigt in item.ucl)
                    {
                        if (uclUclRigt.frequency == "125")
                        {
                            if (uclUclRigt.value == null || uclUclRigt.value == "")
                            {
                                _observableValuesUclleft[0] = null;
                            }
                            else
                            {
                                _observableValuesUclleft[0] = new ObservableValue(Convert.ToDouble(uclUclRigt.value));
                            }
                        }
                        if (uclUclRigt.frequency == "250")
                        {
                            if (uclUclRigt.value == null || uclUclRigt.value == "")
                            {
                                _observableValuesUclleft[1] = null;
                            }
                            else
                            {
                                _observableValuesUclleft[1] = new ObservableValue(Convert.ToDouble(uclUclRigt.value));
                            }
                        }
                        if (uclUclRigt.frequency == "500")
                        {
                            if (uclUclRigt.value == null || uclUclRigt.value == "")
                            {
                                _observableValuesUclleft[2] = null;
                            }
                            else
                            {
                                _observableValuesUclleft[2] = new ObservableValue(Convert.ToDouble(uclUclRigt.value));
                            }
                        }
                        if (uclUclRigt.frequency == "750")
                        {
                            if (uclUclRigt.value == null || uclUclRigt.value == "")
                            {
                                _observableValuesUclleft[3] = null;
                            }
                            else
                            {
                                _observableValuesUclleft[3] = new ObservableValue(Convert.ToDouble(uclUclRigt.value));
                            }
                        }
                        if (uclUclRigt.frequency == "1000")
                        {
                            if (uclUclRigt.value == null || uclUclRigt.value == "")
                            {
                                _observableValuesUclleft[4] = null;
                            }
                            else
                            {
                                _observableValuesUclleft[4] = new ObservableValue(Convert.ToDouble(uclUclRigt.value));
                            }
                        }
                        if (uclUclRigt.frequency == "1500")
                        {
                            if (uclUclRigt.value == null || uclUclRigt.value == "")
                            {
                                _observableValuesUclleft[5] = null;
                            }
                            else
                            {
                                _observableValuesUclleft[5] = new ObservableValue(Convert.ToDouble(uclUclRigt.value));
                            }
                        }
                        if (uclUclRigt.frequency == "2000")
                        {
                            if (uclUclRigt.value == null || uclUclRigt.value == "")
                            {
                                _observableValuesUclleft[6] = null;
                            }
                            else
                            {
                                _observableValuesUclleft[6] = new ObservableValue(Convert.ToDouble(uclUclRigt.value));
                            }
                        }
                        if (uclUclRigt.frequency == "3000")
                        {
                            if (uclUclRigt.value == null || uclUclRigt.value == "")
                            {
                                _observableValuesUclleft[7] = null;
                            }
                            else
                            {
                                _observableValuesUclleft[7] = new ObservableValue(Convert.ToDouble(uclUclRigt.value));
                            }
                        }
                        if (uclUclRigt.frequency == "4000")
                        {
                            if (uclUclRigt.value == null || uclUclRigt.value == "")
                            {
                                _observableValuesUclleft[8] = null;
                            }
                            else
                            {
                                _observableValuesUclleft[8] = new ObservableValue(Convert.ToDouble(uclUclRigt.value));
                            }
                        }
                        if (uclUclRigt.frequency == "6000")
                        {
                            if (uclUclRigt.value == null || uclUclRigt.value == "")
                            {
                                _observableValuesUclleft[9] = null;
                            }
                            else
                            {
                                _observableValuesUclleft[9] = new ObservableValue(Convert.ToDouble(uclUclRigt.value));
                            }
                        }
                        if (uclUclRigt.frequency == "8000")
                        {
                            if (uclUclRigt.value == null || uclUclRigt.value == "")
                            {
                                _observableValuesUclleft[10] = null;
                            }
                            else
                            {
                                _observableValuesUclleft[10] = new ObservableValue(Convert.ToDouble(uclUclRigt.value));
                            }
                        }
                    }
                }
                // Right-ear records fill the right collections with the same eleven-slot mapping;
                // ear 0 matches what Save and Uodate write for the right ear.
                if (item.ear == 0)
                {
                    foreach (var acaAcRigt in item.ac)
                    {
                        if (acaAcRigt.frequency == "125")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcright[0] = null;
                            }
                            else
                            {
                                _observableValuesAcright[0] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "250")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcright[1] = null;
                            }
                            else
                            {
                                _observableValuesAcright[1] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "500")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcright[2] = null;
                            }
                            else
                            {
                                _observableValuesAcright[2] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "750")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcright[3] = null;
                            }
                            else
                            {
                                _observableValuesAcright[3] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "1000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcright[4] = null;
                            }
                            else
                            {
                                _observableValuesAcright[4] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "1500")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcright[5] = null;
                            }
                            else
                            {
                                _observableValuesAcright[5] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "2000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcright[6] = null;
                            }
                            else
                            {
                                _observableValuesAcright[6] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "3000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcright[7] = null;
                            }
                            else
                            {
                                _observableValuesAcright[7] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "4000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcright[8] = null;
                            }
                            else
                            {
                                _observableValuesAcright[8] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "6000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcright[9] = null;
                            }
                            else
                            {
                                _observableValuesAcright[9] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                        if (acaAcRigt.frequency == "8000")
                        {
                            if (acaAcRigt.value == null || acaAcRigt.value == "")
                            {
                                _observableValuesAcright[10] = null;
                            }
                            else
                            {
                                _observableValuesAcright[10] = new ObservableValue(Convert.ToDouble(acaAcRigt.value));
                            }
                        }
                    }
                    // Right-ear BC values load with the same mapping and the same null-reference
                    // rule for empty values.
                    foreach (var bcBcRigt in item.bc)
                    {
                        if (bcBcRigt.frequency == "125")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcright[0] = null;
                            }
                            else
                            {
                                _observableValuesBcright[0] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "250")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcright[1] = null;
                            }
                            else
                            {
                                _observableValuesBcright[1] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "500")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcright[2] = null;
                            }
                            else
                            {
                                _observableValuesBcright[2] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "750")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcright[3] = null;
                            }
                            else
                            {
                                _observableValuesBcright[3] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "1000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcright[4] = null;
                            }
                            else
                            {
                                _observableValuesBcright[4] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "1500")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcright[5] = null;
                            }
                            else
                            {
                                _observableValuesBcright[5] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "2000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcright[6] = null;
                            }
                            else
                            {
                                _observableValuesBcright[6] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "3000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcright[7] = null;
                            }
                            else
                            {
                                _observableValuesBcright[7] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "4000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcright[8] = null;
                            }
                            else
                            {
                                _observableValuesBcright[8] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "6000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcright[9] = null;
                            }
                            else
                            {
                                _observableValuesBcright[9] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                        if (bcBcRigt.frequency == "8000")
                        {
                            if (bcBcRigt.value == null || bcBcRigt.value == "")
                            {
                                _observableValuesBcright[10] = null;
                            }
                            else
                            {
                                _observableValuesBcright[10] = new ObservableValue(Convert.ToDouble(bcBcRigt.value));
                            }
                        }
                    }
                    // Right-ear MCL values load with the same mapping.
                    foreach (var mclMclRigt in item.mcl)
                    {
                        if (mclMclRigt.frequency == "125")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclright[0] = null;
                            }
                            else
                            {
                                _observableValuesMclright[0] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "250")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclright[1] = null;
                            }
                            else
                            {
                                _observableValuesMclright[1] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "500")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclright[2] = null;
                            }
                            else
                            {
                                _observableValuesMclright[2] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "750")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclright[3] = null;
                            }
                            else
                            {
                                _observableValuesMclright[3] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "1000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclright[4] = null;
                            }
                            else
                            {
                                _observableValuesMclright[4] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "1500")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclright[5] = null;
                            }
                            else
                            {
                                _observableValuesMclright[5] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "2000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclright[6] = null;
                            }
                            else
                            {
                                _observableValuesMclright[6] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "3000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclright[7] = null;
                            }
                            else
                            {
                                _observableValuesMclright[7] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "4000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclright[8] = null;
                            }
                            else
                            {
                                _observableValuesMclright[8] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "6000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclright[9] = null;
                            }
                            else
                            {
                                _observableValuesMclright[9] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                        if (mclMclRigt.frequency == "8000")
                        {
                            if (mclMclRigt.value == null || mclMclRigt.value == "")
                            {
                                _observableValuesMclright[10] = null;
                            }
                            else
                            {
                                _observableValuesMclright[10] = new ObservableValue(Convert.ToDouble(mclMclRigt.value));
                            }
                        }
                    }
                    // Right-ear UCL values load with the same mapping.
                    foreach (var uclUCLRigt in item.ucl)
                    {
                        if (uclUCLRigt.frequency == "125")
                        {
                            if (uclUCLRigt.value == null || uclUCLRigt.value == "")
                            {
                                _observableValuesUclright[0] = null;
                            }
                            else
                            {
                                _observableValuesUclright[0] = new ObservableValue(Convert.ToDouble(uclUCLRigt.value));
                            }
                        }
                        if (uclUCLRigt.frequency == "250")
                        {
                            if (uclUCLRigt.value == null || uclUCLRigt.value == "")
                            {
                                _observableValuesUclright[1] = null;
                            }
                            else
                            {
                                _observableValuesUclright[1] = new ObservableValue(Convert.ToDouble(uclUCLRigt.value));
                            }
                        }
                        if (uclUCLRigt.frequency == "500")
                        {
                            if (uclUCLRigt.value == null || uclUCLRigt.value == "")
                            {
                                _observableValuesUclright[2] = null;
                            }
                            else
                            {
                                _observableValuesUclright[2] = new ObservableValue(Convert.ToDouble(uclUCLRigt.value));
                            }
                        }
                        if (uclUCLRigt.frequency == "750")
                        {
                            if (uclUCLRigt.value == null || uclUCLRigt.value == "")
                            {
                                _observableValuesUclright[3] = null;
                            }
                            else
                            {
                                _observableValuesUclright[3] = new ObservableValue(Convert.ToDouble(uclUCLRigt.value));
                            }
                        }
                        if (uclUCLRigt.frequency == "1000")
                        {
                            if (uclUCLRigt.value == null || uclUCLRigt.value == "")
                            {
                                _observableValuesUclright[4] = null;
                            }
                            else
                            {
                                _observableValuesUclright[4] = new ObservableValue(Convert.ToDouble(uclUCLRigt.value));
                            }
                        }
                        if (uclUCLRigt.frequency == "1500")
                        {
                            if (uclUCLRigt.value == null || uclUCLRigt.value == "")
                            {
                                _observableValuesUclright[5] = null;
                            }
                            else
                            {
                                _observableValuesUclright[5] = new ObservableValue(Convert.ToDouble(uclUCLRigt.value));
                            }
                        }
                        if (uclUCLRigt.frequency == "2000")
                        {
                            if (uclUCLRigt.value == null || uclUCLRigt.value == "")
                            {
                                _observableValuesUclright[6] = null;
                            }
                            else
                            {
                                _observableValuesUclright[6] = new ObservableValue(Convert.ToDouble(uclUCLRigt.value));
                            }
                        }
                        if (uclUCLRigt.frequency == "3000")
                        {
                            if (uclUCLRigt.value == null || uclUCLRigt.value == "")
                            {
                                _observableValuesUclright[7] = null;
                            }
                            else
                            {
                                _observableValuesUclright[7] = new ObservableValue(Convert.ToDouble(uclUCLRigt.value));
                            }
                        }
                        if (uclUCLRigt.frequency == "4000")
                        {
                            if (uclUCLRigt.value == null || uclUCLRigt.value == "")
                            {
                                _observableValuesUclright[8] = null;
                            }
                            else
                            {
                                _observableValuesUclright[8] = new ObservableValue(Convert.ToDouble(uclUCLRigt.value));
                            }
                        }
                        if (uclUCLRigt.frequency == "6000")
                        {
                            if (uclUCLRigt.value == null || uclUCLRigt.value == "")
                            {
                                _observableValuesUclright[9] = null;
                            }
                            else
                            {
                                _observableValuesUclright[9] = new ObservableValue(Convert.ToDouble(uclUCLRigt.value));
                            }
                        }
                        if (uclUCLRigt.frequency == "8000")
                        {
                            if (uclUCLRigt.value == null || uclUCLRigt.value == "")
                            {
                                _observableValuesUclright[10] = null;
                            }
                            else
                            {
                                _observableValuesUclright[10] = new ObservableValue(Convert.ToDouble(uclUCLRigt.value));
                            }
                        }

                    }
                }
            }
        }

        catch (Exception ex)
        {
            // Passes any exception from the service, a parse or a slot index on to the caller.
            throw ex;
        }
    }
    /// <summary>
    /// Writes one point from chart coordinates. For example, (2.6, 43.4) rounds to column 3 and
    /// level 43, the remainder 3 snaps it to 45, and with AudiogramType 1 slot 3 of the left AC
    /// series becomes 45. The left-click handler and PointersaveLeft both use this.
    /// </summary>
    public void PointPointerDownLeft(LvcPointD scaledPoint)
    {
        try
        {
            double Y0 = scaledPoint.Y;
            // Math.Round rounds halves to the nearest even number, so 2.5 becomes 2 and 3.5
            // becomes 4, for levels and for columns alike.
            int Y = (int)Math.Round(Y0);
            double X0 = scaledPoint.X;
            int X = (int)Math.Round(X0);
            // Clamping keeps the index within the eleven slots, so a click left of the first
            // column writes slot 0 and one right of the last column writes slot 10.
            if (X < 0)
            {
                X = 0;
            }
            if (X > 10)
            {
                X = 10;
            }
            if (Y > 120)
            {
                Y = 120;
            }
            if (Y < 0)
            {
                Y = 0;
            }
            // Upward snap to the 5 dB grid: 41 becomes 45, 46 becomes 50, and 120 stays 120.
            int value = Y % 10; 
            if (value > 5)
            {
                Y = Y + (10 - value);
            }
            else if (value < 5 && value > 0)
            {
                Y = Y + (5 - value);
            }
            // Each case replaces the slot with a new ObservableValue rather than changing the old
            // one's Value. The collection then raises a replace notification, and a slot object
            // shared with the other ear by a copy command is not changed there.
            switch (AudiogramType)
            {
                case 1:
                    _observableValuesAcleft[X] = new ObservableValue(Y);
                    break;
                case 2:
                    _observableValuesBcleft[X] = new ObservableValue(Y);
                    break;
                case 3:
                    _observableValuesMclleft[X] = new ObservableValue(Y);
                    break;
                case 4:
                    _observableValuesUclleft[X] = new ObservableValue(Y);
                    break;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    /// <summary>
    /// Right-ear counterpart of PointPointerDownLeft with the same rounding, clamping and snapping,
    /// writing to the right collections; the left-click handler and PointersaveRight use it.
    /// </summary>
    public void PointPointerDownRigh(LvcPointD scaledPoint)
    {
        try
        {
            double Y0 = scaledPoint.Y;
            int Y = (int)Math.Round(Y0);
            double X0 = scaledPoint.X;
            int X = (int)Math.Round(X0);
            if (X < 0)
            {
                X = 0;
            }
            if (X > 10)
            {
                X = 10;
            }
            if (Y > 120)
            {
                Y = 120;
            }
            if (Y < 0)
            {
                Y = 0;
            }
            int value = Y % 10; 
            if (value > 5)
            {
                Y = Y + (10 - value);
            }
            else if (value < 5 && value > 0)
            {
                Y = Y + (5 - value);
            }
            switch (AudiogramType)
            {
                case 1:

                    // Example: a right-chart click at (9.2, 118.0) gives column 9 and level 118,
                    // which snaps to 120, so slot 9 of the right AC series becomes 120.
                    _observableValuesAcright[X] = new ObservableValue(Y);
                    break;
                case 2:
                    _observableValuesBcright[X] = new ObservableValue(Y);
                    break;
                case 3:
                    _observableValuesMclright[X] = new ObservableValue(Y);
                    break;
                case 4:
                    _observableValuesUclright[X] = new ObservableValue(Y);
                    break;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }

    }

    /// <summary>
    /// Clears one column of the current left series. X is rounded but not clamped, so the point
    /// must already be in range, as the right-click handler ensures. Only X picks the slot, so any
    /// level clears that column.
    /// </summary>
    public void PointPointerDeleteLeft(LvcPointD scaledPoint)
    {
        try
        {
            double Y0 = scaledPoint.Y;
            int Y = (int)Math.Round(Y0);
            double X0 = scaledPoint.X;
            int X = (int)Math.Round(X0);
            switch (AudiogramType)
            {
                case 1:
                    
                    // The slot becomes an ObservableValue with a null Value, not a null reference,
                    // which verifyAudiogrammodel still counts as present.
                    _observableValuesAcleft[X] = new ObservableValue(null);
                    break;
                case 2:
                    _observableValuesBcleft[X] = new ObservableValue(null);
                    break;
                case 3:
                    _observableValuesMclleft[X] = new ObservableValue(null);
                    break;
                case 4:
                    _observableValuesUclleft[X] = new ObservableValue(null);
                    break;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    /// <summary>
    /// Right-ear counterpart of PointPointerDeleteLeft; it relies on Right_X having been clamped by
    /// the right-click handler.
    /// </summary>
    public void PointPointerDeleteRigh(LvcPointD scaledPoint)
    {
        try
        {
            double Y0 = scaledPoint.Y;
            int Y = (int)Math.Round(Y0);
            double X0 = scaledPoint.X;
            int X = (int)Math.Round(X0);
            switch (AudiogramType)
            {
                case 1:
                    
                    // Same replacement with an ObservableValue whose Value is null.
                    _observableValuesAcright[X] = new ObservableValue(null);
                    break;
                case 2:
                    _observableValuesBcright[X] = new ObservableValue(null);
                    break;
                case 3:
                    _observableValuesMclright[X] = new ObservableValue(null);
                    break;
                case 4:
                    _observableValuesUclright[X] = new ObservableValue(null);
                    break;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    public void SavaPublicAudiogram()
    {
    }

    /// <summary>
    /// Both axis arrays are set to empty arrays by the constructor; as plain auto-properties,
    /// replacing them later does not notify the view.
    /// </summary>
    public Axis[] YAxes { get; set; }
    public Axis[] XAxes { get; set; }

    /// <summary>
    /// Returns true at the first slot that is not a null reference and false for an empty list or
    /// one made only of nulls. A slot holding an ObservableValue with a null Value counts as data,
    /// so [null, null] gives false but [null, cleared slot] gives true.
    /// </summary>
    public bool verifyAudiogrammodel(List<ObservableValue> list)
    {
        foreach (var item in list)
        {
            if (item != null)
            {
                return true;
            }
        }
        return false;
    }
}
