/*
 * Builds in code the object graph of the game scene: a player, an end-of-game controller with its
 * totem and end text, a six-slot inventory and its UI, six missions each with a three-copy
 * collectable pool and a note, a cut scene with two speakers, and a camera aimed at the player.
 * The public fields give the start and the tests direct hold of these objects. The stub's
 * AddComponent runs Awake at once, before the following lines set any fields. Start waits for the
 * first Engine.Frame, so all wiring must be done before that frame runs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game scene (build index 1) as the Unity editor would hold it, built in code for the start and the tests.
/// </summary>
public class GameScene
{
    public Player player;
    public Inventory inventory;
    public InventoryUI ui;
    public EndOfGame eog;
    public StartCutScene cutScene;
    public CameraFollow cam;
    /// <summary>
    /// Index i pairs mission i with tag "Mission"+i and with notes[i].
    /// </summary>
    public Missions[] missions = new Missions[6];
    public Collecting[] notes = new Collecting[6];

    public GameScene()
    {
        player = new GameObject("player").AddComponent<Player>();
        eog = new GameObject("end of game").AddComponent<EndOfGame>();
        eog.totem = new GameObject("totem");
        eog.totem.AddComponent<totemInteraction>().eog = eog;
        eog.endText = new GameObject("end text");
        // The end screen's Quit button.
        eog.endText.AddComponent<StartMenu>();
        inventory = new GameObject("inventory").AddComponent<Inventory>();
        // One slot per note; the tests expect a seventh note to be refused.
        inventory.slots = 6;
        inventory.eog = eog;
        ui = new GameObject("inventory UI").AddComponent<InventoryUI>();
        eog.inv = ui;
        // The slots below become children of the UI's own transform, in index order.
        ui.invSlots = ui.transform;
        ui.missionList = missions;
        ui.slots = new InventorySlot[6];
        for (int i = 0; i < 6; i++)
        {
            ui.slots[i] = new GameObject("slot " + i).AddComponent<InventorySlot>();
            ui.slots[i].transform.SetParent(ui.invSlots);
            ui.slots[i].icon = new GameObject("icon").AddComponent<Image>();
            ui.slots[i].oldIcon = new GameObject("old icon").AddComponent<Image>();
        }
        ui.empty = new GameObject("empty");
        for (int i = 0; i < 3; i++)
        {
            picture("part " + i).transform.SetParent(ui.empty.transform);
        }
        // Kept inactive; all six pools below share this one object.
        GameObject collectable = picture("collectable");
        collectable.SetActive(false);
        for (int i = 0; i < 6; i++)
        {
            GameObject mission = picture("mission " + i);
            mission.tag = "Mission" + i;
            missions[i] = mission.AddComponent<Missions>();
            // Equals the pool size of 3, so collecting each shown copy once brings the mission to
            // its total.
            missions[i].TotalnumOfItems = 3;
            missions[i].player = player;
            CollectablePool cp = missions[i].cp = new GameObject("pool " + i).AddComponent<CollectablePool>();
            cp.objects = collectable;
            cp.poolSize = 3;
            // A test checks that shown copies land with x and y within these bounds.
            cp.minX = cp.minY = -5;
            cp.maxX = cp.maxY = 5;
            cp.tempPosition = new GameObject("spot").transform;
            notes[i] = note(mission);
        }
        new GameObject("dialogue").AddComponent<DialogueSystem>();
        cutScene = new GameObject("cut scene").AddComponent<StartCutScene>();
        cutScene.eog = eog;
        cutScene.dialogue = new List<Dialogue>
        {
            new Dialogue { Name = "Elder", contents = new List<string> { "Welcome to the village.", "Our people need help." } },
            new Dialogue { Name = "Traveller", contents = new List<string> { "Then I will help them." } },
        };
        cam = new GameObject("camera").AddComponent<CameraFollow>();
        cam.target = player.transform;
        cam.offset = new Vector3(0, 0, -10);
        cam.smoothSpeed = 0.5f;
    }

    /// <summary>
    /// Each picture gets its own Sprite, so a test can match a slot icon to its mission by
    /// reference.
    /// </summary>
    static GameObject picture(string name)
    {
        GameObject g = new GameObject(name);
        g.AddComponent<SpriteRenderer>().sprite = new Sprite();
        return g;
    }

    public Collecting note(GameObject mission)
    {
        Collecting c = new GameObject("note").AddComponent<Collecting>();
        c.item = mission;
        c.player = player.gameObject;
        return c;
    }

    /// <summary>
    /// The player's click on each collectable the pool shows: as the scene wires it, the mission counts it
    /// and its pool takes it back.
    /// </summary>
    public void collectAll(Missions m)
    {
        // The active copies are listed first, so the set is fixed before any return changes it;
        // three shown copies mean three updateMission calls, and none shown means none.
        foreach (GameObject item in m.cp.pool.Keys.Where(k => k.activeSelf).ToList())
        {
            m.updateMission();
            m.cp.ReturnCollectable(item);
        }
    }
}
