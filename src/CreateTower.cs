/*
 * A tower spot that, on a left click while the pointer is over it, activates the tower chosen by
 * GlobalData.TargetTower and charges its price from GlobalData.Money. OnMouseEnter and OnMouseExit
 * set Create, which gates the click, and InterFace's Tower1 to Tower3 methods set TargetTower.
 */
using UnityEngine;

public class CreateTower : MonoBehaviour
{
    public GameObject[] Tower;
    public bool Create;

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0) && Create)
        {

            // TargetTower 1, 2 and 3 map to Tower[0], Tower[1] and Tower[2] at 30, 40 and 50
            // money; any other value, such as 0 or 4, places nothing. Tower needs at least three
            // entries.
            switch (GlobalData.TargetTower)
            {
                case 1:
                  if(GlobalData.Money>=30 && !Tower[0].activeInHierarchy)
                    {
                        // Exactly one tower is active per spot. Choosing another swaps the tower
                        // and charges the full price again; the same one again costs nothing.
                        Tower[0].SetActive(true);
                        Tower[1].SetActive(false);
                        Tower[2].SetActive(false);
                        GlobalData.Money -= 30;
                    }
                    break;
                case 2:
                   if(GlobalData.Money>=40 && !Tower[1].activeInHierarchy)
                    {
                        Tower[1].SetActive(true);
                        Tower[2].SetActive(false);
                        Tower[0].SetActive(false);
                        GlobalData.Money -= 40;
                    }
                    break;
                case 3:
                   if(GlobalData.Money>=50 && !Tower[2].activeInHierarchy)
                    {
                        Tower[2].SetActive(true);
                        Tower[0].SetActive(false);
                        Tower[1].SetActive(false);
                        GlobalData.Money -= 50;
                    } break;

            }
        }
    }
    void OnMouseEnter()
    {
        // Looks up InterFace on every hover, so the scene needs one with at least two Windows;
        // Create is set unless both windows are active.
        if (!FindObjectOfType<InterFace>().Windows[0].activeInHierarchy || !FindObjectOfType<InterFace>().Windows[1].activeInHierarchy)
        {
            Create = true;
        }
    }
    void OnMouseExit()
    {
        // Clearing on exit means a click only reaches the spot under the pointer.
        Create = false;
    }
}
