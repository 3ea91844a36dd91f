/*
 * give tries to add item to the inventory and destroys this object only when the add succeeded.
 */
using UnityEngine;

public class Collecting : MonoBehaviour
{
    public GameObject player;
    public GameObject tempPos;
    public CollectablePool cp;
    public GameObject item;

    public void give()
    {
        if(Inventory.instance.add(item))
        {
            Destroy(this.gameObject);
        }
            
    }
}
