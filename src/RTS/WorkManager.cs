/*
 * Finds world objects near a point using physics overlap, and picks the member of a list nearest a
 * position, for targeting code.
 */
using UnityEngine;

using System.Collections.Generic;

namespace RTS
{
    public static class WorkManager
    {
        public static List<WorldObject> FindNearbyObjects(Vector3 position, float range)
        {
            // Only colliders on GameManager.unitMask are seen, and colliders without a WorldObject
            // are dropped.
            Collider[] all = Physics.OverlapSphere(position, range, GameManager.unitMask);
            List<WorldObject> collector = new List<WorldObject>();

            foreach (Collider near in all)
            {
                WorldObject comp = near.GetComponent<WorldObject>();
                if (comp)
                {
                    collector.Add(comp);
                }
            }
            return collector;
        }

        /// <summary>
        /// Returns null for a null or empty list; otherwise returns the first object with the
        /// smallest squared distance, so ties keep the earlier entry.
        /// </summary>
        public static WorldObject FindNearestWorldObjectInListToPosition(List<WorldObject> objects, Vector3 position)
        {
            if (objects == null || objects.Count == 0)
            {
                return null;
            }

            WorldObject nearest = objects[0];
            float distance = (position - nearest.self.position).sqrMagnitude;

            for (int n = 1; n < objects.Count; n++)
            {
                float test = (position - objects[n].self.position).sqrMagnitude;
                if (test < distance)
                {
                    distance = test;
                    nearest = objects[n];
                }
            }
            return nearest;
        }
    }
}
