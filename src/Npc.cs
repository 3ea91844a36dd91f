/*
 * Holds a mission, an inventory UI, a photo and a completion flag, with no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class Npc : MonoBehaviour
{


    public bool isMissionCompleted;

    public Missions mission;

    public InventoryUI inv;

    public GameObject photo;

    

}
