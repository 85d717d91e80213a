/*
 * Both Start and Update are empty, so the component does nothing.
 */
using UnityEngine;

public class JoystickDisabler : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
