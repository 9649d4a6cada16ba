/// <summary>
/// Empty public class with no members and no declared base type.
/// </summary>
public class NObject {
}
