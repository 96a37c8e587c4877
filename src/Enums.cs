/*
 * Names the kinds of projectile and enemy the game distinguishes.
 */
namespace GJ20215_BecauseZombies
{
    public enum ProjectileType
    {
        NormalBullet
    }


    public enum EnemyType
    {
        RunOfTheMillZombieGuy,
        Flocker,
        Juggernaut
    }
}
