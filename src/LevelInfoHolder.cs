/*
 * Holds per-level data: the playable edge rectangle that MainCam uses to stop at the borders, a
 * glow material, and a static list of refraction effects. It also applies the player's tree and
 * ground-detail settings to the active terrain when the level starts.
 */
using UnityEngine;
using System.Collections.Generic;


[System.Serializable]
public class LevelEdges
{
    public float xMin;
    public float xMax;
    public float zMin;
    public float zMax;
}

public class LevelInfoHolder : MonoBehaviour {
    public LevelEdges levelEdge;
    public Material bridgeGlow;
    public int emergencyEscapeCount = 0;
    /// <summary>
    /// Static, so it outlives the level. It is emptied in OnDisable so entries from one level do
    /// not carry into the next.
    /// </summary>
    public static List<RefractionFX> refractionFXs = new List<RefractionFX>();
    public static LevelInfoHolder current;
    public void Awake()
    {
        current = this;
    }

	public void Start()
	{
		// Every terrain change is guarded because a level may have no active terrain. In that case
		// nothing is applied.
		if (Terrain.activeTerrain) {
			Terrain.activeTerrain.drawTreesAndFoliage = SPDatabase.current.playerSetting.treesAndGrass;
		}
        SetTerrainDetail(SPDatabase.current.playerSetting.groundDetails);
	}

    void OnDisable()
    {
        refractionFXs.Clear();
    }

    /// <summary>
    /// With true, terrain uses 200-unit draw distances for basemap, details and tree billboards,
    /// the full-resolution heightmap (LOD 0), pixel error 10 and up to 50 full trees. With false,
    /// distances drop to 0, LOD 1 and error 50 coarsen the mesh, and only 2 full trees are kept.
    /// </summary>
    public void SetTerrainDetail(bool set)
    {
        if (Terrain.activeTerrain)
        {
            if (set)
            {
                Terrain.activeTerrain.basemapDistance = 200;
                Terrain.activeTerrain.detailObjectDistance = 200;
                Terrain.activeTerrain.heightmapMaximumLOD = 0;
                Terrain.activeTerrain.heightmapPixelError = 10;
                Terrain.activeTerrain.treeBillboardDistance = 200;
                Terrain.activeTerrain.treeCrossFadeLength = 100;
                Terrain.activeTerrain.treeMaximumFullLODCount = 50;
            }
            else
            {
                Terrain.activeTerrain.basemapDistance = 0;
                Terrain.activeTerrain.detailObjectDistance = 0;
                Terrain.activeTerrain.heightmapMaximumLOD = 1;
                Terrain.activeTerrain.heightmapPixelError = 50;
                Terrain.activeTerrain.treeBillboardDistance = 0;
                Terrain.activeTerrain.treeCrossFadeLength = 0;
                Terrain.activeTerrain.treeMaximumFullLODCount = 2;
            }
        }
    }


}
