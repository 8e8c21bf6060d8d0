/*
 * Holds chart state for a LiveCharts cartesian chart: shared colors, a draw-margin frame and axis
 * arrays. Its pointer-down command converts a clicked pixel position into chart data coordinates.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using SkiaSharp;

namespace NorriRen.Desk.Core.ViewModels
{
    public partial class PatientHearingAidsViewModel : ObservableObject
    {
        /// <summary>
        /// The colors are built once and shared by all instances; the three-argument SKColor
        /// constructor makes them fully opaque.
        /// </summary>
        private static readonly SKColor s_gray = new SKColor(195, 195, 195);
        private static readonly SKColor s_gray1 = new SKColor(160, 160, 160);
        private static readonly SKColor s_gray2 = new SKColor(90, 90, 90);
        private static readonly SKColor s_dark3 = new SKColor(60, 60, 60);

        private static readonly SKColor s_blue = new SKColor(25, 118, 210);
        private static readonly SKColor s_red = new SKColor(229, 57, 53);
        private static readonly SKColor s_yellow = new SKColor(198, 167, 0);


        /// <summary>
        /// These are plain auto-properties with no change notification, so replacing them after
        /// binding does not update the chart.
        /// </summary>
        public DrawMarginFrame Frame { get; set; }
        public Axis[] XAxes { get; set; }
        public Axis[] YAxes { get; set; }

        /// <summary>
        /// The RelayCommand attribute makes the toolkit generate a PointerDownCommand property for
        /// the view to bind.
        /// </summary>
        [RelayCommand]
        public void PointerDown(PointerCommandArgs args)
        {
            // The cast requires a chart drawn with the SkiaSharp drawing context.
            var chart = (ICartesianChartView<SkiaSharpDrawingContext>)args.Chart;
            // Maps the pointer's pixel position onto the chart's data scale.
            var scaledPoint = chart.ScalePixelsToData(args.PointerPosition);

            PointPointerDown(scaledPoint);
        }

        public void PointPointerDown(LvcPointD scaledPoint)
        {
            var x = scaledPoint.X;
            var y = scaledPoint.Y;
        }
    }
}
