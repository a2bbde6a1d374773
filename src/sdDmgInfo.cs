/*
 * Carries one combatant's dmg, def and cur totals with percentages, plus the id, pet and enemy
 * flags used to pick its icon.
 */
using UnityEngine;

public class sdDmgInfo
{
    public int dmg;
    public int def;
    public int cur;
    public float dmgPer;
    public float defPer;
    public float curPer;
    public bool isPet;
    public ulong id;
    public bool isEnemy;
	public int ability; //pet ability
}
