/*
 * Runs one dialogue at a time. StartDialogue refuses a new dialogue while currentDialogue is set.
 * Otherwise a coroutine logs each line with the speaker's name, one line per frame, then clears
 * currentDialogue so that Talking turns false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

[Serializable]
public class Dialogue
{
    public string Name;
    [TextArea(3, 10)]
    public List<string> contents;
}

public class DialogueSystem : MonoBehaviour
{
    /// <summary>
    /// Set by every Awake with no duplicate check, so the last DialogueSystem to wake is the one
    /// used.
    /// </summary>
    public static DialogueSystem Instance { get; private set; }

    public bool Talking => currentDialogue != null;
    Dialogue currentDialogue;

    void Awake()
    {
        Instance = this;
    }

    public bool StartDialogue(Dialogue dialogue)
    {
        if (currentDialogue != null) return false;
        currentDialogue = dialogue;
        StartCoroutine(ShowDialogue(dialogue.contents));
        return true;
    }

    IEnumerator ShowDialogue(List<string> Contents)
    {
        foreach (var content in Contents)
        {
            yield return DialoguePrompt(content);
        }
        currentDialogue = null;
    }
    IEnumerator DialoguePrompt(string content)
    {
        Debug.Log(currentDialogue.Name + ": " + content);
        yield return   null;

    }
}
