/*
 * Exposes one public mutable static string, Name, which starts null.
 */
namespace BFDX.ZENDETIA
{
    public static class ResourceLoader
    {
        public static string Name;
    }
}
