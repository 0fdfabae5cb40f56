/*
 * Five levels, with Normal as the zero default, followed by ReachHigh, AboveHigh, ReachLow and
 * BelowLow.
 */
namespace 行情提醒
{
    enum WarningLevel
    {
        Normal,
        ReachHigh,
        AboveHigh,
        ReachLow,
        BelowLow
    }
}
