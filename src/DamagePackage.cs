/*
 * Pairs an integer damage amount with an owning GameObject.
 */
using UnityEngine;

public struct DamagePackage
{
	public int Damage;
	public GameObject Owner;
}
