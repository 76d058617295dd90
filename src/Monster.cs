/*
 * While enabled, each touch that picks an object destroys it and spawns an enemy clone near the
 * top screen edge.
 */
using UnityEngine;

public class Monster : MonoBehaviour
{
    public GameObject enemy = null;

    void OnEnable()
    {
        EasyTouch.On_TouchStart += On_TouchStart; 
    }

    void OnDisable()
    {
        EasyTouch.On_TouchStart -= On_TouchStart;
    }

    void On_TouchStart(Gesture gesture)
    {
        if (gesture.pickObject != null)
        {
            Destroy(gesture.pickObject);
            CreateMonster();
        }
    }

    void CreateMonster()
    {
        if (enemy != null)
        {
            // Random x across the screen width, at twice the near-plane depth so it lies in front
            // of the camera.
            Instantiate(enemy,
                        Camera.main.ScreenToWorldPoint(new Vector3(Random.Range(0, Screen.width), Screen.height, Camera.main.nearClipPlane * 2)),
                        Quaternion.identity);
        }
    }
}
