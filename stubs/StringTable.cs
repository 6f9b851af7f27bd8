// Stand-in for the product's own hidden-string class (not the real one, and no decoder): each id
// gives a placeholder made of its digits, the same for the same id, never a text.
using System.Globalization;

internal static class StringTable
{
    public static string bsu(int id) => id.ToString(CultureInfo.InvariantCulture);
}
