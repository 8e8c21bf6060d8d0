/*
 * The enums the view models share: the formula tone, the fitting kind, the stored gender and the
 * noise-reduction levels of the H01 and A16 aids.
 */
namespace NorriRen.Desk.Core.Common
{
    /// <summary>
    /// Formula tone, stored as formulaType.
    /// </summary>
    public enum LanguageEnum
    {
        toned = 0,
        Voicelesstone = 1
    }

    public enum FittingEnum
    {
        HearingAid,
        AutoFitting
    }

    /// <summary>
    /// Values are the stored gender.
    /// </summary>
    public enum Sex
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    public enum DenoiseEnum
    {
        close,
        low,
        middle,
        high
    }

    public enum DenoiseEnumA16
    {
        NABL,
        close,
        low,
        middle,
        high,
        max
    }
}
