// Stand-in for the Unity engine, with what the scripts call.
using System;
using System.Collections;
using System.Reflection;
using System.Threading;

namespace UnityEngine;

public class Object
{
    public string name;
    public static implicit operator bool(Object exists) { return exists is not null; }
}

public class Transform : Object { }

public class Animator : Object { }

public record WaitForSeconds(float seconds);

public static class Debug
{
    public static void Log(object message) { Console.WriteLine(message); }
}

public class MonoBehaviour : Object
{
    public void SendMessage(string methodName, object value = null)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Invoke(this, value == null ? null : new[] { value });
    }

    public void Invoke(string methodName, float time)
    {
        StartCoroutine(Send());
        IEnumerator Send()
        {
            yield return new WaitForSeconds(time);
            SendMessage(methodName);
        }
    }

    public void StartCoroutine(IEnumerator routine)
    {
        // Runs the coroutine on its own background thread and accepts only WaitForSeconds yields,
        // unlike Unity, which steps it on the main thread and also accepts null.
        new Thread(() =>
        {
            while (routine.MoveNext())
            {
                Thread.Sleep((int)(((WaitForSeconds)routine.Current).seconds * 1000));
            }
        }) { IsBackground = true }.Start();
    }
}
