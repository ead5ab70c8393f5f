/*
 * Static tag sets for filtering objects by category: every category, the deployed ones (vehicle,
 * infantry, building), and single-tag sets. The arrays are public and their elements can be
 * changed, so any change is seen by every user.
 */
using UnityEngine;



namespace RTS
{
    static public class ItemManager
    {
        public static GeneralTags[] allUnits = new GeneralTags[] 
        { GeneralTags.Core, GeneralTags.Vehicle, GeneralTags.Infantry, GeneralTags.Building, GeneralTags.Ability, GeneralTags.Deployment };
        public static GeneralTags[] deployedUnits = new GeneralTags[] { GeneralTags.Vehicle, GeneralTags.Infantry, GeneralTags.Building };
        public static GeneralTags[] allVehicles = new GeneralTags[] { GeneralTags.Vehicle };
        public static GeneralTags[] allInfantries = new GeneralTags[] { GeneralTags.Infantry };
        public static GeneralTags[] allBuildings = new GeneralTags[] { GeneralTags.Building };
    }
}
