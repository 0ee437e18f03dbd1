/// <summary>
/// A chocolate whose Kill, kill effect and scoring do nothing, reported as the ChocolateGenerator
/// kind.
/// </summary>
public class ChocolateGenerator : Chocolate {
  
  public override void Kill(bool killNeighbours, int? comboId = null, bool killJelly = true) {
  }

  protected override void KillEffect() {
  }

  protected override void AddScores() {
  }

  public override ItemKind GetKind() {
    return ItemKind.ChocolateGenerator;
  }
}
