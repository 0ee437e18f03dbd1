/// <summary>
/// Static access point to the active GameLogic, set in its ManualStart.
/// </summary>
public static class The {
  public static GameLogic gameLogic;
}
