/*
 * Lists nine element attributes, with explicit values 0 to 8.
 */
using UnityEngine;

public enum AttributeType
{	
	Fire	= 0,	
	Ice		= 1,
	Electricity	= 2,
	Poison	= 3,	
	Quicken	= 4,
	Vertigo	= 5,	
	Recover	= 6,	
	Chaos	= 7,
	RendArmor	= 8
}
