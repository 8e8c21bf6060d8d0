// Stand-in for the WPF chart control of LiveChartsCore (a renderer, not served by NuGet).
// It takes the bindings of the real control, draws each series as a plain polyline scaled to the
// first axes' limits (or to the data), and raises PointerPressedCommand on a mouse press with a chart
// view that answers ScalePixelsToData on that same scale.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView.Drawing;

namespace LiveChartsCore.SkiaSharpView.WPF
{
    public class CartesianChart : Control
    {
        public static readonly DependencyProperty SeriesProperty = Register(nameof(Series), typeof(IEnumerable<ISeries>));
        public static readonly DependencyProperty XAxesProperty = Register(nameof(XAxes), typeof(IEnumerable<ICartesianAxis>));
        public static readonly DependencyProperty YAxesProperty = Register(nameof(YAxes), typeof(IEnumerable<ICartesianAxis>));
        public static readonly DependencyProperty DrawMarginFrameProperty = Register(nameof(DrawMarginFrame), typeof(CoreDrawMarginFrame));
        /// <summary>
        /// TooltipPosition, LegendPosition and DrawMarginFrame are only stored in this stub, which
        /// draws no tooltip, legend or margin frame, whereas LiveChartsCore's control shows them.
        /// </summary>
        public static readonly DependencyProperty TooltipPositionProperty = Register(nameof(TooltipPosition), typeof(TooltipPosition));
        public static readonly DependencyProperty LegendPositionProperty = Register(nameof(LegendPosition), typeof(LegendPosition));
        public static readonly DependencyProperty PointerPressedCommandProperty = Register(nameof(PointerPressedCommand), typeof(ICommand));

        private static DependencyProperty Register(string name, Type type) =>
            DependencyProperty.Register(name, type, typeof(CartesianChart), new FrameworkPropertyMetadata(type.IsValueType ? Activator.CreateInstance(type) : null, FrameworkPropertyMetadataOptions.AffectsRender, (d, e) => ((CartesianChart)d).Watch(e)));

        public IEnumerable<ISeries> Series { get => (IEnumerable<ISeries>)GetValue(SeriesProperty); set => SetValue(SeriesProperty, value); }
        public IEnumerable<ICartesianAxis> XAxes { get => (IEnumerable<ICartesianAxis>)GetValue(XAxesProperty); set => SetValue(XAxesProperty, value); }
        public IEnumerable<ICartesianAxis> YAxes { get => (IEnumerable<ICartesianAxis>)GetValue(YAxesProperty); set => SetValue(YAxesProperty, value); }
        public CoreDrawMarginFrame DrawMarginFrame { get => (CoreDrawMarginFrame)GetValue(DrawMarginFrameProperty); set => SetValue(DrawMarginFrameProperty, value); }
        public TooltipPosition TooltipPosition { get => (TooltipPosition)GetValue(TooltipPositionProperty); set => SetValue(TooltipPositionProperty, value); }
        public LegendPosition LegendPosition { get => (LegendPosition)GetValue(LegendPositionProperty); set => SetValue(LegendPositionProperty, value); }
        public ICommand PointerPressedCommand { get => (ICommand)GetValue(PointerPressedCommandProperty); set => SetValue(PointerPressedCommandProperty, value); }

        // Redraws when a bound collection, or the values of a series in it, change.
        private void Watch(DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is INotifyCollectionChanged c)
            {
                c.CollectionChanged += (s, a) => { Watch(new DependencyPropertyChangedEventArgs(e.Property, null, a.NewItems)); Redraw(); };
            }
            foreach (var series in (e.NewValue as IEnumerable)?.OfType<ISeries>() ?? Enumerable.Empty<ISeries>())
            {
                if (series.Values is INotifyCollectionChanged v)
                {
                    v.CollectionChanged += (s, a) => Redraw();
                }
            }
        }

        // Data may change on any thread, as the real control allows; drawing happens on the control's own.
        private void Redraw() => Dispatcher.BeginInvoke(new Action(InvalidateVisual));

        private List<List<Point>> Lines() =>
            (Series ?? Enumerable.Empty<ISeries>()).Where(s => s.IsVisible).Select(s => Points(s.Values).ToList()).ToList();

