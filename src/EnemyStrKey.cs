/*
 * Enemy kinds numbered from 0 in declaration order, normal enemies first, bosses after.
 */
using UnityEngine;

public enum EnemyStrKey
{
	Wolf				= 0,
	ZombieFog			,
    NormalZombie		,
	Spider				,	
	Cateran				,
	CateranThin			,
	TreeMonster			,
	TreeMonsterBagua	,
	ArmyNormal			,
	ArmyStrong			,	
	ZombieGeneral		,
	NormalZombie02		,
	ZombieFog02			,
	ZombieStrong		,
	ArmyNormal02		,
	ArmyStrong02		,
	GiantSpider			,
	
   // boss
	BossZombieStrong	,
	BossGiantSpider		,
	BossWestMan			,
	BossMaster			,
	BossEmperor			,	
	
	/// <summary>
	/// The trailing comma after the last member is legal C#.
	/// </summary>
	BossSpiderSiren	,
}
