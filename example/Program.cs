// The start: plays the Unity editor's and the player's part, building each scene, running frames and clicking.
using UnityEngine;

Debug.Log("Scene 0: the start menu; click Start");
// The menu's Start button; the tests expect scene 1 loaded and the menu destroyed afterwards, and
// the game scene is then built by hand.
new GameObject("menu").AddComponent<StartMenu>().Startbtn();
GameScene scene = new GameScene();
for (int f = 0; f < 6; f++)
{
    Engine.Frame();
}
foreach (Collecting note in scene.notes)
{
    note.give();
}
// All six slots are full by now, so this extra note is refused and its object survives.
Collecting spare = scene.note(scene.missions[0].gameObject);
spare.give();
Debug.Log("The spare note stays: " + (spare.gameObject != null));
for (int i = 0; i < 6; i++)
{
    Missions m = scene.missions[i];
    scene.ui.giveItems(m.gameObject.tag);
    scene.collectAll(m);
    scene.ui.endRemove();
    // Moves the player so the next frame shows the camera following.
    scene.player.transform.position = new Vector3(i + 1, i + 1, 0);
    Engine.Frame();
    Debug.Log("Missions done: " + scene.inventory.numOfMissionsDone + "; camera at " + scene.cam.transform.position + "; totem shown: " + scene.eog.totem.activeSelf);
}
// Plays the click on the totem.
scene.eog.totem.SendMessage("OnMouseDown");
Debug.Log("End text shown: " + scene.eog.endText.activeSelf + "; inventory shown: " + scene.ui.gameObject.activeSelf);
scene.eog.endText.GetComponent<StartMenu>().CloseGame();
