/*
 * Bordered dialog loaded from markup that exposes its ButtonClose button as a field.
 */
using System.Windows.Controls;

namespace NorriRen.Desk.Core.Views.Tool
{
    public partial class succeedDialog : Border
    {
        public succeedDialog()
        {
            InitializeComponent();
        }
    }
}
