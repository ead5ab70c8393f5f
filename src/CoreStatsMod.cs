/*
 * An empty subclass of StatsModifier that adds no members or behavior.
 */
using UnityEngine;

public class CoreStatsMod : StatsModifier {



}
