/*
 * Links the inventory to its slot widgets. updateUI runs on the inventory's change callback and
 * fills slot i from item i. giveItems starts the mission on each held item with the given tag.
 * endRemove drops every item tagged Finished and counts each as a finished mission.
 */
using UnityEngine;

public class InventoryUI : MonoBehaviour
{
    public Transform invSlots;

    public InventorySlot[] slots;

    public Missions[] missionList;

    public Collecting collect;

    public GameObject empty;

    void Start()
    {
        Inventory.instance.onItemChangedCallback += updateUI;
    }

    void updateUI()
    {
        for(int i = 0; i < Inventory.colItems.Count; i++)
        {
            slots[i].addItem(Inventory.colItems[i]);
        }
    }

    public void giveItems(string tag)
    {
        for(int i = 0; i < Inventory.colItems.Count; i++)
        {
            if(Inventory.colItems[i].tag == tag)
            {
                // Each pass overwrites oldItem and oldIcon, so after the loop they hold the last
                // part. With TotalnumOfItems 3, children 0, 1 and 2 are all activated, and oldIcon
                // shows the sprite of child 2.
                for(int part = 0; part < Inventory.colItems[i].GetComponent<Missions>().TotalnumOfItems; part++)
                {
               
                slots[i].itemNum = part+1;
                Debug.Log(empty);
                // Child number part of empty gives the picture for that part of the mission; empty needs
                // at least TotalnumOfItems children.
                slots[i].oldItem = empty.transform.GetChild(part).gameObject;
                slots[i].oldItem.SetActive(true);
              
                slots[i].oldIcon.sprite = slots[i].oldItem.GetComponent<SpriteRenderer>().sprite;
                }
                Inventory.colItems[i].GetComponent<Missions>().startMission();

                // Once the player's task is finished, the slot holds empty instead of the item.
                slots[i].item = Inventory.colItems[i].GetComponent<Missions>().player.FinishedTask ? empty : Inventory.colItems[i];
            }
        }
    }

    public void endRemove()
    {
        // Runs backward so that removing an entry does not shift the indexes still to be visited.
        for(int i = Inventory.colItems.Count - 1; i >= 0; i--)
            {
                if(Inventory.colItems[i].tag == "Finished")
                {
                    Inventory.instance.numOfMissionsDone++;

                     this.slots[i].clearSlot();

                    Inventory.instance.remove(Inventory.colItems[i]);

                   

                   
                }
            }
        Inventory.instance.checkFin();
    }

}
