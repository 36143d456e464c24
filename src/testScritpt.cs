/*
 * Holds an inspector-assigned GameObject, while Start and Update do nothing.
 */
using UnityEngine;

public class testScritpt : MonoBehaviour
{
    public GameObject point;

    void Start()
    {
    }

    void Update()
    {
    }
}
