/// <summary>
/// 排序属性
/// </summary>
public class SortProperty {
    public string property;
    public bool   up;
    /// <summary>
    /// Keeps the property name and the up flag exactly as passed.
    /// </summary>
    public SortProperty(string property,bool up) {
        this.property = property;
        this.up       = up;
    }
}
