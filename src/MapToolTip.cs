/*
 * Holds the three Text fields a map tooltip fills in; it has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapToolTip : MonoBehaviour {
	public Text posiT, stats, mapName;
}
