/*
 * Holds the state of the Bluetooth connection window: the view it shows, its height and the action
 * that closes it. The constructor publishes the instance through the static VM and picks Source
 * from the device series selected in MianViewModel.VM. The hosting window must assign CloseAction
 * before CloseWindow is called, which BleImportViewModel does after a successful import.
 */
using NorriRen.Desk.Core.Common;
using NorriRen.Desk.Core.Views;
using NorriRen.Desk.Core.Views.Ble;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Net.Model.ViewModels.OVERALL;
using System;

namespace NorriRen.Desk.Core.ViewModels
{
    public class BleWindowViewModel : ViewModelBase
    {
        public int _hegth;
        public int hegth { get { return _hegth; } set { _hegth = value; OnPropertyChanged("hegth"); } }

        public static BleWindowViewModel VM { get; private set; }
        private Uri source;
        public Uri Source
        {
            get { return source; }
            set
            {
                source = value;
                OnPropertyChanged("Source");
            }
        }
        public BleWindowViewModel()
        {
            VM = this;
            hegth = 500;
            SelectSource();
        }
        public Action CloseAction { get; set; }
        /// <summary>
        /// CloseAction must be set; if it is null or throws, the exception is rethrown to the
        /// caller.
        /// </summary>
        public void CloseWindow()
        {
            try
            {
                CloseAction(); //关闭窗口时体型用 
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private ScanBleModelDto _selectHearingAid_left;
        public ScanBleModelDto SelectHearingAid_left { get { return _selectHearingAid_left; } set { _selectHearingAid_left = value; OnPropertyChanged("SelectHearingAid_left"); } }

        private ScanBleModelDto _selectHearingAid_right;
        public ScanBleModelDto SelectHearingAid_right { get { return _selectHearingAid_right; } set { _selectHearingAid_right = value; OnPropertyChanged("SelectHearingAid_right"); } }
        /// <summary>
        /// The left selection is checked first and the right one second, so when both are set the
        /// right ear's series wins. Example: left "A16" and right "H01" end on
        /// BleConnections.ViewPath. "H01" and any unknown series map to the same view. A null
        /// selection or series leaves Source unchanged, and it stays null if neither ear is set.
        /// </summary>
        public void SelectSource()
        {
            if (MianViewModel.VM.overall_selectItemleft!=null)
            {
                if (MianViewModel.VM.overall_selectItemleft.seriesName!=null)
                {
                    switch (MianViewModel.VM.overall_selectItemleft.seriesName)
                    {
                        case "H01":
                            Source = BleConnections.ViewPath;
                            break;
                        case "Pima EQ":
                            Source = BleD18Connections.ViewPath;
                            break;
                        case "A16":
                            Source = BleA16Connections.ViewPath;
                            break;
                        default:
                            Source = BleConnections.ViewPath;
                            break;
                    }

                }

            }
             if (MianViewModel.VM.overall_selectItemright != null)
            {
                if (MianViewModel.VM.overall_selectItemright.seriesName != null)
                {
                    switch (MianViewModel.VM.overall_selectItemright.seriesName)
                    {
                        case "H01":
                            Source = BleConnections.ViewPath;
                            break;
                        case "Pima EQ":
                            Source = BleD18Connections.ViewPath;
                            break;
                        case "A16":
                            Source = BleA16Connections.ViewPath;
                            break;
                        default:
                            Source = BleConnections.ViewPath;
                            break;
                    }

                }

            }
        }

    }
}
