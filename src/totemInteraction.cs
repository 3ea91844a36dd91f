/*
 * Clicking this object's collider shows the end screen through eog.
 */
using UnityEngine;

public class totemInteraction : MonoBehaviour
{
    public EndOfGame eog;
    void OnMouseDown()
    {
        eog.EndGameScreen();
    }
}
