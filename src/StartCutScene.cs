using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartCutScene : MonoBehaviour
{
    
    public List<Dialogue> dialogue;

    public EndOfGame eog;

    /// <summary>
    /// A coroutine Start that waits one frame, then plays each dialogue in turn.
    /// </summary>
    IEnumerator Start()
    {   
        yield return null;
        foreach (Dialogue d in dialogue)
        {
            DialogueSystem.Instance.StartDialogue(d);
            while (DialogueSystem.Instance.Talking)
            {
                yield return null;
            }
        }
    }
}
