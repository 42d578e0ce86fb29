/// <summary>
/// Recovery kinds: small and large HP, then MP, valued 0 to 3.
/// </summary>
public enum RecoverType
{
	smallHP = 0,
	bigHP,	
	smallMP,	
	bigMP,
}
