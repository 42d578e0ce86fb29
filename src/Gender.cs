/// <summary>
/// Gender values, with UNKNOW as 0 and hence the enum default.
/// </summary>
public enum Gender
{
	UNKNOW 			= 0,
	MALE			= 1,
	FEMALE			= 2
}
