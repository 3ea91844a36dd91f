/*
 * Holds only the FinishedTask flag that missions set and clear.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public bool FinishedTask;
}
