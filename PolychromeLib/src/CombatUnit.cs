/*
 * Holds a combat unit's stats as public float fields, each given a fixed start value by the
 * parameterless constructor: 10 for most, and 0 for magic resistance and mana.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib
{
    class CombatUnit
    {
        public float
            timeUnits,
            speed,
            hitPoints,
            reactions,
            rangedAccuracy,
            hthAccuracy,
            intelligence,
            bravery,
            magicResistance,
            mana;

        public CombatUnit()
        {
            timeUnits = 10f;
            speed = 10f;
            hitPoints = 10f;
            reactions = 10f;
            rangedAccuracy = 10f;
            hthAccuracy = 10f; //hand to hand
            intelligence = 10f;
            bravery = 10f; //morale
            magicResistance = 0f;
            mana = 0f;
        }
    }
}
