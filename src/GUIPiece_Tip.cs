/// <summary>
/// Popup with text, a button type and two callbacks; each button hides it and then runs its
/// callback, and only cancel may be null.
/// </summary>
public class GUIPiece_Tip : GUIPiece
{
    public delegate void delegateDo();
    public enum ETipType { singleButton, buyButton }

    public string title, text;
    public ETipType type;
    public delegateDo ok, cancel;

    public void OnOK()
    {
        Hide();
        ok();
    }

    public void OnCancel()
    {
        Hide();
        cancel?.Invoke();
    }
}

public static class GameTools
{
    public static void PopWindows(string title, string text, GUIPiece_Tip.delegateDo ok, GUIPiece_Tip.delegateDo cancel, GUIPiece_Tip.ETipType type)
    {
        GUIPiece_Tip tip = GUIPiece.Get<GUIPiece_Tip>();
        (tip.title, tip.text, tip.ok, tip.cancel, tip.type) = (title, text, ok, cancel, type);
        tip.Show();
    }
}
