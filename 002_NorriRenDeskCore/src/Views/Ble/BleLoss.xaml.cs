/*
 * Code-behind for the lost-connection page, which only loads its XAML and has no ViewPath.
 */
using NorriRen.Desk.Core.ViewModels;
using System.Windows.Controls;

namespace NorriRen.Desk.Core.Views.Ble
{
    /// <summary>
    /// BleLoss.xaml 的交互逻辑
    /// </summary>
    public partial class BleLoss : Page
    {
        public BleLoss()
        {
            InitializeComponent();

        }
    }
}
