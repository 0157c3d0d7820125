/// <summary>
/// Test applied to each Transform node during a search, saying whether that node matches.
/// </summary>
public interface IFinderByIteration
{
    bool isVaild(UnityEngine.Transform node);
}
