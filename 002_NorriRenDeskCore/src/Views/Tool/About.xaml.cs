/*
 * Window whose content comes entirely from its markup.
 */
namespace NorriRen.Desk.Core.Views.Tool
{
    public partial class About : HandyControl.Controls.Window
    {
        public About()
        {
            InitializeComponent();
        }
    }
}
