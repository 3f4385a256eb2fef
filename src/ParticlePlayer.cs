using UnityEngine;

/// <summary>
/// Holds a character's particle effects.
/// </summary>
public class ParticlePlayer : MonoBehaviour
{
    public GameObject[] Particles; // GameObjects of the particle effects.

    /// <summary>
    /// Turns every particle effect off.
    /// </summary>
    public void DisableParticles()
    {
        foreach (GameObject particle in Particles)
        {
            particle.SetActive(false);
        }
    }
}
