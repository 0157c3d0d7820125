/// <summary>
/// Accepts a Transform when its name contains the stored text, comparing both after lowercasing.
/// </summary>
public class FinderByIterationByName : IFinderByIteration {
    private string name;
    public FinderByIterationByName(string name) {
        this.name = name;
    }
    public bool isVaild(UnityEngine.Transform node) {
        return node.name.ToLower().Contains(name.ToLower());
    }
}
