/*
 * A two-valued switch. Start has value zero, so it is the default.
 */
namespace Trading.Common.Enums
{
    public enum ChangeState
    {
        Start,
        Stop
    }
}
