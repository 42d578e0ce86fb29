/// <summary>
/// Purchasable items: gold packs take values 0–3, skill point packs 4–7.
/// </summary>
public enum IAPItemEnum
{
    FewGold = 0,
    SomeGold,
    MoreGold,
    LotsOfGold,

    FewSkillPoints,
    SomeSkillPoints,
    MoreSkillPoints,
    LotsOfSkillPoints
}
