/*
 * Its Start, Update, GoalFixed and GoalRestart methods are all empty.
 */
using UnityEngine;

public class GoalHUD : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

    public void GoalFixed()
    {
    }

    public void GoalRestart()
    {
    }
}
