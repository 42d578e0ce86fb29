/// <summary>
/// Avatar sprite indices; members after avatar_xiaodao = 2 count upward implicitly.
/// </summary>
public enum AvatarSprite
{
	Title				= 0,	
	Tip					= 1,
	avatar_xiaodao		= 2,
	avatar_HuMei,
	avatar_Farmer,
	avatar_Cateran,
	avatar_CateranThin,
	avatar_Master,
	avatar_Zombie,
	avatar_KingOfMedicine,	
	avatar_Unknown,
	avatar_ZombieEmperor,
	// 怪物 boss
	avatar_Siren
}
