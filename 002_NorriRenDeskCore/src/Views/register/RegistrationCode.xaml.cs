/*
 * Plain WPF window whose content comes entirely from its markup.
 */
using System.Windows;

namespace NorriRen.Desk.Core.Views.register
{
    public partial class RegistrationCode : Window
    {
        public RegistrationCode()
        {
            InitializeComponent();
        }
    }
}
