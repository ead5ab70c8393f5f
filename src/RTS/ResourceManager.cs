/*
 * Static helpers for finding spawn points on the navmesh and for a world-bounds check, plus a
 * holder for the GameObjectList passed to SetGameObjectList.
 */
using UnityEngine;
using System;


namespace RTS
{
    static public class ResourceManager
    {
        public static GameObjectList gameObjectList;

        public static void SetGameObjectList(GameObjectList objectList)
        {
            gameObjectList = objectList;
        }

        /// <summary>
        /// Tries four random points within range of center, then four within 4 times range, then
        /// four within 16 times range, and returns the first with navmesh within 4 units. After
        /// twelve misses it logs and falls back to MobileBase's position. With range 5, the rings
        /// are 5, 20 and 80.
        /// </summary>
        public static Vector3 GenerateSpawnPoint(Vector3 center, float range)
        {
            Vector3 randomPoint;
            NavMeshHit hit;
            for (int n = 0; n < 4; n++)
            {
                randomPoint = GetRandomPoint(center, range);
                if (NavMesh.SamplePosition(randomPoint, out hit, 4.0F, NavMesh.AllAreas))
                    return hit.position;
            }
            for (int n = 0; n < 4; n++)
            {
                randomPoint = GetRandomPoint(center, range * 4);
                if (NavMesh.SamplePosition(randomPoint, out hit, 4.0F, NavMesh.AllAreas))
                    return hit.position;
            }
            for (int n = 0; n < 4; n++)
            {
                randomPoint = GetRandomPoint(center, range * 16);
                if (NavMesh.SamplePosition(randomPoint, out hit, 4.0F, NavMesh.AllAreas))
                    return hit.position;
            }
            randomPoint =  MobileBase.current.self.position;
            Debug.Log("invalid position");
            return randomPoint;
        }

        /// <summary>
        /// True only when every coordinate lies strictly between -2000 and 2000.
        /// </summary>
        public static bool LogicalPosition(Vector3 posi)
        {
            if (posi.x < 2000 && posi.x > -2000 &&
                posi.y < 2000 && posi.y > -2000 &&
                posi.z < 2000 && posi.z > -2000)
            {
                return true;
            }
            else return false;
        }


        /// <summary>
        /// A random point in a flat disc of radius range around center on the x-z plane; y stays at
        /// center's height.
        /// </summary>
        public static Vector3 GetRandomPoint(Vector3 center, float range)
        {
            Vector2 sr = UnityEngine.Random.insideUnitCircle * range;
            Vector3 sp = center + new Vector3(sr.x, 0, sr.y);
            return sp;
        }

    }
}
