/*
 * Two-valued classification, dangerous or normal, defined by this enum.
 */
namespace ApkInstallHelper
{
    public enum WoringType
    {
        dangerous,
        normal
    }
}
