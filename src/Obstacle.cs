/// <summary>
/// Adds no members to CandyObject, so subclasses must still supply GetKind.
/// </summary>
public abstract class Obstacle : CandyObject {
}
