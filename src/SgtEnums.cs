/// <summary>
/// Enumerations for nebula channel sources, output scaling, render queue levels and spacetime
/// effects.
/// </summary>
public enum SgtNebulaSource
{
    None,
    Red,
    Green,
    Blue,
    Alpha,
    AverageRgb,
    MinRgb,
    MaxRgb
}

public enum SgtOutputMode
{
    Linear,
    Logarithmic
}

/// <summary>
/// Values equal Unity's standard render queue numbers.
/// </summary>
public enum SgtRenderQueue
{
    Background = 1000,
    Geometry = 2000,
    AlphaTest = 2450,
    Transparent = 3000,
    Overlay = 4000
}

public enum SgtSpacetimeEffect
{
    Pinch,
    Offset
}
