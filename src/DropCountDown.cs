/*
 * Shows a countdown marker where a unit is about to be dropped in, then activates the unit.
 * DropUnit must be called first: it stores the unit, marks it taken, picks faction materials,
 * sizes the marker from the unit's collider radius and starts NormalDrop. NormalDrop updates the
 * timer text and the frame's _Progress each frame. It calls a pooled drop pod when 0.5 s remain,
 * and at zero it turns the unit on with a grid trail effect and hides itself.
 */
using UnityEngine;

public class DropCountDown : MonoBehaviour
{

    public WorldObject unit;
    public TextMesh timer;
    public Renderer frame;
    public Renderer fancyFrameTop;
    public Renderer fancyFrameBottom;
    public Material[] empire;
    public Material[] fed;
    public Material[] union;
    ItemTypes spawn;
    float scale;
    float inverseT;
    float[] baseMod;
    bool[] baseBool;
    int targetReuseCounter;

    System.Collections.IEnumerator NormalDrop(float tim)
    {
        for (float i = tim; i > 0.5f; i -= Time.deltaTime)
        {
            // The text comes from a precomputed table indexed in hundredths of a second; 2.345 s
            // left reads entry 234.
            timer.text = SPDatabase.current.timerCashe[(int)(i * 100)];
            // Progress is 1 - remaining/time, rising from 0 to 1; with a time of 4 and 1 s left,
            // it is 0.75.
            frame.material.SetFloat("_Progress", 1 - i * inverseT);
            yield return null;
        }

        DroppodFX();

        // This final phase always counts down 0.5 s, even when the time given was shorter.
        for (float i = 0.5f; i > 0; i -= Time.deltaTime)
        {
            timer.text = SPDatabase.current.timerCashe[(int)(i * 100)];
            frame.material.SetFloat("_Progress", 1 - i * inverseT);
            yield return null;
        }

        ActivateUnit();
        gameObject.SetActive(false);//自体が消える
    }

    void DroppodFX()
    {
        GameObject podClone = GameObjectList.current.GetPooledObject(unit.player.faction);

        Droppod pod = podClone.GetComponent<Droppod>();
        // Pod scale is (radius + 0.2) * 0.7, so a radius of 2 gives 1.54; Droppod.Extraction uses
        // the same formula.
        pod.DropTarget(transform, (scale + 0.2f) * 0.7f);
    }

    void ActivateUnit()
    {
        unit.gameObject.SetActive(true);
        GameObjectList.current.GridTrailFX(unit.player.faction, unit.self.localPosition, unit.sphereColli.radius);
    }

    public void DropUnit(WorldObject toBe, float time)
    {
        this.unit = toBe;
        inverseT = 1 / time;
        scale = toBe.GetComponent<SphereCollider>().radius;

        toBe.taken = true;
        // Material slots per faction: 0 is the frame, 1 is the top frame for radius under 3, 3 is
        // the top frame for larger units, and 2 is the bottom frame.
        switch (toBe.player.faction)
        {
            case Factions.Empire:
                frame.sharedMaterial = empire[0];
                if(scale < 3)
                    fancyFrameTop.sharedMaterial = empire[1];
                else
                    fancyFrameTop.sharedMaterial = empire[3];
                fancyFrameBottom.sharedMaterial = empire[2];
                break;
            case Factions.Federation:
                frame.sharedMaterial = fed[0];
                if (scale < 3)
                    fancyFrameTop.sharedMaterial = fed[1];
                else
                    fancyFrameTop.sharedMaterial = fed[3];
                fancyFrameBottom.sharedMaterial = fed[2];
                break;
            case Factions.Union:
                frame.sharedMaterial = union[0];
                if (scale < 3)
                    fancyFrameTop.sharedMaterial = union[1];
                else
                    fancyFrameTop.sharedMaterial = union[3];
                fancyFrameBottom.sharedMaterial = union[2];
                break;
        }

        // The decorative frames appear only when the particle-effects setting is on.
        if (!SPDatabase.current.playerSetting.particlesFX)
        {
            fancyFrameTop.gameObject.SetActive(false);
            fancyFrameBottom.gameObject.SetActive(false);
        }
        else
        {
            fancyFrameTop.gameObject.SetActive(true);
            fancyFrameBottom.gameObject.SetActive(true);
        }

        this.timer.color = toBe.player.teamColor;

        transform.position = toBe.self.position;
        // The marker is scaled by the unit's collider radius.
        transform.localScale = scale * Vector3.one;

        gameObject.SetActive(true);
        StartCoroutine(NormalDrop(time));
    }
}
