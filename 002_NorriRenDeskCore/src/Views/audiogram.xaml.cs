/*
 * Code-behind for the audiogram chart page. The constructor only loads the XAML, and ViewPath
 * gives the pack URI of Views/Audiogram.xaml, so a frame can navigate to the page by URI.
 */
using NorriRen.Desk.Core.ViewModels;
using NorriRen.Net.Model;
using NorriRen.Region.IServices.Algorithm;
using LiveChartsCore.SkiaSharpView.Painting;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using System;
using System.Reflection.Metadata.Ecma335;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using NorriRen.Desk.Core.Views.Ble;
using HandyControl.Controls;

namespace NorriRen.Desk.Core.Views
{
    /// <summary>
    /// Interaction logic for audiogram.xaml
    /// </summary>
    public partial class Audiogram : Page
    {
        public Audiogram()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The initializer runs once per type, so every caller receives the same Uri instance.
        /// </summary>
        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/Audiogram.xaml");

    }
}
