/*
 * Converts audiogram curves between two shapes: chart point lists, where a point's position in the
 * list picks its frequency, and stored records that pair a frequency string with a value string.
 * AudiogramJosnHelper turns four chart lists (ac, bc, mcl, ucl) into one JsonAudiogramModel by
 * giving positions 0 to 10 the fixed frequencies 125 to 8000. AudiogramListHelper goes the other
 * way: it reads one ear's records from a SessionAudiogramInfoModel and writes each value into slot
 * 0 to 10 of that ear's four series in a new AudiogramListModel. Both methods depend on the same
 * eleven-frequency order, so a change to that order must be made in both. Neither method reads or
 * writes the public array properties; each works only on its arguments and returns a new model.
 */
using NorriRen.Net.Model.Data;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using Newtonsoft.Json;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace NorriRen.Desk.Core.Common
{
    /// <summary>
    /// 公共帮助类
    /// </summary>
    public class PublicHelper
    {
        /// <summary>
        /// ac
        /// </summary>
        public audiogrammodel[] ac_jsonAudiogram_Num_Models { get; set; }
        /// <summary>
        /// bc
        /// </summary>
        public audiogrammodel[] bc_jsonAudiogram_Num_Models { get; set; }
        /// <summary>
        /// mcl
        /// </summary>
        public audiogrammodel[] mcl_jsonAudiogram_Num_Models { get; set; }
        /// <summary>
        /// ucl
        /// </summary>
        public audiogrammodel[] ucl_jsonAudiogram_Num_Models { get; set; }

        /// <summary>
        /// Does no setup, so an instance holds no state that either conversion depends on, and the
        /// same instance can run any number of conversions in any order.
        /// </summary>
        public PublicHelper()
        {
        }
        /// <summary>
        /// Builds one JsonAudiogramModel from four chart series, handling each one the same way:
        /// item k of a list becomes a record whose frequency is the k-th entry of 125, 250, 500,
        /// 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 and whose value is the point's value as
        /// text. For example, acList [20, null, 35] gives ac = {125:"20"}, {250:null}, {500:"35"}.
        /// The four lists are converted one after another and do not affect each other, so they may
        /// have different lengths. AudiogramListHelper reverses this mapping using the frequency
        /// strings.
        /// </summary>
        public JsonAudiogramModel AudiogramJosnHelper(List<ObservableValue> acList, List<ObservableValue> bclist, List<ObservableValue> mcllist, List<ObservableValue> ucllist)
        {
            // Any exception from the body, such as a null list argument, reaches the caller
            // unchanged, because the catch block rethrows it.
            try
            {
                // The result starts empty. A series whose list is empty keeps the model's default
                // for that property, because the matching block below is skipped and never assigns
                // it.
                JsonAudiogramModel audiogram = new JsonAudiogramModel();
                // A null acList throws NullReferenceException here, before any series is built. An
                // empty list skips the block, so ac is not set on the result.
                if (acList.Count > 0)
                {
                    // Collects the records in list order, so the record array keeps the same order
                    // as the chart points.
                    List<audiogrammodel> audiogram_Num_ModelList = new List<audiogrammodel>();
                    // j is the position of the current point. It is the only thing that links a
                    // value to a frequency, so the caller's list must already be in frequency
                    // order.
                    int j = 0;
                    // Points are visited in list order, and each one produces exactly one record.
                    // An 11-item list therefore always gives an 11-record ac array.
                    foreach (var audiogramNumModel in acList)
                    {
                        // A new record is made for every point, even a null one, so that every
                        // chart position has a record.
                        audiogrammodel audiogram_Num_Model = new NorriRen.Net.Model.Data.audiogrammodel();
                        // Maps position to frequency. Index 0 is 125 and index 10 is 8000. The
                        // 750, 1500, 3000 and 6000 steps are included, so the indexes do not
                        // follow a simple doubling pattern.
                        switch (j)
                        {
                            case 0:
                                // The first point, j = 0, is tagged with the lowest frequency,
                                // 125.
                                audiogram_Num_Model.frequency = "125";
                                break;
                            case 1:
                                audiogram_Num_Model.frequency = "250";
                                break;
                            case 2:
                                audiogram_Num_Model.frequency = "500";
                                break;
                            case 3:
                                // Position 3 is 750, between 500 and 1000. A list that leaves out
                                // the 750 point would shift every later value down one frequency.
                                audiogram_Num_Model.frequency = "750";
                                break;
                            case 4:
                                // The fifth point (j = 4) is 1000, not the fourth, because 750
                                // comes before it.
                                audiogram_Num_Model.frequency = "1000";
                                break;
                            case 5:
                                audiogram_Num_Model.frequency = "1500";
                                break;
                            case 6:
                                audiogram_Num_Model.frequency = "2000";
                                break;
                            case 7:
                                audiogram_Num_Model.frequency = "3000";
                                break;
                            case 8:
                                audiogram_Num_Model.frequency = "4000";
                                break;
                            case 9:
                                audiogram_Num_Model.frequency = "6000";
                                break;
                            case 10:
                                // The last known position, j = 10, is 8000.
                                audiogram_Num_Model.frequency = "8000";
                                break;
                            // A twelfth or later point (j ≥ 11) sets no frequency, so its record
                            // keeps the model's default frequency. It is still added to the list
                            // below.
                            default:
                                break;
                        }
                        // A null entry in the chart list marks a missing measurement. It is kept
                        // as a record with a null value rather than being dropped.
                        if (audiogramNumModel != null && audiogramNumModel.Value != null)
                        {
                            audiogram_Num_Model.value = audiogramNumModel.Value.ToString();
                        }
                        else
                        {
                            // Stores an explicit null value. The reverse conversion turns it back
                            // into a null chart point at that frequency.
                            audiogram_Num_Model.value = null;
                        }
                        // Records are added even for null points, which keeps record k matched
                        // with chart position k.
                        audiogram_Num_ModelList.Add(audiogram_Num_Model);
                        // j is increased only after the record is tagged, so the first point uses
                        // case 0.
                        j++;
                    }
                    // Fixes the collected records as the ac array. Its length equals acList.Count,
                    // including null-valued and extra records.
                    audiogram.ac = audiogram_Num_ModelList.ToArray();
                }

                // The bc series uses the same position-to-frequency table as ac. A null bclist
                // throws here even when acList has already been converted, and the partly built
                // model is lost.
                if (bclist.Count > 0)
                {
                    // This list is separate from the ac block's list of the same name, because
                    // each block declares its own scope.
                    List<audiogrammodel> audiogram_Num_ModelList = new List<audiogrammodel>();
                    // Restarts at position 0 so that bc's first point is tagged 125, independent
                    // of how many ac points came before.
                    int j = 0;
                    foreach (var audiogramNumModel in bclist)
                    {
                        audiogrammodel audiogram_Num_Model = new NorriRen.Net.Model.Data.audiogrammodel();
                        // Same eleven-frequency table as the ac block. Any change to the frequency
                        // order has to be repeated in all four blocks and in AudiogramListHelper.
                        switch (j)
                        {
                            case 0:
                                audiogram_Num_Model.frequency = "125";
                                break;
                            case 1:
                                audiogram_Num_Model.frequency = "250";
                                break;
                            case 2:
                                audiogram_Num_Model.frequency = "500";
                                break;
                            case 3:
                                audiogram_Num_Model.frequency = "750";
                                break;
                            case 4:
                                audiogram_Num_Model.frequency = "1000";
                                break;
                            case 5:
                                audiogram_Num_Model.frequency = "1500";
                                break;
                            case 6:
                                audiogram_Num_Model.frequency = "2000";
                                break;
                            case 7:
                                audiogram_Num_Model.frequency = "3000";
                                break;
                            case 8:
                                audiogram_Num_Model.frequency = "4000";
                                break;
                            case 9:
                                audiogram_Num_Model.frequency = "6000";
                                break;
                            case 10:
                                audiogram_Num_Model.frequency = "8000";
                                break;
                            // A bc list longer than eleven points produces records with no
                            // frequency set, just as for ac.
                            default:
                                break;
                        }
                        // A null bc point becomes a null value, leaving a gap at that frequency
                        // when reloaded.
                        if (audiogramNumModel != null && audiogramNumModel.Value != null)
                        {
                            // The value is written as text under the current culture, like the ac
                            // values.
                            audiogram_Num_Model.value = audiogramNumModel.Value.ToString();
                        }
                        else
                        {
                            audiogram_Num_Model.value = null;
                        }
                        // Added regardless of null so that bc positions line up with frequencies.
                        audiogram_Num_ModelList.Add(audiogram_Num_Model);
                        j++;
                    }
                    // Only the bc property is assigned here. ac, mcl and ucl are set by their own
                    // blocks.
                    audiogram.bc = audiogram_Num_ModelList.ToArray();
                }

                // The mcl series is converted the same way as ac and bc. An empty mcllist leaves
                // mcl unset, and a null one throws.
                if (mcllist.Count > 0)
                {
                    List<audiogrammodel> audiogram_Num_ModelList = new List<audiogrammodel>();
                    // Position counter for mcl, starting again at 0.
                    int j = 0;
                    foreach (var audiogramNumModel in mcllist)
                    {
                        audiogrammodel audiogram_Num_Model = new NorriRen.Net.Model.Data.audiogrammodel();
                        // Same index-to-frequency mapping. For example, the seventh mcl point (j =
                        // 6) is tagged 2000.
                        switch (j)
                        {
                            case 0:
                                audiogram_Num_Model.frequency = "125";
                                break;
                            case 1:
                                audiogram_Num_Model.frequency = "250";
                                break;
                            case 2:
                                audiogram_Num_Model.frequency = "500";
                                break;
                            case 3:
                                audiogram_Num_Model.frequency = "750";
                                break;
                            case 4:
                                audiogram_Num_Model.frequency = "1000";
                                break;
                            case 5:
                                audiogram_Num_Model.frequency = "1500";
                                break;
                            case 6:
                                audiogram_Num_Model.frequency = "2000";
                                break;
                            case 7:
                                audiogram_Num_Model.frequency = "3000";
                                break;
                            case 8:
                                audiogram_Num_Model.frequency = "4000";
                                break;
                            case 9:
                                audiogram_Num_Model.frequency = "6000";
                                break;
                            case 10:
                                audiogram_Num_Model.frequency = "8000";
                                break;
                            default:
                                break;
                        }
                        // Missing mcl points are stored with a null value rather than being
                        // skipped.
                        if (audiogramNumModel != null && audiogramNumModel.Value != null)
                        {
                            // The mcl value is stored as culture-formatted text.
                            audiogram_Num_Model.value = audiogramNumModel.Value.ToString();
                        }
                        else
                        {
                            audiogram_Num_Model.value = null;
                        }
                        // Added in position order, null or not.
                        audiogram_Num_ModelList.Add(audiogram_Num_Model);
                        j++;
                    }
                    // Sets mcl to the records built in this block only.
                    audiogram.mcl = audiogram_Num_ModelList.ToArray();
                }

                // The ucl series is converted last. Its empty or null handling is the same as the
                // other three blocks.
                if (ucllist.Count > 0)
                {
                    List<audiogrammodel> audiogram_Num_ModelList = new List<audiogrammodel>();
                    // Position counter for ucl, starting at 0.
                    int j = 0;
                    foreach (var audiogramNumModel in ucllist)
                    {
                        audiogrammodel audiogram_Num_Model = new NorriRen.Net.Model.Data.audiogrammodel();
                        // Same table again. For example, the tenth ucl point (j = 9) becomes 6000.
                        switch (j)
                        {
                            case 0:
                                audiogram_Num_Model.frequency = "125";
                                break;
                            case 1:
                                audiogram_Num_Model.frequency = "250";
                                break;
                            case 2:
                                audiogram_Num_Model.frequency = "500";
                                break;
                            case 3:
                                audiogram_Num_Model.frequency = "750";
                                break;
                            case 4:
                                audiogram_Num_Model.frequency = "1000";
                                break;
                            case 5:
                                audiogram_Num_Model.frequency = "1500";
                                break;
                            case 6:
                                audiogram_Num_Model.frequency = "2000";
                                break;
                            case 7:
                                audiogram_Num_Model.frequency = "3000";
                                break;
                            case 8:
                                audiogram_Num_Model.frequency = "4000";
                                break;
                            case 9:
                                audiogram_Num_Model.frequency = "6000";
                                break;
                            case 10:
                                audiogram_Num_Model.frequency = "8000";
                                break;
                            default:
                                break;
                        }
                        // A null ucl point becomes a null-valued record.
                        if (audiogramNumModel != null && audiogramNumModel.Value != null)
                        {
                            // The ucl value is stored as culture-formatted text.
                            audiogram_Num_Model.value = audiogramNumModel.Value.ToString();
                        }
                        else
                        {
                            audiogram_Num_Model.value = null;
                        }
                        // Keeps ucl record k at chart position k.
                        audiogram_Num_ModelList.Add(audiogram_Num_Model);
                        j++;
                    }
                    // Sets ucl from this block's records.
                    audiogram.ucl = audiogram_Num_ModelList.ToArray();
                }

                // Returns the model with each non-empty series filled in. Series whose list was
                // empty are left at the model's defaults.
                return audiogram;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so the caller sees the exception exactly
                // as it would without the try block.
                throw;
            }

        }

        /// <summary>
        /// Fills one ear of a new AudiogramListModel from a saved session audiogram. ear 1 writes
        /// the four "left" series and ear 0 writes the four "right" series. Each record is placed
        /// by matching its frequency string, not by its position, so record order in the input does
        /// not matter. For example, a record {frequency "500", value "35"} in ac with ear 1 sets
        /// _observableValuesAcleft[2] to an ObservableValue of 35. Slots for frequencies that have
        /// no record keep whatever the new model put there.
        /// </summary>
        public AudiogramListModel AudiogramListHelper(SessionAudiogramInfoModel audiogram)
        {
            // A new model is created on every call, so one call fills only one ear. Getting both
            // ears requires merging two results elsewhere.
            AudiogramListModel audiogramListModel = new AudiogramListModel();
            // ear 1 selects the left-ear series. The value must be exactly 1. Values other than 0
            // or 1 match neither branch, and the model is returned with nothing written by this
            // method.
            if (audiogram.ear == 1)
            {
                // Walks every ac record. A null ac array throws NullReferenceException here,
                // before bc, mcl or ucl are read.
                foreach (var digit in audiogram.ac)
                {
                    // The frequency string must match exactly, using ordinal comparison. "125.0"
                    // or " 125" match no slot, and that record is silently skipped.
                    if (digit.frequency == "125")
                    {
                        // A null value, such as one written by AudiogramJosnHelper for a null
                        // chart point, becomes a null chart point, so the curve shows a gap at
                        // 125.
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcleft[0] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcleft[0] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // The eleven checks are separate ifs rather than else-if, but the frequency
                    // strings are all different, so at most one of them can match a record.
                    if (digit.frequency == "250")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcleft[1] = null;
                        }
                        else
                        {
                            // Slot 1 is 250, following the same order AudiogramJosnHelper uses
                            // when assigning frequencies.
                            audiogramListModel._observableValuesAcleft[1] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcleft[2] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcleft[2] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 750 goes to slot 3, so the target series must hold the 750 step even when no
                    // 750 record exists.
                    if (digit.frequency == "750")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcleft[3] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcleft[3] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 1000 maps to slot 4, not 3, because 750 comes before it. This matches case 4
                    // in AudiogramJosnHelper.
                    if (digit.frequency == "1000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcleft[4] = null;
                        }
                        else
                        {
                            // If two records share a frequency, the later one overwrites this
                            // slot, because records are processed in array order.
                            audiogramListModel._observableValuesAcleft[4] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "1500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcleft[5] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcleft[5] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "2000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcleft[6] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcleft[6] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 3000 maps to slot 7, after 2000 at slot 6.
                    if (digit.frequency == "3000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcleft[7] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcleft[7] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "4000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcleft[8] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcleft[8] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 6000 maps to slot 9.
                    if (digit.frequency == "6000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcleft[9] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcleft[9] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 8000 writes index 10, so each left-ear target series must accept indexes 0
                    // through 10, which is eleven slots.
                    if (digit.frequency == "8000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcleft[10] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcleft[10] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }

                }
                // The bc records fill _observableValuesBcleft using the same frequency-to-slot
                // rules as ac. A null bc array throws after the ac slots have already been
                // written.
                foreach (var digit in audiogram.bc)
                {
                    if (digit.frequency == "125")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcleft[0] = null;
                        }
                        else
                        {
                            // This also parses under the current culture. Bone values written by
                            // AudiogramJosnHelper on a machine with another decimal separator can
                            // fail to parse or can be read as a different number.
                            audiogramListModel._observableValuesBcleft[0] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "250")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcleft[1] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcleft[1] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcleft[2] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcleft[2] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 750 goes to bc slot 3. A record with a frequency outside the eleven values
                    // is ignored, and no slot changes.
                    if (digit.frequency == "750")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcleft[3] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcleft[3] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "1000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcleft[4] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcleft[4] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "1500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcleft[5] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcleft[5] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "2000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcleft[6] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcleft[6] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "3000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcleft[7] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcleft[7] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "4000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcleft[8] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcleft[8] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "6000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcleft[9] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcleft[9] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // The last bc frequency, 8000, goes to slot 10.
                    if (digit.frequency == "8000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcleft[10] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcleft[10] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }

                }
                // The mcl records fill _observableValuesMclleft, again keyed by frequency string,
                // so an mcl array with fewer than eleven records fills only the slots it names.
                foreach (var digit in audiogram.mcl)
                {
                    if (digit.frequency == "125")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclleft[0] = null;
                        }
                        else
                        {
                            // A numeric mcl value becomes a new ObservableValue, replacing any
                            // object already in that slot.
                            audiogramListModel._observableValuesMclleft[0] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "250")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclleft[1] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclleft[1] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclleft[2] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclleft[2] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "750")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclleft[3] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclleft[3] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 1000 goes to mcl slot 4.
                    if (digit.frequency == "1000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclleft[4] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclleft[4] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "1500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclleft[5] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclleft[5] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "2000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclleft[6] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclleft[6] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "3000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclleft[7] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclleft[7] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "4000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclleft[8] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclleft[8] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "6000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclleft[9] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclleft[9] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 8000 goes to mcl slot 10.
                    if (digit.frequency == "8000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclleft[10] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclleft[10] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                }
                // The ucl records fill _observableValuesUclleft and complete the left ear. A null
                // ucl array throws after the other three left series have already been written.
                foreach (var digit in audiogram.ucl)
                {
                    if (digit.frequency == "125")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclleft[0] = null;
                        }
                        else
                        {
                            // A ucl value at 125 goes to slot 0.
                            audiogramListModel._observableValuesUclleft[0] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "250")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclleft[1] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclleft[1] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclleft[2] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclleft[2] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "750")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclleft[3] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclleft[3] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 1000 goes to ucl slot 4, as in every other series.
                    if (digit.frequency == "1000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclleft[4] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclleft[4] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "1500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclleft[5] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclleft[5] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "2000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclleft[6] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclleft[6] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "3000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclleft[7] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclleft[7] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "4000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclleft[8] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclleft[8] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "6000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclleft[9] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclleft[9] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 8000 goes to ucl slot 10.
                    if (digit.frequency == "8000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclleft[10] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclleft[10] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                }
            }
            // This is a separate if, not an else. An ear value of 1 fails this test, so the
            // left-ear pass above is the only one that runs for 1. Only ear 0 reaches the
            // right-ear series below.
            if (audiogram.ear == 0)
            {
                // Same frequency-to-slot rules as the left-ear ac pass, written into
                // _observableValuesAcright instead.
                foreach (var digit in audiogram.ac)
                {
                    if (digit.frequency == "125")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcright[0] = null;
                        }
                        else
                        {
                            // A right-ear value at 125 lands in slot 0. A null value leaves a null
                            // point there.
                            audiogramListModel._observableValuesAcright[0] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "250")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcright[1] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcright[1] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcright[2] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcright[2] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "750")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcright[3] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcright[3] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 1000 maps to right-ear slot 4.
                    if (digit.frequency == "1000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcright[4] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcright[4] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "1500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcright[5] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcright[5] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "2000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcright[6] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcright[6] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "3000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcright[7] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcright[7] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "4000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcright[8] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcright[8] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "6000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcright[9] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcright[9] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 8000 writes index 10, so each right-ear series also needs eleven slots.
                    if (digit.frequency == "8000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesAcright[10] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesAcright[10] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }

                }
                // The bc records fill _observableValuesBcright. Records are matched by frequency,
                // so their order in the array does not matter.
                foreach (var digit in audiogram.bc)
                {
                    if (digit.frequency == "125")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcright[0] = null;
                        }
                        else
                        {
                            // Parsed with the current culture. For example, "15" becomes an
                            // ObservableValue holding 15.
                            audiogramListModel._observableValuesBcright[0] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "250")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcright[1] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcright[1] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcright[2] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcright[2] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "750")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcright[3] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcright[3] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "1000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcright[4] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcright[4] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "1500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcright[5] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcright[5] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "2000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcright[6] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcright[6] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "3000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcright[7] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcright[7] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "4000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcright[8] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcright[8] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "6000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcright[9] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcright[9] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 8000 maps to right-ear bc slot 10.
                    if (digit.frequency == "8000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesBcright[10] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesBcright[10] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }

                }
                // The mcl records fill _observableValuesMclright. Slots that no record names keep
                // their initial contents from the model.
                foreach (var digit in audiogram.mcl)
                {
                    if (digit.frequency == "125")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclright[0] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclright[0] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "250")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclright[1] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclright[1] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclright[2] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclright[2] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "750")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclright[3] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclright[3] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 1000 maps to right-ear mcl slot 4.
                    if (digit.frequency == "1000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclright[4] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclright[4] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "1500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclright[5] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclright[5] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "2000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclright[6] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclright[6] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "3000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclright[7] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclright[7] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "4000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclright[8] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclright[8] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "6000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclright[9] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclright[9] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "8000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesMclright[10] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesMclright[10] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                }
                // The ucl records fill _observableValuesUclright, which is the last series written
                // for ear 0.
                foreach (var digit in audiogram.ucl)
                {
                    if (digit.frequency == "125")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclright[0] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclright[0] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "250")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclright[1] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclright[1] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclright[2] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclright[2] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "750")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclright[3] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclright[3] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 1000 maps to right-ear ucl slot 4.
                    if (digit.frequency == "1000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclright[4] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclright[4] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "1500")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclright[5] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclright[5] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "2000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclright[6] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclright[6] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "3000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclright[7] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclright[7] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "4000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclright[8] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclright[8] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    if (digit.frequency == "6000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclright[9] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclright[9] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                    // 8000 maps to right-ear ucl slot 10.
                    if (digit.frequency == "8000")
                    {
                        if (digit.value == null)
                        {
                            audiogramListModel._observableValuesUclright[10] = null;
                        }
                        else
                        {
                            audiogramListModel._observableValuesUclright[10] = new ObservableValue(Convert.ToDouble(digit.value));
                        }
                    }
                }
            }
            // Returns the model with only the selected ear's four series filled. The other ear's
            // series are left as the new model created them.
            return audiogramListModel;
        }

        /// <summary>
        /// One ear's chart series (AC, BC, MCL, UCL), each bound to its eleven-slot collection, so a
        /// slot written there shows in the chart at once.
        /// </summary>
        public static ObservableCollection<ISeries> AudiogramSeries(ObservableCollection<ObservableValue> ac, ObservableCollection<ObservableValue> bc, ObservableCollection<ObservableValue> mcl, ObservableCollection<ObservableValue> ucl)
        {
            return new ObservableCollection<ISeries>
            {
                new LineSeries<ObservableValue> { Name = "AC", Values = ac, Fill = null },
                new LineSeries<ObservableValue> { Name = "BC", Values = bc, Fill = null },
                new LineSeries<ObservableValue> { Name = "MCL", Values = mcl, Fill = null },
                new LineSeries<ObservableValue> { Name = "UCL", Values = ucl, Fill = null },
            };
        }
    }
}
