using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stretches this UI image into a line between gam[0] and gam[1]; gam needs at least two entries.
/// </summary>
public class imag : MonoBehaviour
{
    public RectTransform imageRectTransform;

    public GameObject[] gam;
    public float lineWidth;
    // Start is called before the first frame update
    void Start()
    {


        Vector3 a = gam[1].transform.position;
        Vector3 b = gam[0].transform.position;
        Vector3 diffVector = (a-b);

        // Get the image's RectTransform component.
        imageRectTransform = GetComponent<RectTransform>();

        // Set the size of the image.
        imageRectTransform.sizeDelta = new Vector2(diffVector.magnitude, lineWidth);

        // A left-middle pivot anchors the line's start at gam[0], so the width and rotation reach
        // out toward gam[1].
        imageRectTransform.pivot = new Vector2(0, 0.5f);
        imageRectTransform.position = b;

        // Atan2 gives the full angle; for example a difference of (0, 5) gives 90 degrees, a
        // vertical line of length 5.
        float angle = Mathf.Atan2(diffVector.y, diffVector.x) * Mathf.Rad2Deg;
        imageRectTransform.rotation = Quaternion.Euler(0, 0, angle);


    }
}
