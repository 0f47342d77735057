/*
 * Time zone choices passed to SetTimeZone, fixed explicitly from 0 to 4.
 */
namespace CVClientControlLib
{
    public enum TimeZoneType
    {
        TIMEZONE_UNSPECIFIED = 0,
        TIMEZONE_SERVER = 1,
        TIMEZONE_CAMERA = 2,
        TIMEZONE_LOCAL = 3,
        TIMEZONE_UTC = 4
    }
}
