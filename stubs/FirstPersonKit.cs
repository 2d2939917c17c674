// Stand-in for the third-party first-person kit: behaviours with only the members the scripts use.
// Combat itself (hits, kills, health, ammo) is the kit's and is not written here.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public bool invulnerable;
}

public class WeaponBehavior : MonoBehaviour
{
	public bool haveWeapon;
}

public class SmoothMouseLook : MonoBehaviour { }
public class AI : MonoBehaviour { }
public class CharacterDamage : MonoBehaviour { }
public class NPCAttack : MonoBehaviour { }
