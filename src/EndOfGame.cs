/*
 * Hides the totem and end text at start. totemAppear shows the totem and sets check, and
 * EndGameScreen shows the end text and hides the inventory UI.
 */
using UnityEngine;

public class EndOfGame : MonoBehaviour
{
    public GameObject totem;
    public GameObject endText;
    public bool check;
    public InventoryUI inv;
    // Start is called before the first frame update
    void Start()
    {
        totem.SetActive(false);
        endText.SetActive(false);
    }

    public void totemAppear()
    {
        totem.SetActive(true);
        check = true;
    }

    public void EndGameScreen()
    {
        endText.SetActive(true);
        inv.gameObject.SetActive(false);
    }
}
