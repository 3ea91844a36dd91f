using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartCutScene : MonoBehaviour
{
    
    public List<Dialogue> dialogue;

    public EndOfGame eog;

    /// <summary>
    /// A coroutine Start that only waits one frame.
    /// </summary>
    IEnumerator Start()
    {   
        yield return null;
    }
}
