/*
 * Refreshes the HUD each frame from GlobalData: money and health text, the highlight for the
 * chosen tower, and two windows, Windows[1] on a loss and Windows[0] between rounds. Button
 * methods set GlobalData.TargetTower or load scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterFace : MonoBehaviour
{
    public Image[] SelectTower;
    public GameObject[] Windows;

    public Text MoneyTitle;
    public Text HealthTitle;
    public GameObject Enemy;

    // Use this for initialization

    void Start()
    {


    }
    


    // Update is called once per frame
    void Update()
    {
        // A destroyed object compares equal to null, so once the tracked enemy dies another is
        // looked up; null here means none is left.
        if (Enemy == null)
        {
            Enemy = GameObject.FindGameObjectWithTag("Enemy");
        }
        if (GlobalData.MyHealth <= 0 && !Windows[1].activeInHierarchy)
        {
            Windows[1].SetActive(true);
        }

        // Windows[0] opens once a round has been started, its timer has run out and no enemy
        // remains; it closes when the next round starts.
        if (GlobalData.NumberRound > 0 && !EnemySpawner.Game && Enemy==null)
        {
            if (!Windows[0].activeInHierarchy)
            {
                Windows[0].SetActive(true);
            }
        }
        else if (EnemySpawner.Game && Windows[0].activeInHierarchy)
        {
            Windows[0].SetActive(false);
        }


        MoneyTitle.text = "Money: " + GlobalData.Money;
        HealthTitle.text = "Health: " + GlobalData.MyHealth;
        // Health and money are reset in the same frame the loss window opens, after the text was
        // written, so the next frame shows 100 and 200 while Windows[1] stays open.
        if (GlobalData.MyHealth <= 0)
        {
            GlobalData.MyHealth = 100;
            GlobalData.Money = 200;
        }
        // TargetTower 0 and 4 clear all three highlights and 1 to 3 highlight SelectTower[0] to
        // SelectTower[2]; SelectTower needs three entries. Tower4 sets 4, which CreateTower also
        // ignores.
        switch (GlobalData.TargetTower)
        {
            case 0:
                for (int i = 0; i < 3; i++)
                {
                    SelectTower[i].enabled = false;
                }
                break;
            case 1:
                SelectTower[0].enabled = true;
                SelectTower[1].enabled = false;
                SelectTower[2].enabled = false;
                break;
            case 2:
                SelectTower[1].enabled = true;
                SelectTower[0].enabled = false;
                SelectTower[2].enabled = false;
                break;
            case 3:
                SelectTower[2].enabled = true;
                SelectTower[1].enabled = false;
                SelectTower[0].enabled = false;
                break;
            case 4:
                SelectTower[1].enabled = false;
                SelectTower[2].enabled = false;
                SelectTower[0].enabled = false;
                break;
        }
    }
    public void Tower1()
    {
        GlobalData.TargetTower = 1;
    }
    public void Tower2()
    {
        GlobalData.TargetTower = 2;
    }

    public void Tower3()
    {
        GlobalData.TargetTower = 3;
    }
    public void Tower4()
    {
        GlobalData.TargetTower = 4;
    }
    public void ResetButton()
    {
        // Reloading the scene does not reset the static GlobalData fields, so the round count starts
        // again here.
        GlobalData.NumberRound = 0;
        Application.LoadLevel(Application.loadedLevel);
    }
    public void MainMenu()
    {
        Application.LoadLevel("Menu");
    }

}
