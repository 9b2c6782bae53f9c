/*
 * Declares damage kinds and a method-free Weapon class of attack fields; ranged and area effect
 * default off, with zero range and radius.
 */
namespace PolychromeLib
{
    public enum DamageType
    {
        melee,
        projectile,
        heat,
        cold,
        magic,
        electricity
    }

    /// <summary>
    /// Base class defining all weapon attributes.
    /// </summary>
    class Weapon
    {

        public float damage;
        public DamageType damageType;
        public float accuracy;
        public float timeUnits;
        public float rateOfFire; // in seconds

        public bool ranged = false;
        public float range = 0;

        public bool areaEffect = false;
        public float attackRadius = 0;

        public bool armorPiercing = false;		
    }
}
