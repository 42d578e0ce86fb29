/*
 * Six equipment slot kinds with fixed values 0 to 5.
 */
using UnityEngine;

public enum EquipType
{
    Weapon	= 0,	
	Necklace= 1,
	Armor	= 2,
	Bagua	= 3,
	Boot	= 4,	
	ANch	= 5
}
