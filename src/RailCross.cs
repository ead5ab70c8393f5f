/*
 * A timed burst weapon that fires two crossing rails through its owner, one along the facing and
 * one across it, each twice the range long. StartBurst sets a countdown and activates the object.
 * OnEnable copies the owner's stats and places four line pairs and hit emitters at range along the
 * local axes. FireBurst then calls UseWeapon once per fireCheck wait until the countdown runs out.
 * Update recomputes the ray start points from the current facing, and UseWeapon reads them.
 */
using UnityEngine;
using System.Collections;

public class RailCross : Weapons
{
    Vector3 front;
    Vector3 back;
    Vector3 left;
    Vector3 right;
    Vector3 ofSet;
    float burstTimer;
    bool dieOnEnd;
    public ParticleSystem[] hitEmits;
    public LineRenderer[] outerLines;
    public LineRenderer[] innerLines;
    protected override void OnEnable()
    {
        player = self.root.GetComponent<Player>();
        weaponOwner = GetComponentInParent<WorldObject>();
        baseMod = weaponOwner.baseMod;
        baseBool = weaponOwner.baseBool;
        System.Array.Copy(baseMod, currentMod, 129);
        System.Array.Copy(baseBool, currentBool, 65);
        UpdateValues();
        readyToFire = true;
        initialized = true;
        StartCoroutine(FireBurst());
        // Line ends and emitters are set in local space, so they rotate with the object; in this
        // class they are placed only here.
        hitEmits[0].transform.localPosition = currentOffense[(int)modOf.range] * Vector3.forward;
        outerLines[0].SetPosition(1, currentOffense[(int)modOf.range] * Vector3.forward);
        innerLines[0].SetPosition(1, currentOffense[(int)modOf.range] * Vector3.forward);
        hitEmits[1].transform.localPosition = currentOffense[(int)modOf.range] * Vector3.back;
        outerLines[1].SetPosition(1, currentOffense[(int)modOf.range] * Vector3.back);
        innerLines[1].SetPosition(1, currentOffense[(int)modOf.range] * Vector3.back);
        hitEmits[2].transform.localPosition = currentOffense[(int)modOf.range] * Vector3.left;
        outerLines[2].SetPosition(1, currentOffense[(int)modOf.range] * Vector3.left);
        innerLines[2].SetPosition(1, currentOffense[(int)modOf.range] * Vector3.left);
        hitEmits[3].transform.localPosition = currentOffense[(int)modOf.range] * Vector3.right;
        outerLines[3].SetPosition(1, currentOffense[(int)modOf.range] * Vector3.right);
        innerLines[3].SetPosition(1, currentOffense[(int)modOf.range] * Vector3.right);
        FancyPinText();
    }
    void Update()
    {
        // ofSet is forward × range. back is the rear end of the forward rail, and left is ofSet
        // turned 90° in XZ. E.g. facing +Z with range 5: back = pos − (0,0,5) and left = pos +
        // (−5,0,0).
        ofSet = self.forward * currentOffense[(int)modOf.range];
        back = self.position - ofSet;
        left = self.position + new Vector3(-ofSet.z, 0, ofSet.x);
    }
    
    IEnumerator FireBurst()
    {
        // The one-frame wait lets StartBurst set dieOnEnd after SetActive has run OnEnable.
        yield return null;
        while (burstTimer > 0)
        {
            fancyEffects.pinText.SetText(SPDatabase.current.timerCashe[(int)(burstTimer*100)]);
            UseWeapon();
            yield return fireCheck;
            // Same countdown as EnergyBurst: the timer drops by offSpd per shot.
            burstTimer -= currentOffense[(int)modOf.offSpd];
        }
        fancyEffects.pinText.SetText(SPDatabase.current.timerCashe[0]);
        fancyEffects.pinText.EndText();
        gameObject.SetActive(false);
        if (dieOnEnd)
        {
            weaponOwner.DeathEvent();
        }

    }
    public void StartBurst(float timer = 9, bool dieAfter = false)
    {
        burstTimer = timer;
        gameObject.SetActive(true);
        dieOnEnd = dieAfter;
    }
    protected override void UseWeapon()
    {
        base.UseWeapon();
        RaycastHit[] hits;
        // Starts at back and runs 2 × range, covering from range behind to range ahead of the
        // owner.
        hits = Physics.RaycastAll(back, new Vector3(self.forward.x, 0, self.forward.z), currentOffense[(int)modOf.range]*2, GameManager.unitMask);
        for (int i = 0; i < hits.Length; i++)
        {
            RaycastHit hit = hits[i];
            WorldObject who = hit.transform.GetComponent<WorldObject>();
            // A unit lying on both rails, e.g. at the centre, is damaged once by each raycast.
            if (who && who.attackable && who.player.sides != player.sides && who.hitPoints > 0)
            {
                who.TakeDamage(currentOffense, offenseBool, weaponOwner);
                if (who.shielded)
                {
                    who.shield.OnHit(hit.point, 1);
                }
                if (who.deflected)
                {
                    who.deflector.OnHit(hit.point, 1);
                }
                if (currentBool[(int)modOf.splash])
                {
                    SplashDMG(who);
                }
            }
        }
        // The direction (ofSet.z, 0, −ofSet.x) points from left across the owner. In the example
        // above it is (10,0,0), so the ray runs from pos − 5x to pos + 5x.
        hits = Physics.RaycastAll(left, new Vector3(ofSet.z*2, 0, -ofSet.x*2), currentOffense[(int)modOf.range] * 2, GameManager.unitMask);
        for (int i = 0; i < hits.Length; i++)
        {
            RaycastHit hit = hits[i];
            WorldObject who = hit.transform.GetComponent<WorldObject>();
            if (who && who.attackable && who.player.sides != player.sides && who.hitPoints > 0)
            {
                who.TakeDamage(currentOffense, offenseBool, weaponOwner);
                if (who.shielded)
                {
                    who.shield.OnHit(hit.point, 1);
                }
                if (who.deflected)
                {
                    who.deflector.OnHit(hit.point, 1);
                }
                if (currentBool[(int)modOf.splash])
                {
                    SplashDMG(who);
                }
            }
        }

    }
}
