using UnityEngine;

/// <summary>The build settings: a builder for each build index (0 title, 1 hub, 2..13 the missions as MapTypes numbers them).</summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene(0, TitleScene.Build);
        Engine.RegisterScene(1, HubScene.Build);
        for (int i = (int)MapTypes.G_Intro; i <= (int)MapTypes.P_Trap; i++)
        {
            int index = i;
            Engine.RegisterScene(index, () => MissionScene.Build(index));
        }
    }
}
