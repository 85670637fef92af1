using UnityEngine;

/// <summary>
/// Destroys itself after maxLifetime seconds or on its first trigger contact.
/// </summary>
[AddComponentMenu("ControlFreak-Demos-CS/BulletCS")]
public class BulletCS : MonoBehaviour
{
    private GunCS gun;
    private float lifetime;

    public float maxLifetime = 5f;

    /// <summary>
    /// Resets the age, so a reused bullet gets a full lifetime again.
    /// </summary>
    public void Init(GunCS gun)
    {
        this.gun = gun;
        lifetime = 0f;
    }
    
    private void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so this counts physics
        // time.
        if ((lifetime += Time.deltaTime) > maxLifetime)
        {
            Object.Destroy(gameObject);
        }
    }

	/// <summary>
	/// Any trigger collider ends the bullet, whatever was hit.
	/// </summary>
	void OnTriggerEnter(   Collider objectHit)// use OnTriggerEnter for bullet to hit object like goal.
	{
		Destroy (gameObject); // Bullet hit.
	}
}
