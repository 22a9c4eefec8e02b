/*
 * The assembly's resources and settings namespace (imported by the report formatters).
 */
namespace RptDailyHuddle.Properties
{
}
