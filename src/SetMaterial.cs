/*
 * Gives this renderer a team-specific shared material each time it is enabled. materialSet picks
 * one of eleven material arrays in GameObjectList, and the root object's Player.materialIndex
 * picks the entry in it.
 */
using UnityEngine;

public class SetMaterial : MonoBehaviour {

    public int materialSet;
    private Renderer r;

    void Awake(){
        r = GetComponent<Renderer>();
    }
    void OnEnable () 
    {
        // The Player must sit on the hierarchy's root. The index is reread on every enable, so a
        // team change takes effect at the next enable.
        int teamMaterialIndex = transform.root.GetComponent<Player>().materialIndex;
        switch(materialSet)
        {
            case 0:
            // sharedMaterial uses the listed asset directly without making a per-renderer copy.
            // For example, set 2 with index 1 gives tankTurretMaterial[1].
            r.sharedMaterial = GameObjectList.current.feightMaterial[teamMaterialIndex];
            break;
            case 1:
            r.sharedMaterial = GameObjectList.current.tankBaseMaterial[teamMaterialIndex];            
            break;
            case 2:
            r.sharedMaterial = GameObjectList.current.tankTurretMaterial[teamMaterialIndex];            
            break;
            case 3:
            r.sharedMaterial = GameObjectList.current.turretMaterial[teamMaterialIndex];            
            break;
            case 4:
            r.sharedMaterial = GameObjectList.current.boxMaterial[teamMaterialIndex];            
            break;
            case 5:
            r.sharedMaterial = GameObjectList.current.flatUnlit[teamMaterialIndex];            
            break;
            case 6:
            r.sharedMaterial = GameObjectList.current.zone[teamMaterialIndex];            
            break;
            case 7:
            r.sharedMaterial = GameObjectList.current.dropZone[teamMaterialIndex];            
            break;
            case 8:
            r.sharedMaterial = GameObjectList.current.freeDroid[teamMaterialIndex];
            break;
            case 9:
            r.sharedMaterial = GameObjectList.current.ball[teamMaterialIndex];  
            break;
            case 10:
            r.sharedMaterial = GameObjectList.current.modelTurret[teamMaterialIndex];  
            break;          
            default:
                // A value outside 0 to 10 only logs and keeps the current material.
                Debug.Log("unknown material set");
            break;
        }
    }
}
