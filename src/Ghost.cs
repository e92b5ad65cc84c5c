/*
 * Moves the object 0.1 units along x per frame, reversing direction once x reaches 6 or -6.
 */
using UnityEngine;

public class Ghost : MonoBehaviour
{
    public string ghostName = "Franky";
    int moveDir = 1;

    void Update()
    {
        if(transform.position.x >= 6)
            moveDir = -1;

        if(transform.position.x <= -6)
            moveDir = 1;

        transform.Translate(1 * 0.1f * moveDir, 0, 0);
    }
}
