/*
 * Panels with a shown flag; Get returns one shared instance per panel type, kept in a nested
 * generic class's static field.
 */
using UnityEngine;

public class GUIPiece : MonoBehaviour
{
    public bool isShown;

    public static T Get<T>() where T : GUIPiece, new() { return Panel<T>.one; }
    public void Show() { isShown = true; }
    public void Hide() { isShown = false; }

    class Panel<T> where T : new()
    {
        public static T one = new T();
    }
}

public class GUIPiece_Yodo1Loading : GUIPiece { }
