/// <summary>
/// A gold reward adds one gold, and the transaction type is ignored.
/// </summary>
public static class RewardHelper {
  public static void Process(RewardType type, TransactionType transaction) {
    if (type == RewardType.GOLD) {
      GlobalLogic.gold++;
    }
  }
}
