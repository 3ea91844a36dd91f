/*
 * A mission object starts hidden. startMission first resets a finished player, then shows the
 * object and spawns TotalnumOfItems collectables from the pool. Each updateMission call counts one
 * pickup, and when the count reaches the total it marks the player finished, tags this object
 * Finished and hides it.
 */
using UnityEngine;

public class Missions : MonoBehaviour
{
    public int TotalnumOfItems;

    public int numCollected;

    public CollectablePool cp;

    public Player player;

    void Start()
    {
        numCollected = 0;
        gameObject.SetActive(false);
    }

    public void startMission()
    {
        if(this.player.FinishedTask == true)
        {
            endMission();
        }
        
        
        gameObject.SetActive(true);
        
        for(int i = 0; i < TotalnumOfItems; i++)
        {
            cp.SpawnCollectable();
            
        }


    }

    public void updateMission()
    {
        numCollected++;

        if(numCollected == TotalnumOfItems)
        {
            player.FinishedTask = true;
            gameObject.tag = "Finished";
            gameObject.SetActive(false);
        }
    }

    public void endMission()
    {
        player.FinishedTask = false;
        gameObject.tag = "Untagged";
    }


}
