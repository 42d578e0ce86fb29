/// <summary>
/// Difficulty levels 0 to 3, where None (0) is the enum default.
/// </summary>
public enum Difficulty
{	
	 None	    = 0,
	 Easy    	= 1,
	 Normal 	= 2,
	 Hard 		= 3
}
