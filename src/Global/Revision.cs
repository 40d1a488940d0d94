/*
 * Holds the build revision as a number and matching string.
 */
namespace ElteLin.Global
{
    public class Revision
    {
        public const int REV = 215;
        public const string REVSTR = "215";
    }
}
