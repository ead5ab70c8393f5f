/*
 * Keeps static registries of world objects and answers range queries by scanning them in a loop
 * rather than through physics. WorldObject adds itself to fullCollection on enable and removes
 * itself on disable or delayed death. OtherPlay reads buildings to choose assault targets.
 */
using UnityEngine;

using System.Collections.Generic;


namespace RTS
{
    public static class AIDetection
    {
        public static List<WorldObject> fullCollection = new List<WorldObject>();
        public static List<WorldObject> buildings = new List<WorldObject>();

        /// <summary>
        /// Returns objects whose collider sphere reaches within range of position. A square of
        /// half-width range plus radius on x and z rejects cheaply; a square of half-width half
        /// range plus radius accepts with no further math; positions between the two take the exact
        /// 3D test against (range + radius) squared. With range 10 and radius 1, offset (5, 5) is
        /// accepted at once and (8, 8) fails because 128 exceeds 121.
        /// </summary>
        public static List<WorldObject> FindNearbyObjects(Vector3 position, float range)
        {
            // Capacity 15 is only a starting size; the list grows as needed.
            List<WorldObject> collector = new List<WorldObject>(15);

            foreach (WorldObject comp in fullCollection)
            {
                if (comp.self.position.x <
                    position.x + range + comp.sphereColli.radius)
                {
                    if (comp.self.position.x >
                        position.x - range - comp.sphereColli.radius)
                    {
                        if (comp.self.position.z <
                            position.z + range + comp.sphereColli.radius)
                        {
                            if (comp.self.position.z >
                                position.z - range - comp.sphereColli.radius)
                            {
                                if (comp.self.position.x <
                                    position.x + (0.5 * range) + comp.sphereColli.radius)
                                {
                                    if (comp.self.position.x >
                                        position.x - (0.5 * range) - comp.sphereColli.radius)
                                    {
                                        if (comp.self.position.z <
                                            position.z + (0.5 * range) + comp.sphereColli.radius)
                                        {
                                            if (comp.self.position.z >
                                                position.z - (0.5 * range) - comp.sphereColli.radius)
                                            {
                                                collector.Add(comp);
                                                // Accepted by the inner square, so the exact
                                                // distance test is skipped.
                                                continue;
                                            }
                                        }
                                    }
                                }
                                if ((comp.self.position - position).sqrMagnitude
                                    < (range + comp.sphereColli.radius) * (range + comp.sphereColli.radius))
                                {
                                    collector.Add(comp);
                                }
                            }
                        }
                    }
                }
            }
            return collector;
        }

        /// <summary>
        /// Filters fullCollection by owner reference and idle flag into a new list on each call.
        /// </summary>
        public static List<WorldObject> FindIdleUnits(Player playor)
        {
            List<WorldObject> colector = new List<WorldObject>();
            foreach (WorldObject comp in fullCollection)
            {
                if (comp.player == playor && comp.idle == true)
                {
                    colector.Add(comp);
                }
            }
            return colector;
        }
    }
}
