/*
 * Builds the fitting screen's left and right ear charts for either the output view or the gain
 * view. GetTargetCurve first turns each ear's tonal language into a 0/1 code, replaces every point
 * collection with an empty one, and sets both Y axes for the chosen view before calling
 * GetCurveData. It then walks the shared audiogram in MianViewModel.VM and turns each ear's ac and
 * bc readings into integer lists. For each ear it makes three synchronous target requests, at
 * input levels 50, 65 and 80, and hands each result to GetTargetCruveParameter. Last it rebuilds
 * SeriesLeft and SeriesRight, so each chart shows three gray target lines and three output lines
 * bound to the new collections.
 */

using CommunityToolkit.Mvvm.ComponentModel;
using GalaSoft.MvvmLight.Messaging;
using HandyControl.Controls;


using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model.ViewModels.DTO;

using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.Painting.Effects;
using LiveChartsCore.SkiaSharpView.VisualElements;
using LiveChartsCore.SkiaSharpView.WPF;

using SkiaSharp;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        /// <summary>
        /// IsGain is compared as a string: "0" selects the output view and "1" the gain view. Any
        /// other value leaves YAxes and YAxesR as they were and skips GetCurveData, but the target
        /// requests still run and send that value as isGain. The method reads the audiogram and
        /// device selections from MianViewModel.VM, so those must be set before it is called.
        /// </summary>
        public void GetTargetCurve(string IsGain, LanguageEnum TonalLE, LanguageEnum TonalRE)
        {
            // These are the tonal codes sent to the algorithm. toned maps to 0 and Voicelesstone
            // maps to 1. Any other LanguageEnum value keeps the default of 0.
            int tonalr = 0;
            int tonall = 0;

            if (TonalLE == LanguageEnum.toned)
            {
                tonall = 0;
            }
            else if (TonalLE == LanguageEnum.Voicelesstone)
            {
                tonall = 1;
            }
            if (TonalRE == LanguageEnum.toned)
            {
                tonalr = 0;
            }
            else if (TonalRE == LanguageEnum.Voicelesstone)
            {
                tonalr = 1;
            }
            // Fresh collections are made on every call, before GetCurveData and the target
            // requests run. Anything added to these fields afterwards lands in the new instances
            // that the series built at the end bind to. Points from an earlier call are dropped,
            // not appended to.
            observableValuesleft50 = new ObservableCollection<ObservablePoint>();
            observableValueseft65 = new ObservableCollection<ObservablePoint>();
            observableValuesleft80 = new ObservableCollection<ObservablePoint>();
            observableValuesright50 = new ObservableCollection<ObservablePoint>();
            observableValuesright65 = new ObservableCollection<ObservablePoint>();
            observableValuesright80 = new ObservableCollection<ObservablePoint>();
            observableValuesbigleft = new ObservableCollection<ObservablePoint>();
            observableValuescenterleft = new ObservableCollection<ObservablePoint>();
            observableValuessmallleft = new ObservableCollection<ObservablePoint>();
            observableValuesbigright = new ObservableCollection<ObservablePoint>();
            observableValuescenterright = new ObservableCollection<ObservablePoint>();
            observableValuessmallright = new ObservableCollection<ObservablePoint>();

            if (IsGain == "0")
            {
                // In the output view, limits of 35 to 145 leave 5 dB of margin around the
                // separators from 40 to 140. The 20 separator lies below MinLimit and so falls
                // outside the visible range. Left and right use separate Axis instances with
                // identical settings, so the two charts share no Axis object.
                YAxes = new ObservableCollection<Axis>
            {
                new Axis
                {
                    CustomSeparators = new double[] { 20, 40, 60,80,100,120,140},
                    MinLimit = 35,
                    MaxLimit = 145,
                    SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100)),
                }
            };
                YAxesR = new ObservableCollection<Axis>
            {
                new Axis
                {
                    CustomSeparators = new double[] { 20, 40, 60,80,100,120,140},
                    MinLimit = 35,
                    MaxLimit = 145,
                    SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100)),
                }
            };
                // This runs after the axes are set and the collections are replaced. Its argument
                // is IsGain as a number, 0 for output.
                GetCurveData(0);
            }
            else if (IsGain == "1")
            {
                // In the gain view, limits of -25 to 85 leave 5 dB of padding around the
                // separators from -20 to 80, so all six gridlines lie inside the range.
                YAxes = new ObservableCollection<Axis>
            {
                new Axis
                {
                    CustomSeparators = new double[] {-20, 0, 20, 40, 60, 80},
                    MinLimit = -25,
                    MaxLimit = 85,
                    SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100)),
                }
            };
                YAxesR = new ObservableCollection<Axis>
            {
                new Axis
                {
                    CustomSeparators = new double[] {-20, 0, 20, 40, 60, 80},
                    MinLimit = -25,
                    MaxLimit = 85,
                    SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100)),
                }
            };
                // This is the gain counterpart of the call above, made after the gain axes are in
                // place.
                GetCurveData(1);

            }


            // The four lists are declared outside the loop but recreated for each audiogram entry,
            // so one entry's values never mix with another's.
            var overall_audiogram = MianViewModel.VM.Overall_Audiogram;
            List<int> defacleft = new List<int>();
            List<int> ac_left = new List<int>();
            List<int> defacRight = new List<int>();
            List<int> ac_right = new List<int>();
            // Ear 0 is handled as the right ear and ear 1 as the left when building lists. In the
            // request block below, every ear other than 0 takes the left branch.
            foreach (var state in overall_audiogram)
            {
                defacleft = new List<int>();
                ac_left = new List<int>();
                defacRight = new List<int>();
                ac_right = new List<int>();
                //右耳
                if (state.ear == 0)
                {

                    // A null reading is stored as 0, so every later value keeps its position in
                    // the list.
                    foreach (var item in state.ac)
                    {
                        if (item != null)
                        {
                            int ss = Convert.ToInt32(item.Value);
                            ac_right.Add(ss);
                        }
                        else
                        {
                            ac_right.Add(0);
                        }
                    }
                    // Two zeros are spliced in after reading. For example, ac values
                    // 10,20,30,40,50,60 become 10,0,20,0,30,40,50,60. Insert(1,0) puts a zero
                    // after the first value, and Insert(3,0), which counts that zero, lands after
                    // the second original value. An empty ac makes Insert(1,0) throw
                    // ArgumentOutOfRangeException.
                    ac_right.Insert(1, 0);
                    ac_right.Insert(3, 0);
                    // bc readings go into defacRight, which is sent as bc in the requests below
                    // and gets the same two inserted zeros.
                    foreach (var item in state.bc)
                    {
                        if (item != null)
                        {
                            int ss = Convert.ToInt32(item.Value);
                            defacRight.Add(ss);
                        }
                        else
                        {
                            defacRight.Add(0);
                        }

                    }

                    defacRight.Insert(1, 0);
                    defacRight.Insert(3, 0);
                }
                else if (state.ear == 1)
                {
                    // For the left ear the list names are crossed. defacleft gathers ac readings
                    // and is sent as ac, while ac_left gathers bc readings and is sent as bc.
                    foreach (var item in state.ac)
                    {
                        if (item != null)
                        {
                            int ss = Convert.ToInt32(item.Value);
                            defacleft.Add(ss);
                        }
                        else
                        {
                            defacleft.Add(0);
                        }
                    }
                    defacleft.Insert(1, 0);
                    defacleft.Insert(3, 0);
                    foreach (var item in state.bc)
                    {
                        if (item != null)
                        {
                            int ss = Convert.ToInt32(item.Value);
                            ac_left.Add(ss);
                        }
                        else
                        {
                            ac_left.Add(0);
                        }
                    }
                    ac_left.Insert(1, 0);
                    ac_left.Insert(3, 0);
                }
                // Requests run inside the loop, right after that entry's lists are built. Each
                // ear's three requests therefore see only the data gathered up to that entry.
                if (state.ear == 0)
                {
                    // The model falls back to an empty string when no right device is selected or
                    // when its subModelName is blank or only whitespace.
                    string str_Model = "";
                    if (MianViewModel.VM.overall_selectItemright != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.subModelName))
                        {
                            str_Model = MianViewModel.VM.overall_selectItemright.subModelName;
                        }
                        else
                        {
                            str_Model = "";
                        }
                    }
                    else
                    {
                        str_Model = "";
                    }

                    // Each level gets a new DTO with its own requestId from Guid.NewGuid. Apart
                    // from nLevel, every field is set the same way for all three levels: exp and
                    // gender are fixed at 0, and ac and bc refer to the same two list objects each
                    // time.
                    AlgorithmInfoDto infoRight0 = new AlgorithmInfoDto();
                    infoRight0.nLevel = "50";
                    infoRight0.exp = 0;
                    infoRight0.tonal = tonalr.ToString();
                    infoRight0.isGain = IsGain;
                    infoRight0.gender = 0;
                    infoRight0.dateOfBirth = "20130814";
                    infoRight0.ac = ac_right;
                    infoRight0.bc = defacRight;
                    infoRight0.ear = 0;
                    infoRight0.model = str_Model;
                    infoRight0.requestId = Guid.NewGuid();
                    // The call returns its result directly. That result goes to
                    // GetTargetCruveParameter together with a string holding the name of the
                    // collection field for the right ear at this level.
                    var ss50 = IAlgorithmServices.targetCurveData(infoRight0);
                    GetTargetCruveParameter(ss50, "observableValuesright50");
                    infoRight0 = new AlgorithmInfoDto();
                    infoRight0.nLevel = "65";
                    infoRight0.exp = 0;
                    infoRight0.tonal = tonalr.ToString();
                    infoRight0.isGain = IsGain;
                    infoRight0.gender = 0;
                    infoRight0.dateOfBirth = "20130814";
                    infoRight0.ac = ac_right;
                    infoRight0.bc = defacRight;
                    infoRight0.ear = 0;
                    infoRight0.model = str_Model;
                    infoRight0.requestId = Guid.NewGuid();
                    var ss65 = IAlgorithmServices.targetCurveData(infoRight0);
                    // This is the 65 dB right-ear request, built the same way with only nLevel
                    // changed.
                    GetTargetCruveParameter(ss65, "observableValuesright65");
                    infoRight0 = new AlgorithmInfoDto();
                    infoRight0.nLevel = "80";
                    infoRight0.exp = 0;
                    infoRight0.tonal = tonalr.ToString();
                    infoRight0.isGain = IsGain;
                    infoRight0.gender = 0;
                    infoRight0.dateOfBirth = "20130814";
                    infoRight0.ac = ac_right;
                    infoRight0.bc = defacRight;
                    infoRight0.ear = 0;
                    infoRight0.model = str_Model;
                    infoRight0.requestId = Guid.NewGuid();
                    var ss80 = IAlgorithmServices.targetCurveData(infoRight0);
                    // This is the last right-ear level. After it, all three right target
                    // collections have been passed to GetTargetCruveParameter.
                    GetTargetCruveParameter(ss80, "observableValuesright80");

                }
                else
                {

                    // The left model follows the same fallback rule, reading
                    // overall_selectItemleft instead.
                    string str_Model = "";
                    if (MianViewModel.VM.overall_selectItemleft != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.subModelName))
                        {
                            str_Model = MianViewModel.VM.overall_selectItemleft.subModelName;
                        }
                        else
                        {
                            str_Model = "";
                        }
                    }
                    else
                    {
                        str_Model = "";
                    }

                    // The left ear runs the same 50, 65 and 80 sequence as the right, but sends
                    // tonall and ear 1.
                    AlgorithmInfoDto infoLeft = new AlgorithmInfoDto();
                    infoLeft.nLevel = "50";
                    infoLeft.exp = 0;
                    infoLeft.tonal = tonall.ToString();
                    infoLeft.isGain = IsGain;
                    infoLeft.gender = 0;
                    infoLeft.dateOfBirth = "20130814";
                    infoLeft.ac = defacleft;
                    infoLeft.bc = ac_left;
                    infoLeft.ear = 1;
                    infoLeft.model = str_Model;
                    infoLeft.requestId = Guid.NewGuid();
                    // The result is passed with the name string for the left 50 dB collection
                    // field.
                    var ss50 = IAlgorithmServices.targetCurveData(infoLeft);
                    GetTargetCruveParameter(ss50, "observableValuesleft50");
                    infoLeft = new AlgorithmInfoDto();
                    infoLeft.nLevel = "65";
                    infoLeft.exp = 0;
                    infoLeft.tonal = tonall.ToString();
                    infoLeft.isGain = IsGain;
                    infoLeft.gender = 0;
                    infoLeft.dateOfBirth = "20130814";
                    infoLeft.ac = defacleft;
                    infoLeft.bc = ac_left;
                    infoLeft.ear = 1;
                    infoLeft.model = str_Model;
                    infoLeft.requestId = Guid.NewGuid();
                    var ss65 = IAlgorithmServices.targetCurveData(infoLeft);
                    GetTargetCruveParameter(ss65, "observableValuesleft65");
                    infoLeft = new AlgorithmInfoDto();
                    infoLeft.nLevel = "80";
                    infoLeft.exp = 0;
                    infoLeft.tonal = tonall.ToString();
                    infoLeft.isGain = IsGain;
                    infoLeft.gender = 0;
                    infoLeft.dateOfBirth = "20130814";
                    infoLeft.ac = defacleft;
                    infoLeft.bc = ac_left;
                    infoLeft.ear = 1;
                    infoLeft.model = str_Model;
                    infoLeft.requestId = Guid.NewGuid();
                    var ss80 = IAlgorithmServices.targetCurveData(infoLeft);
                    GetTargetCruveParameter(ss80, "observableValuesleft80");
                }

            }

            // The dash pattern scales with stroke width: 3×2 = 6 px drawn, then 2×2 = 4 px gap,
            // starting at phase 0. One DashEffect instance is shared by the dashed 50 dB and 80 dB
            // target strokes on both charts.
            var StrokeThickness = 2.0f;
            var scale = StrokeThickness;
            var pattern = new[] { 3 * scale, 2 * scale };
            var dashEffect = new DashEffect(pattern, 0f);
            // Visibliltty_left and Visibliltty_right are only ever set here, and only to Visible,
            // when that ear has no ASPinfoModel_*_A16. A non-null model leaves the current value
            // unchanged.
            if (MianViewModel.VM.ASPinfoModel_left_A16 == null)
            {
                Visibliltty_left = Visibility.Visible;
            }
            if (MianViewModel.VM.ASPinfoModel_right_A16 == null)
            {
                Visibliltty_right = Visibility.Visible;
            }
            SeriesLeft = new ObservableCollection<ISeries>
{

                new LineSeries<ObservablePoint>
                {
                    // Targets are listed as 50, 65 and 80, and outputs as 80, 65 and 50.
                    // LineSmoothness 1 is LiveCharts' fullest curve setting.
                    Name="50dB",
                    Values = observableValuesleft50,
                    Fill = null,
                    Stroke = new SolidColorPaint
                    {
                        Color = SKColors.DimGray,
                        StrokeCap = SKStrokeCap.Round,
                        StrokeThickness = StrokeThickness,
                        PathEffect = dashEffect,
                    },
                    GeometrySvg = "",
                    GeometrySize = 11.0,
                    LineSmoothness =1,
                },
                new LineSeries<ObservablePoint>
                {
                    Name="65dB",
                    Values = observableValueseft65,
                    Fill = null,
                    Stroke = new SolidColorPaint
                    {
                        Color = SKColors.DimGray,
                        StrokeThickness = 5.0f,
                    },
                    GeometrySvg = "",
                    GeometrySize = 22.0,
                    LineSmoothness = 1
                },
                new LineSeries<ObservablePoint>
                {
                    Name="80dB",
                    Values = observableValuesleft80,
                    Fill = null,
                    Stroke = new SolidColorPaint
                    {
                        Color = SKColors.DimGray,
                        StrokeCap = SKStrokeCap.Round,
                        StrokeThickness = StrokeThickness,
                        PathEffect = dashEffect,
                    },
                    GeometrySvg = "",
                    GeometrySize = 11.0,
                    LineSmoothness = 1
                },
                new LineSeries<ObservablePoint>
                {
                    Name="output(80dB)",
                    Values=observableValuesbigleft,
                    Fill = null,
                    Stroke = new SolidColorPaint(SKColors.Blue,1),
                    GeometrySvg = "",
                    GeometrySize = 10.0,
                    LineSmoothness = 1,
                },
                new LineSeries<ObservablePoint>
                {
                    Name="output(65dB)",
                    Values =observableValuescenterleft,
                    Fill = null,
                    Stroke = new SolidColorPaint(SKColors.Blue,1),
                    GeometrySvg = "",
                    GeometrySize = 10,
                    LineSmoothness = 1,

                },
                new LineSeries<ObservablePoint>
                {
                    Name="output(50dB)",
                    Values=observableValuessmallleft,
                    Fill = null,
                    Stroke = new SolidColorPaint(SKColors.Blue,1),
                    GeometrySvg ="",
                    GeometrySize = 10,
                    LineSmoothness = 1,

                },

            };
            // The right chart mirrors the left but labels its targets NAL-NL2, uses geometry size
            // 10 for all three target lines, and draws its outputs in red. It binds the right-ear
            // collections created at the top of the method.
            SeriesRight = new ObservableCollection<ISeries>{
                new LineSeries<ObservablePoint>
                {
                    // The dashed 2 px stroke and the 5 px solid middle line match the left chart,
                    // so the two ears use the same line styles apart from output color.
                    Name="NAL-NL2(50dB)",
                    Values= observableValuesright50,
                    Fill = null,
                    Stroke = new SolidColorPaint
                    {
                        Color = SKColors.DimGray,
                        StrokeCap = SKStrokeCap.Round,
                        StrokeThickness = StrokeThickness,
                        PathEffect = dashEffect,
                    },
                    GeometrySvg = "",
                    GeometrySize = 10,
                    LineSmoothness = 1,

                },//行业标准曲线1
                new LineSeries<ObservablePoint>
                {
                    Name="NAL-NL2(65dB)",
                    Values=observableValuesright65,
                    Fill = null,
                    Stroke = new SolidColorPaint
                    {
                        Color = SKColors.DimGray,
                        StrokeThickness = 5.0f,
                    },
                    GeometrySvg ="",
                    GeometrySize = 10,
                    LineSmoothness = 1,

                },
                new LineSeries<ObservablePoint>
                {
                    Name="NAL-NL2(80dB)",
                    Values=observableValuesright80,
                    Fill = null,
                    Stroke = new SolidColorPaint
                    {
                        Color = SKColors.DimGray,
                        StrokeCap = SKStrokeCap.Round,
                        StrokeThickness = StrokeThickness,
                        PathEffect = dashEffect,
                    },
                    GeometrySvg = "",
                    GeometrySize = 10,
                    LineSmoothness = 1,
                },
                new LineSeries<ObservablePoint>
                {
                    Name="output(80dB)",
                    Values=observableValuesbigright,
                    Fill = null,
                    Stroke = new SolidColorPaint(SKColors.Red,1),
                    GeometrySvg ="",
                    GeometrySize = 10,
                    LineSmoothness = 1,

                },
                new LineSeries<ObservablePoint>
                {
                    Name="output(65dB)",
                    Values=observableValuescenterright,
                    Fill = null,
                    Stroke = new SolidColorPaint(SKColors.Red,1),
                    GeometrySvg ="",
                    GeometrySize = 10,
                    LineSmoothness = 1,

                },
                new LineSeries<ObservablePoint>
                {
                    Name="output(50dB)",
                    Values=observableValuessmallright,
                    Fill = null,
                    Stroke = new SolidColorPaint(SKColors.Red,1),
                    GeometrySvg = "",
                    GeometrySize = 10,
                    LineSmoothness = 1,
                },
            };
        }
    }
}
