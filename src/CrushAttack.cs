/*
 * Spins its object about the vertical axis at 180 degrees per second, restarts its AudioSource
 * each time it is enabled, and lets SetOrb place three orb transforms evenly around the center.
 */
using UnityEngine;

public class CrushAttack : MonoBehaviour
{

    public Transform orb1;
    public Transform orb2;
    public Transform orb3;

    private Transform self;
    private AudioSource adi;

    void Awake()
    {
        self = transform;
        adi = GetComponent<AudioSource>();
    }

    void Update()
    {
        self.Rotate(Vector3.up, 180 * Time.deltaTime);
    }

    void OnEnable()
    {
        adi.Play();
    }

    /// <summary>
    /// Spaces the orbs 120 degrees apart on a circle of radius range - 1 at height 1, for example
    /// range 5 gives (0,1,4), (3.46,1,-2) and (-3.46,1,-2).
    /// </summary>
    public void SetOrb(float range)
    {
        float lateral = Mathf.Sin(Mathf.PI / 3f) * (range - 1f);
        float longitude = -Mathf.Sin(Mathf.PI / 6f) * (range - 1f);
        orb1.localPosition = new Vector3(0f, 1f, range - 1f);
        orb2.localPosition = new Vector3(lateral, 1f, longitude);
        orb3.localPosition = new Vector3(-lateral, 1f, longitude);
    }

}
