/// <summary>
/// An obstacle that water can pass and that is harvested when water floods it, after the base flood
/// handling has run.
/// </summary>
public class HarvestWaterCandy : Obstacle {

  public override bool CanPassWater () {
    return true;
  }

  public override ItemKind GetKind() {
    return ItemKind.HarvestWater;
  }

  public override void OnWaterFlood() {
    base.OnWaterFlood();
    
    Harvest();
  }

  public override int GetScore () {
    return ScoresSetup.harvestWaterCandyCollect;
  }

}
