/*
 * Checks the game's rules end to end on the scene that GameScene builds. xUnit makes a new
 * instance for each test, so the constructor reloads scene 1, which in the stub destroys the
 * previous test's objects, then builds a fresh scene and runs its first frame. Tests run one at a
 * time because they share static state: the stub's object list and coroutines,
 * SceneManager.loaded, Application.quit, Inventory.colItems and DialogueSystem.Instance.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    GameScene scene;

    // As the start does: the menu's Start loads scene 1, which is built and runs its first frame.
    public GameTests()
    {
        SceneManager.LoadScene(1);
        scene = new GameScene();
        Engine.Frame();
    }

    /// <summary>
    /// Takes mission i through pickup, hand-over and collection of its three items, stopping short
    /// of endRemove.
    /// </summary>
    void handOver(int i)
    {
        scene.notes[i].give();
        scene.ui.giveItems(scene.missions[i].gameObject.tag);
        scene.collectAll(scene.missions[i]);
    }

    [Fact]
    public void MenuLoadsTheGameAndQuits()
    {
        StartMenu menu = new GameObject("menu").AddComponent<StartMenu>();
        menu.Startbtn();
        Assert.Equal(1, SceneManager.loaded);
        // The menu is destroyed by now, so the stub's overloaded == reports it as null, yet the C#
        // reference still works for CloseGame.
        Assert.True(menu == null);
        menu.CloseGame();
        Assert.True(Application.quit);
    }

    [Fact]
    public void CutSceneShowsItsDialoguesInOrderOneAtATime()
    {
        // The stub's Debug.Log writes to Console.Out, so capturing it records each spoken line.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // The second frame, after the constructor's; by now the cut scene is talking and refuses
        // another dialogue.
        Engine.Frame();
        Assert.True(DialogueSystem.Instance.Talking);
        Assert.False(DialogueSystem.Instance.StartDialogue(new Dialogue()));
        for (int f = 0; f < 5; f++)
        {
            Engine.Frame();
        }
        Console.SetOut(console);
        Assert.False(DialogueSystem.Instance.Talking);
        // Expects every line in order as "Name: content", such as "Elder: Welcome to the
        // village.", with nothing else logged.
        Assert.Equal(scene.cutScene.dialogue.SelectMany(d => d.contents.Select(c => d.Name + ": " + c)),
            output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void PoolShowsAFreeCopyWithinBoundsAndFreesAReturnedOne()
    {
        CollectablePool cp = scene.missions[0].cp;
        Assert.Equal(3, cp.pool.Count);
        // All three copies start idle: not flagged in use and not active.
        Assert.All(cp.pool, p => Assert.False(p.Value || p.Key.activeSelf));
        cp.SpawnCollectable();
        // Single fails unless exactly one copy was taken.
        GameObject shown = cp.pool.Single(p => p.Value).Key;
        Assert.True(shown.activeSelf);
        Assert.InRange(shown.transform.position.x, cp.minX, cp.maxX);
        Assert.InRange(shown.transform.position.y, cp.minY, cp.maxY);
        cp.ReturnCollectable(shown);
        Assert.All(cp.pool, p => Assert.False(p.Value || p.Key.activeSelf));
    }

    [Fact]
    public void PickedUpNoteGoesToItsSlotAndIsRefusedWhenFull()
    {
        scene.notes[0].give();
        Assert.Equal(scene.missions[0].gameObject, Inventory.colItems.Single());
        Assert.Same(scene.missions[0].gameObject.GetComponent<SpriteRenderer>().sprite, scene.ui.slots[0].icon.sprite);
        // A picked-up note is destroyed; the spare below, refused by the six full slots, is not.
        Assert.True(scene.notes[0] == null);
        foreach (Collecting note in scene.notes.Skip(1))
        {
            note.give();
        }
        Collecting spare = scene.note(scene.missions[0].gameObject);
        spare.give();
        Assert.Equal(6, Inventory.colItems.Count);
        Assert.False(spare == null);
    }

    [Fact]
    public void HandingAMissionOverShowsItAndSpawnsItsItemsOnce()
    {
        scene.notes[0].give();
        scene.ui.giveItems(scene.missions[0].gameObject.tag);
        Assert.True(scene.missions[0].gameObject.activeSelf);
        // All three copies are shown at once, matching poolSize and TotalnumOfItems of 3.
        Assert.Equal(3, scene.missions[0].cp.pool.Count(p => p.Value && p.Key.activeSelf));
    }

    [Fact]
    public void CollectingEveryItemFinishesAndHidesTheMission()
    {
        handOver(0);
        Assert.True(scene.player.FinishedTask);
        Assert.Equal("Finished", scene.missions[0].gameObject.tag);
        Assert.False(scene.missions[0].gameObject.activeSelf);
        Assert.All(scene.missions[0].cp.pool, p => Assert.False(p.Value || p.Key.activeSelf));
    }

    [Fact]
    public void HandingBackRemovesAndCountsEveryFinishedMission()
    {
        handOver(0);
        handOver(1);
        scene.notes[2].give();
        scene.ui.endRemove();
        Assert.Equal(2, scene.inventory.numOfMissionsDone);
        // Missions 0 and 1 are finished and emptied from their slots; unfinished mission 2 stays
        // as the only item.
        Assert.All(scene.ui.slots.Take(2), s => Assert.Null(s.item));
        Assert.Equal(scene.missions[2].gameObject, Inventory.colItems.Single());
    }

    [Fact]
    public void TotemShowsAfterTheSixthMissionAndClickingItEndsTheGame()
    {
        for (int i = 0; i < 6; i++)
        {
            // Checked before each hand-over, so the totem must stay hidden until the sixth mission
            // is counted.
            Assert.False(scene.eog.totem.activeSelf);
            handOver(i);
            scene.ui.endRemove();
        }
        Assert.True(scene.eog.totem.activeSelf);
        scene.eog.totem.SendMessage("OnMouseDown");
        Assert.True(scene.eog.endText.activeSelf);
        Assert.False(scene.ui.gameObject.activeSelf);
    }

    [Fact]
    public void CameraMovesTowardsThePlayer()
    {
        scene.cam.transform.position = new Vector3(0, 0, -10);
        scene.player.transform.position = new Vector3(4, 2, 0);
        Engine.Frame();
        // Player plus offset is (4, 2, -10); half way there from (0, 0, -10) is (2, 1, -10),
        // matching the scene's smoothSpeed of 0.5.
        Assert.Equal(new Vector3(2, 1, -10), scene.cam.transform.position);
    }
}
