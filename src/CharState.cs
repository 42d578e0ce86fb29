/// <summary>
/// Character states with explicit values 0 to 7, including death and jumping.
/// </summary>
public enum CharState
{	
	Idle		= 0,
	Move		= 1,
	Attack		= 2,
	Search		= 3,
	Death		= 4,
    Jump        = 5,
    Static      = 6,
	UnderAttack = 7		
}
