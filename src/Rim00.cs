/*
 * Adds no members; all behaviour comes from MenuAnimations.
 */
using UnityEngine;

public class Rim00 : MenuAnimations
{

}
