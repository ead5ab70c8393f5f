/*
 * A Projectile subclass that adds nothing and behaves exactly as Projectile does.
 */
using UnityEngine;

public class TankProjectile : Projectile {
}
