/*
 * Serializable enum of five gift code categories, Cheat through Character.
 */
using System;

namespace Sydelio.SwordMan.Settings
{
    [Serializable]
    public enum GiftCodeType
    {
        Cheat,
        Material,
        Weapon,
        Skin,
        Character
    }
}
