/*
 * The two audiogram shapes PublicHelper converts between: JsonAudiogramModel, the four stored
 * series (ac, bc, mcl, ucl) of one ear, and AudiogramListModel, the eleven chart slots of each
 * series for both ears.
 */
using LiveChartsCore.Defaults;
using NorriRen.Net.Model.Data;

namespace NorriRen.Desk.Core.Common
{
    public class JsonAudiogramModel
    {
        public audiogrammodel[] ac { get; set; }
        public audiogrammodel[] bc { get; set; }
        public audiogrammodel[] mcl { get; set; }
        public audiogrammodel[] ucl { get; set; }
    }

    /// <summary>
    /// One slot per audiogram frequency, 125 to 8000 Hz.
    /// </summary>
    public class AudiogramListModel
    {
        public ObservableValue[] _observableValuesAcleft = new ObservableValue[11];
        public ObservableValue[] _observableValuesBcleft = new ObservableValue[11];
        public ObservableValue[] _observableValuesMclleft = new ObservableValue[11];
        public ObservableValue[] _observableValuesUclleft = new ObservableValue[11];
        public ObservableValue[] _observableValuesAcright = new ObservableValue[11];
        public ObservableValue[] _observableValuesBcright = new ObservableValue[11];
        public ObservableValue[] _observableValuesMclright = new ObservableValue[11];
        public ObservableValue[] _observableValuesUclright = new ObservableValue[11];
    }
}
