/*
 * A component whose Start and Update methods are empty.
 */
using UnityEngine;

public class ForgeLockVo : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
