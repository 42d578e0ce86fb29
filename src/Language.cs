/// <summary>
/// Supported languages, numbered 0 to 3 with CHN as default.
/// </summary>
public enum Language
{
	CHN				= 0,
	EN				= 1,
	JPN				= 2,
	KOR				= 3
}
