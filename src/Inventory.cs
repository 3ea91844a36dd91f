/*
 * Holds one shared inventory: the first instance to wake is kept, and any later one destroys its
 * own object. add stores items up to the slots limit, notifies listeners and then checks whether
 * the totem should appear. colItems is static and is created in Start, so add must not run before
 * that Start.
 */
using System.Collections.Generic;
using UnityEngine;

public class Inventory : MonoBehaviour
{
    public static Inventory instance;

    private void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public delegate void OnItemChanged();
    public OnItemChanged onItemChangedCallback;

    public delegate void OnItemRid();
    public OnItemRid onItemRidCallback;

    public int slots;

    public int numOfMissionsDone;

    public EndOfGame eog;

    public static List<GameObject> colItems;

    void Start()
    {
        colItems = new List<GameObject>();
        
    }
    

    public bool add(GameObject item)
    {
        if(colItems.Count < slots)
        {
            Debug.Log("Picked Up Item");
            colItems.Add(item);
            
            if(onItemChangedCallback != null)
            {
                onItemChangedCallback.Invoke();
            }

            // The totem appears only when exactly 6 missions are done.
            checkFin();
            return true;
        }
        Debug.Log("Inventory Full");
        return false;
    }

    public void remove(GameObject item)
    {
        // List.Remove drops only the first matching entry and does nothing when the item is
        // absent.
        colItems.Remove(item);
    }

    public void checkFin()
    {
        if(numOfMissionsDone == 6)
        {
            eog.totemAppear();
        }
    }
}
