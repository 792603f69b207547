using UnityEngine;

/// <summary>
/// A bonus level button, opened by disableZamokBonus; it enters its level as LevelEnter does.
/// </summary>
public class LevelEnterBonus : LevelEnter {
}
