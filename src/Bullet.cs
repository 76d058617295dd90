/*
 * Moves its object forward along local Z at 0.8 units per second for two real-time seconds, then
 * destroys it.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    float startTime;

    void Start()
    {
        startTime = Time.realtimeSinceStartup;
    }

    void Update()
    {
        if (Time.realtimeSinceStartup - startTime < 2)
        {
            transform.Translate(new Vector3(0, 0, 1) * 0.8f * Time.deltaTime);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
