/// <summary>
/// Item categories with values 0 to 2; Consumable is the default.
/// </summary>
public enum PropsType
{
	Consumable		= 0,
	Equip			= 1,
	Gem				= 2

}
