/*
 * Tints the TextMesh with the root Player's team color.
 */
using UnityEngine;

public class TextMeshColor : MonoBehaviour {
    private void OnEnable()
    {
        TextMesh textMesh = GetComponent<TextMesh>();

        // Reapplied on each enable only.
        textMesh.color = transform.root.GetComponent<Player>().teamColor;

    }
}
