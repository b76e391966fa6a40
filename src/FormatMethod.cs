/*
 * Two format modes to choose from: a quick or a full format.
 */
namespace SilentImageUtilities
{
   public enum FormatMethod { QUICK, FULL };
}
