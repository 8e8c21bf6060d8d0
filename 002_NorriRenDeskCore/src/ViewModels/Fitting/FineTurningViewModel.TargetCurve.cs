/*
 * Builds the left and right fitting charts in one pass. GetTargetCurve maps each ear's tinnitus
 * type to a numeric code, resets the twelve point collections and picks the Y-axis ranges for
 * absolute or gain view. It then walks the audiogram records held by MianViewModel.VM. For each
 * ear record it turns the air- and bone-conduction thresholds into padded integer lists, sends
 * three requests to IAlgorithmServices.targetCurveData at levels 50, 65 and 80, and passes each
 * result to GetTargetCruveParameter with a collection name. Last, it rebuilds SeriesLeft and
 * SeriesRight over the new collections, so the reset must come before the requests and the series
 * must be built after them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using GalaSoft.MvvmLight.Command;
using HandyControl.Controls;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Net.Model.ViewModels.OVERALL;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.Painting.Effects;
using LiveChartsCore.SkiaSharpView.VisualElements;
using log4net;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Point = System.Windows.Point;
using LiveChartsCore.SkiaSharpView.WPF;
using System.Collections.ObjectModel;
using Microsoft.Extensions.DependencyInjection;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// 获取目标曲线值生成曲线图表
        /// </summary>
        /// <param name="IsGain">是否增益，0 曲线，1 进度条</param>
        /// <param name="TonalLE">1 耳疾病史-音调性耳鸣 2 耳疾病史-无声性耳鸣</param>
        /// <param name="TonalRE">1 耳疾病史-音调性耳鸣 2 耳疾病史-无声性耳鸣</param>
        /// step 1 对传入的值做换算
        /// step 2 获取目标曲线-Overall_view界面需要使用
        /// step 3 组织目标曲线数据(初步调试(fineturning界面)时目标值)
        /// step 4 生成左右耳的图表
        /// warning 生成图表中的值（observableValuesright50,observableValuesright65,observableValuesright80,observableValuesbigright,observableValuescenterright,observableValuessmallright,
        ///         observableValuesleft50,observableValueseft65,observableValuesleft80,observableValuesbigleft,observableValuescenterleft,observableValuessmallleft）在GetTargetCruveParameter方法中生成
        /// </summary>
        public void GetTargetCurve(string IsGain, LanguageEnum TonalLE, LanguageEnum TonalRE)
        {
            // Both codes start at 0, so toned and any value other than Voicelesstone yield 0, and
            // only Voicelesstone yields 1. The code goes into the tonal field of all three
            // requests for that ear.
            int TonalRight = 0;
            int TonalLeft = 0;
            #region 耳鸣换算
            // Each ear is mapped on its own with the same rule. For example, TonalLE =
            // Voicelesstone and TonalRE = toned give TonalLeft 1 and TonalRight 0.
            if (TonalLE == LanguageEnum.toned)
            {
                TonalLeft = 0;
            }
            else if (TonalLE == LanguageEnum.Voicelesstone)
            {
                TonalLeft = 1;
            }
            if (TonalRE == LanguageEnum.toned)
            {
                TonalRight = 0;
            }
            else if (TonalRE == LanguageEnum.Voicelesstone)
            {
                TonalRight = 1;
            }
            #endregion

            #region 初始化表格
            // The code assigns new instances instead of clearing the old ones, so points from an
            // earlier call never mix with new ones. The chart series hold references to collection
            // objects, which is why SeriesLeft and SeriesRight are rebuilt at the end to point at
            // these instances. The three target collections for each ear come first.
            observableValuesleft50 = new ObservableCollection<ObservablePoint>();
            observableValueseft65 = new ObservableCollection<ObservablePoint>();
            observableValuesleft80 = new ObservableCollection<ObservablePoint>();

            observableValuesright50 = new ObservableCollection<ObservablePoint>();
            observableValuesright65 = new ObservableCollection<ObservablePoint>();
            observableValuesright80 = new ObservableCollection<ObservablePoint>();

            // The big, center and small collections back the output series that the charts label
            // 80, 65 and 50 dB. They are reset here, before GetCurveData and the target requests
            // run, so those steps work on these fresh instances.
            observableValuesbigleft = new ObservableCollection<ObservablePoint>();
            observableValuescenterleft = new ObservableCollection<ObservablePoint>();
            observableValuessmallleft = new ObservableCollection<ObservablePoint>();
            observableValuesbigright = new ObservableCollection<ObservablePoint>();
            observableValuescenterright = new ObservableCollection<ObservablePoint>();
            observableValuessmallright = new ObservableCollection<ObservablePoint>();
            #endregion

            #region 换算YAxes-YAxesR轴标注范围区间
            // The view flag is compared as a string, "0" or "1". Any other value leaves YAxes and
            // YAxesR as they were and skips GetCurveData. The same string is still copied into
            // every request's isGain field.
            if (IsGain == "0")  //是否增益(曲线/进度条)
            {
                // The absolute view gives both charts a range of 35 to 145 with custom gridlines
                // every 20. Left and right get separate Axis objects, so each chart owns its own
                // axis instance.
                YAxes = new ObservableCollection<Axis>
                {
                    new Axis
                    {
                        CustomSeparators = new double[] { 20,40,60,80,100,120,140},
                        MinLimit = 35,
                        MaxLimit=145,
                        SeparatorsPaint =new SolidColorPaint(SKColors.Black.WithAlpha(100))
                    }
                };
                YAxesR = new ObservableCollection<Axis>
                {
                    new Axis
                    {
                        CustomSeparators = new double[] { 20,40,60,80,100,120,140},
                        MinLimit = 35,
                        MaxLimit=145,
                        SeparatorsPaint =new SolidColorPaint(SKColors.Black.WithAlpha(100))
                    }
                };
                // This call comes after the axes are set and after the collections are reset. It
                // passes the mode as an int that matches the string flag.
                GetCurveData(0);
            }
            else if (IsGain == "1")
            {
                // The gain view moves the range down to -25 to 85 with gridlines from -20 to 80,
                // so the charts can show values below zero.
                YAxes = new ObservableCollection<Axis>
                {
                    new Axis
                    {
                        CustomSeparators = new double[] {-20,0, 20,40,60,80 },
                        MinLimit = -25,
                        MaxLimit =85,
                        SeparatorsPaint = new SolidColorPaint( SKColors.Black.WithAlpha(100))
                    }
                };
                YAxesR = new ObservableCollection<Axis>
                {
                    new Axis
                    {
                         CustomSeparators = new double[] {-20,0, 20,40,60,80 },
                         MinLimit = -25,
                        MaxLimit =85,
                        SeparatorsPaint =new SolidColorPaint(SKColors.Black.WithAlpha(100))
                    }
                };
                GetCurveData(1);
            }

            #endregion
            #region  拉取目标曲线数据，并生成图表
            // The audiogram comes from the shared main view model. Each record carries an ear code
            // (the branches below treat 0 as right and 1 as left) and ac and bc threshold arrays.
            var reslut = MianViewModel.VM.Overall_Audiogram;
            #region  定义左右耳级联框对应的品牌号
            // Each ear's lists are filled in that ear's branch. They are then sent unchanged as ac
            // and bc in all three requests for that ear.
            List<int> overall_ACleft = new List<int>();
            List<int> overall_ACright = new List<int>();
            List<int> overall_BCleft = new List<int>();
            List<int> overall_BCright = new List<int>();
            foreach (var item in reslut)
            {
                overall_ACleft = new List<int>();
                overall_ACright = new List<int>();
                overall_BCleft = new List<int>();
                overall_BCright = new List<int>();
                if (item.ear == 0)
                {

                    // A null threshold becomes 0, so the list keeps one slot per entry of the
                    // source array. A present value is converted with Convert.ToInt32.
                    foreach (var itemright in item.ac)
                    {
                        if (itemright != null)
                        {
                            int OC = Convert.ToInt32(itemright.Value);
                            overall_ACright.Add(OC);
                        }
                        else
                        {
                            overall_ACright.Add(0);
                        }
                    }
                    // These two inserts add zero slots after the first and second values. For
                    // example, [10, 20, 30, 40] becomes [10, 0, 20, 30, 40] after Insert(1, 0),
                    // then [10, 0, 20, 0, 30, 40] after Insert(3, 0). The order matters because
                    // index 3 is counted after the first insert has shifted the list.
                    overall_ACright.Insert(1, 0);
                    overall_ACright.Insert(3, 0);
                    // Bone conduction follows the same null-to-zero and padding rule. When the
                    // source arrays are the same length, the AC and BC lists for an ear end up the
                    // same length.
                    foreach (var itemleft in item.bc)
                    {
                        if (itemleft != null)
                        {
                            int OC = Convert.ToInt32(itemleft.Value);
                            overall_BCright.Add(OC);
                        }
                        else
                        {
                            overall_BCright.Add(0);
                        }
                    }
                    overall_BCright.Insert(1, 0);
                    overall_BCright.Insert(3, 0);
                }
                else if (item.ear == 1)
                {

                    // The left-ear record (ear 1) builds its AC and BC lists exactly as the right
                    // ear does, including the two zero inserts at positions 1 and 3.
                    foreach (var itemleft in item.ac)
                    {
                        if (itemleft != null)
                        {
                            int OC = Convert.ToInt32(itemleft.Value);
                            overall_ACleft.Add(OC);
                        }
                        else
                        {
                            overall_ACleft.Add(0);
                        }
                    }
                    overall_ACleft.Insert(1, 0);
                    overall_ACleft.Insert(3, 0);
                    List<int> left = new List<int>();
                    foreach (var itemleft in item.bc)
                    {
                        if (itemleft != null)
                        {
                            int OC = Convert.ToInt32(itemleft.Value);
                            overall_BCleft.Add(OC);
                        }
                        else
                        {
                            overall_BCleft.Add(0);
                        }
                    }
                    overall_BCleft.Insert(1, 0);
                    overall_BCleft.Insert(3, 0);
                }
                #endregion
                //右耳(50,65,80)
                #region 左右耳数据
                if (item.ear == 0)
                {
                    // The request uses the selected device's modelName when a device is selected
                    // and its name is not blank. Otherwise it uses an empty string, so the model
                    // field is never null.
                    string? modelName_right = "";
                    if (MianViewModel.VM.overall_selectItemright != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.modelName))
                        {
                            modelName_right = MianViewModel.VM.overall_selectItemright.modelName;
                        }
                        else
                        {
                            modelName_right = "";
                        }
                    }
                    else
                    {
                        modelName_right = "";
                    }

                    // The three right-ear requests differ only in nLevel and requestId. A fresh
                    // Guid for each request keeps the three calls apart. exp and gender are fixed
                    // at 0, and ear 0 marks the right side.
                    var requestInfoModel50_right = new AlgorithmInfoDto
                    {
                        nLevel = "50",
                        exp = 0,
                        tonal = TonalRight.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = overall_ACright,
                        bc = overall_BCright,
                        ear = 0,
                        model = modelName_right,
                        requestId = Guid.NewGuid()
                    };
                    // Each result goes to GetTargetCruveParameter with the name of the right-ear
                    // collection for that level. The name string is what separates the 50, 65 and
                    // 80 dB results.
                    List<AlgorithmInfoModel> proesngData_right50 = IAlgorithmServices.targetCurveData(requestInfoModel50_right);
                    GetTargetCruveParameter(proesngData_right50, "observableValuesright50");

                    var requestInfoModel65_right = new AlgorithmInfoDto
                    {
                        nLevel = "65",
                        exp = 0,
                        tonal = TonalRight.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = overall_ACright,
                        bc = overall_BCright,
                        ear = 0,
                        model = modelName_right,
                        requestId = Guid.NewGuid()
                    };
                    // This is the 65 dB request for the right ear, with the same lists, tonal code
                    // and model name as the 50 dB request.
                    List<AlgorithmInfoModel> proesngData_right65 = IAlgorithmServices.targetCurveData(requestInfoModel65_right);
                    GetTargetCruveParameter(proesngData_right65, "observableValuesright65");
                    var requestInfoModel80_right = new AlgorithmInfoDto
                    {
                        nLevel = "80",
                        exp = 0,
                        tonal = TonalRight.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = overall_ACright,
                        bc = overall_BCright,
                        ear = 0,
                        model = modelName_right,
                        requestId = Guid.NewGuid()
                    };
                    // The 80 dB request completes the right-ear set of three, again built from the
                    // same inputs with only the level changed.
                    List<AlgorithmInfoModel> proesngData_right80 = IAlgorithmServices.targetCurveData(requestInfoModel80_right);
                    GetTargetCruveParameter(proesngData_right80, "observableValuesright80");
                }
                else
                {
                    string? modelName_left = "";
                    if (MianViewModel.VM.overall_selectItemleft != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.modelName))
                        {
                            modelName_left = MianViewModel.VM.overall_selectItemleft.modelName;
                        }
                        else
                        {
                            modelName_left = "";
                        }
                    }
                    else
                    {
                        modelName_left = "";
                    }

                    // The left-ear requests mirror the right-ear ones, with ear 1, TonalLeft and
                    // the left AC and BC lists.
                    var requestInfoModel50_left = new AlgorithmInfoDto
                    {
                        nLevel = "50",
                        exp = 0,
                        tonal = TonalLeft.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = overall_ACleft,
                        bc = overall_BCleft,
                        ear = 1,
                        model = modelName_left,
                        requestId = Guid.NewGuid()
                    };
                    // Each left result is passed with a left collection name, in the same 50, 65,
                    // 80 order as the right ear.
                    List<AlgorithmInfoModel> proesngData_left50 = IAlgorithmServices.targetCurveData(requestInfoModel50_left);
                    GetTargetCruveParameter(proesngData_left50, "observableValuesleft50");
                    var requestInfoModel65_left = new AlgorithmInfoDto
                    {
                        nLevel = "65",
                        exp = 0,
                        tonal = TonalLeft.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = overall_ACleft,
                        bc = overall_BCleft,
                        ear = 1,
                        model = modelName_left,
                        requestId = Guid.NewGuid()
                    };
                    List<AlgorithmInfoModel> proesngData_left65 = IAlgorithmServices.targetCurveData(requestInfoModel65_left);
                    GetTargetCruveParameter(proesngData_left65, "observableValuesleft65");
                    var requestInfoModel80_left = new AlgorithmInfoDto
                    {
                        nLevel = "80",
                        exp = 0,
                        tonal = TonalLeft.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = overall_ACleft,
                        bc = overall_BCleft,
                        ear = 1,
                        model = modelName_left,
                        requestId = Guid.NewGuid()
                    };
                    List<AlgorithmInfoModel> proesngData_left80 = IAlgorithmServices.targetCurveData(requestInfoModel80_left);
                    GetTargetCruveParameter(proesngData_left80, "observableValuesleft80");
                }
            }
            #endregion
            #region 生成11个图表
            // The dash pattern is derived from the line thickness. With StrokeThickness 2, each
            // dash is 6 long with a gap of 4, and changing the thickness scales both. One
            // DashEffect instance is shared by the 50 and 80 dB target series in both charts.
            int StrokeThickness = 2;//曲线线条的厚度
            float[] sizes = { StrokeThickness * 3, StrokeThickness * 2 }; //短横线的长度和短横线的间距
            DashEffect Lineeffect = new DashEffect(sizes);
            // The panel for an ear is made visible when that ear has no ASP info model. This
            // method never hides it, so a panel that is already visible stays visible here even
            // once the model exists.
            if (MianViewModel.VM.ASPinfoModel_left == null)
            {
                Visibliltty_left = Visibility.Visible;
            }
            if (MianViewModel.VM.ASPinfoModel_right == null)
            {
                Visibliltty_right = Visibility.Visible;
            }
            // The left chart has three gray target series: 50 and 80 are dashed and 65 is solid at
            // width 5. These are followed by three blue output series in the order 80, 65, 50.
            // Every series reads from the collections created at the start of the call.
            SeriesLeft = new ObservableCollection<ISeries>
                {
                    //左耳目标曲线50图表值
                    new LineSeries<ObservablePoint,SVGPathGeometry>
                    {
                        // GeometrySvg is empty, so the point markers have no drawn shape.
                        // LineSmoothness 1 gives LiveCharts' most curved line between points,
                        // while 0 would draw straight segments.
                        Name="NAL-NL2(50dB)",
                        Values=observableValuesleft50,
                        Fill=null,
                        Stroke=new SolidColorPaint
                        {
                            Color=SKColors.DimGray,
                            StrokeCap = SKStrokeCap.Round,
                            StrokeThickness = StrokeThickness,
                             PathEffect= Lineeffect,
                        },
                        GeometrySvg=string.Empty,
                        GeometrySize=11,
                        LineSmoothness=1
                    },
                    //左耳目标曲线65图表值
                    new LineSeries<ObservablePoint,SVGPathGeometry>
                    {
                        Name="NAL-NL2(65dB)",
                        Values=observableValueseft65,
                        Fill=null,
                        Stroke=new SolidColorPaint(SKColors.DimGray,5),
                        GeometrySvg=string.Empty,
                        GeometrySize=22,
                        LineSmoothness=1
                    },
                    //左耳目标曲线80图表值
                    new LineSeries<ObservablePoint,SVGPathGeometry>
                    {
                        Name="NAL-NL2(80dB)",
                        Values=observableValuesleft80,
                        Fill=null,
                        Stroke=new SolidColorPaint
                        {
                            Color=SKColors.DimGray,
                            StrokeCap = SKStrokeCap.Round,
                            StrokeThickness = StrokeThickness,
                         PathEffect= Lineeffect,
                        },
                        GeometrySvg=string.Empty,
                        GeometrySize=11,
                        LineSmoothness=1
                    },
                    //左耳Output曲线80图表值
                    new LineSeries<ObservablePoint, SVGPathGeometry>
                    {
                         Name="output(80dB)",
                         Values=observableValuesbigleft, Fill=null,
                         Stroke=new SolidColorPaint(SKColors.Blue,1),
                         GeometrySvg=string.Empty,GeometrySize=10,LineSmoothness=1,
                    },

                    //左耳Output曲线65图表值
                    new LineSeries<ObservablePoint,SVGPathGeometry>
                    {
                        Name="output(65dB)",
                        Values=observableValuescenterleft,Fill=null,
                        Stroke=new SolidColorPaint(SKColors.Blue,1),
                        GeometrySvg=string.Empty,GeometrySize=10,LineSmoothness=1,
                    },
                    //左耳Output曲线50图表值
                    new LineSeries<ObservablePoint,SVGPathGeometry>
                    {
                        Name="output(50dB)",
                        Values=observableValuessmallleft,Fill=null,
                        Stroke=new SolidColorPaint(SKColors.Blue,1),
                        GeometrySvg=string.Empty,GeometrySize=10,LineSmoothness=1,
                    },
            };

            // The right chart mirrors the left, but its output series are red and all its marker
            // sizes are 10. The left chart uses 11 and 22 for its target markers.
            SeriesRight = new ObservableCollection<ISeries>
                {   //右耳目标曲线50图表值
                    new LineSeries<ObservablePoint,SVGPathGeometry>
                    {
                        // Series names become the legend text. The right chart uses the same
                        // strings as the left, so the legend entries match across both ears.
                        Name="NAL-NL2(50dB)",
                        Values=observableValuesright50,
                        Fill=null,
                        Stroke=new SolidColorPaint
                        {
                            Color=SKColors.DimGray,
                            StrokeCap = SKStrokeCap.Round,
                            StrokeThickness = StrokeThickness,
                         PathEffect= Lineeffect,
                        },
                        GeometrySvg=string.Empty,
                        GeometrySize=10,
                        LineSmoothness=1
                    },
                    //右耳目标曲线65图表值
                    new LineSeries<ObservablePoint,SVGPathGeometry>
                    {
                        Name="NAL-NL2(65dB)",
                        Values=observableValuesright65,
                        Fill=null,
                        Stroke=new SolidColorPaint(SKColors.DimGray,5),
                        GeometrySvg=string.Empty,
                        GeometrySize=10,
                        LineSmoothness=1
                    },
                    //右耳目标曲线80图表值
                    new LineSeries<ObservablePoint,SVGPathGeometry>
                    {
                        Name="NAL-NL2(80dB)",
                        Values=observableValuesright80,
                        Fill=null,
                        Stroke=new SolidColorPaint
                        {
                            Color=SKColors.DimGray,
                            StrokeCap = SKStrokeCap.Round,
                            StrokeThickness =  StrokeThickness,
                         PathEffect= Lineeffect,
                        },
                        GeometrySvg=string.Empty,
                        GeometrySize=10,
                        LineSmoothness=1
                    },
                    //右耳Output曲线80图表值
                    new LineSeries<ObservablePoint, SVGPathGeometry>
                    {
                         Name="output(80dB)",
                         Values =observableValuesbigright,Fill=null,
                         Stroke=new SolidColorPaint(SKColors.Red,1),
                         GeometrySvg=string.Empty,GeometrySize=10,LineSmoothness=1,
                    },
                    //右耳Output曲线65图表值
                    new LineSeries<ObservablePoint,SVGPathGeometry>
                    {
                        Name="output(65dB)",
                        Values=observableValuescenterright,Fill=null,
                        Stroke=new SolidColorPaint(SKColors.Red,1),
                        GeometrySvg=string.Empty,GeometrySize=10,LineSmoothness=1,
                    },
                    //右耳Output曲线50图表值
                    new LineSeries<ObservablePoint,SVGPathGeometry>
                    {
                        Name="output(50dB)",
                        Values=observableValuessmallright,Fill=null,
                        Stroke=new SolidColorPaint(SKColors.Red,1),
                        GeometrySvg=string.Empty,GeometrySize=10,LineSmoothness=1,
                    },
            };
            #endregion
            #endregion
        }
    }
}
