/// <summary>
/// Maps one known term to a format string with two placeholders; any other term comes back
/// unchanged.
/// </summary>
public static class GUIUtils
{
    public static string GetTermTranslation(string term)
    {
        return term == "YODO1_BUY_CONFIRM_DES" ? "是否花费{0}元购买{1}？" : term;
    }
}
