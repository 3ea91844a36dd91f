/*
 * One UI slot showing an item's sprite. addItem copies the sprite from the item's SpriteRenderer
 * and sets itemNum to the free slots left, so 5 slots holding 2 items gives 3. clearSlot hides
 * oldItem and blanks the icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventorySlot : MonoBehaviour
{
    public Image icon;
    public Image oldIcon;

    public GameObject oldItem;

    public GameObject item;

    public Collecting collect;

    public int itemNum;
    

    public void addItem(GameObject newItem)
    {
        Debug.Log(newItem);
        item = newItem;
        icon.sprite = item.GetComponent<SpriteRenderer>().sprite;
        itemNum = Inventory.instance.slots - Inventory.colItems.Count;
    }
    public void clearSlot()
    {
        item = null;
        oldItem.SetActive(false);
        icon.sprite = null;
    }
}
