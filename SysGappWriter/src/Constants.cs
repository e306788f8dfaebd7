/*
 * Declares a class with no members, holding no values or behavior.
 */
namespace SysGappWriter
{
    class Constants
    {
    }
}