        // Data range shown: the first axes' limits, else the data's extent.
        private Rect Range(List<Point> all)
        {
            var x = XAxes?.FirstOrDefault();
            var y = YAxes?.FirstOrDefault();
            double x0 = x?.MinLimit ?? (all.Count > 0 ? all.Min(p => p.X) : 0), x1 = x?.MaxLimit ?? (all.Count > 0 ? all.Max(p => p.X) : 1);
            double y0 = y?.MinLimit ?? (all.Count > 0 ? all.Min(p => p.Y) : 0), y1 = y?.MaxLimit ?? (all.Count > 0 ? all.Max(p => p.Y) : 1);
            return new Rect(x0, y0, Math.Max(x1 - x0, 1e-9), Math.Max(y1 - y0, 1e-9));
        }

        private bool Inverted => YAxes?.FirstOrDefault()?.IsInverted == true;

        /// <summary>
        /// Data maps onto the whole control, with no axes, labels or draw margin, unlike the real
        /// chart, which plots inside a margin it leaves for its axes; ToData, and so
        /// ScalePixelsToData, uses this same whole-control scale.
        /// </summary>
        private Point ToPixels(Point p, Rect r) =>
            new Point((p.X - r.X) / r.Width * ActualWidth, Inverted ? (p.Y - r.Y) / r.Height * ActualHeight : ActualHeight - (p.Y - r.Y) / r.Height * ActualHeight);

        internal LvcPointD ToData(LvcPointD p)
        {
            var r = Range(Lines().SelectMany(l => l).ToList());
            double fy = Inverted ? p.Y / ActualHeight : 1 - p.Y / ActualHeight;
            return new LvcPointD(r.X + p.X / ActualWidth * r.Width, r.Y + fy * r.Height);
        }

        protected override void OnRender(System.Windows.Media.DrawingContext dc)
        {
            dc.DrawRectangle(Brushes.Transparent, new Pen(Brushes.LightGray, 1), new Rect(RenderSize));
            var lines = Lines();
            var r = Range(lines.SelectMany(l => l).ToList());
            // A fixed palette chosen by series index takes the place of each series' own stroke
            // and fill, which the real control paints.
            var brushes = new[] { Brushes.Red, Brushes.Blue, Brushes.DarkGray, Brushes.Green, Brushes.Orange };
            for (int i = 0; i < lines.Count; i++)
            {
                var pen = new Pen(brushes[i % brushes.Length], 2);
                var pts = lines[i].Select(p => ToPixels(p, r)).ToList();
                for (int k = 0; k < pts.Count; k++)
                {
                    dc.DrawEllipse(pen.Brush, null, pts[k], 3, 3);
                    if (k > 0)
                    {
                        dc.DrawLine(pen, pts[k - 1], pts[k]);
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            var p = e.GetPosition(this);
            var args = new PointerCommandArgs(ChartView.Create(this), new LvcPointD(p.X, p.Y), e);
            if (PointerPressedCommand?.CanExecute(args) == true)
            {
                PointerPressedCommand.Execute(args);
            }
        }

        private static IEnumerable<Point> Points(IEnumerable values)
        {
            int index = 0;
            foreach (var v in values ?? Array.Empty<object>())
            {
                if (v is ObservablePoint op && op.X != null && op.Y != null)
                {
                    yield return new Point(op.X.Value, op.Y.Value);
                }
                else if (v is ObservableValue ov && ov.Value != null)
                {
                    yield return new Point(index, ov.Value.Value);
                }
                else if (v is IConvertible c && v is not string)
                {
                    yield return new Point(index, c.ToDouble(null));
                }
                index++;
            }
        }
    }

    /// <summary>
    /// The chart view handed to pointer commands: it answers ScalePixelsToData only.
    /// </summary>
    public class ChartView : DispatchProxy
    {
        private CartesianChart _chart;

        internal static ICartesianChartView<SkiaSharpDrawingContext> Create(CartesianChart chart)
        {
            var view = Create<ICartesianChartView<SkiaSharpDrawingContext>, ChartView>();
            ((ChartView)(object)view)._chart = chart;
            return view;
        }

        /// <summary>
        /// Only ScalePixelsToData is answered; every other member of this chart view throws
        /// NotSupportedException, unlike the view the real control hands to its pointer commands.
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args) =>
            targetMethod.Name == nameof(ICartesianChartView.ScalePixelsToData)
                ? _chart.ToData((LvcPointD)args[0])
                : throw new NotSupportedException(targetMethod.Name);
    }
}
