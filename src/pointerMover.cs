/*
 * Each OnDrag message rotates this object 2 degrees about Z, so the turn follows message count,
 * not drag distance.
 */
using UnityEngine;

public class pointerMover : MonoBehaviour
{
    private Vector2 strtPos;

    void Start()
    {
    }

    void Update()
    {
    }

    void OnDrag()
    {
        transform.Rotate(0f, 0f, 2f);
    }

    void OnClick()
    {
        print("Sprite was clicked");
    }

    void OnDragStart()
    {
    }
}
