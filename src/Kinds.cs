/// <summary>
/// Colours, board item kinds, spells, reward and transaction types; Color1 to Color6 equal the
/// level digits 1 to 6.
/// </summary>
public enum ColorKind { None, Color1, Color2, Color3, Color4, Color5, Color6 }

public enum ItemKind { Normal, Line, Fantik, Joker, Gold, Chocolate, ChocolateGenerator, BonusBooster, Dummy, Harvest, HarvestWater, Creme, Creme2 }

public enum SpellKind { Hammer, Bomb, Shuffle }

public enum RewardType { GOLD }

public enum TransactionType { BonusIncome }
