/*
 * ViewModelBase: the base of the view models that raise PropertyChanged by name.
 */
using System.ComponentModel;

namespace NorriRen.Desk.Core.Common
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
