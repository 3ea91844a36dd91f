/*
 * Holds one public fade flag and has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fade : MonoBehaviour
{
    public bool fade;
}
