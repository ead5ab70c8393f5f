/*
 * On enable, tints this renderer's material with the root Player's team colour.
 */
using UnityEngine;

public class TeamColor : MonoBehaviour {

    void OnEnable(){
        GetComponent<Renderer>().material.color = transform.root.GetComponent<Player>().teamColor;
    }
}
