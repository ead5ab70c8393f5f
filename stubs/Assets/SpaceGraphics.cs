// Stand-in for the Space Graphics Toolkit components the scripts set a colour on; they hold it and draw nothing.
using UnityEngine;

public class SgtAccretion : MonoBehaviour
{
    public Color Color;
}

public class SgtCorona : MonoBehaviour
{
    public Color Color;
}

public class SgtEllipticalStarfield : MonoBehaviour
{
    public Color Color;
}

public class SgtProminence : MonoBehaviour
{
    public Color Color;
}
