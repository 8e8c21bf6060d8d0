/*
 * Bordered dialog element whose content comes entirely from its markup.
 */
using System.Windows.Controls;

namespace NorriRen.Desk.Core.Views.Tool
{
    public partial class InteractiveDialog : Border
    {
        public InteractiveDialog()
        {
            InitializeComponent();
        }
    }
}
