/*
 * Plain data pairing a role's ID, level and stage with its weapon's.
 */
using UnityEngine;


public class AppointRoleProperty
{
    public int RoleID;
    public int level;
    public int weaponID;
    public int roleStageI;
    public int weaponLv;
    public int weaponStageI;
}
