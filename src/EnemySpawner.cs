/*
 * Runs a round while TimerRound is above zero, spawning a random regular enemy from Enemy[0] or
 * Enemy[1] about every second and, from round 3, a boss from Enemy[2] about every 4 seconds. The
 * static Game flag mirrors whether a round is running; InterFace reads it, and StartRound only
 * acts while it is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemySpawner : MonoBehaviour
{
    public GameObject[] Enemy;
    public static GameObject EnemyActiv;
    float Timer = 1;
    float TimerBoss = 4;
    public float TimerRound;
    public static bool Game;
    float AllTime;

    public Text RoundTitle;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Enemy == null)
        {
            EnemyActiv = GameObject.FindGameObjectWithTag("Enemy");

        }
        // Integer Random.Range excludes its upper bound, so this is 0 or 1 and never picks the
        // boss.
        int RandomEnemy = Random.Range(0, 2);

        if (TimerRound > AllTime)
        {
            AllTime = TimerRound;
        }
        RoundTitle.text = "Round: " + GlobalData.NumberRound;

        if (TimerRound > 0)
        {
            Game = true;
            TimerRound -= Time.deltaTime;
        }

        else if (TimerRound <= 0)
        {
            Game = false;
        }
        if (Game)
        {
            if (Timer > 0)
            {
                Timer -= Time.deltaTime;
            }

            else if (Timer <= 0)
            {
                Instantiate(Enemy[RandomEnemy], transform.position, transform.rotation);

                Timer = 1f;

            }

            if (GlobalData.NumberRound >= 3)
            {
                if (TimerBoss > 0)
                {
                    TimerBoss -= Time.deltaTime;
                }

                else if (TimerBoss <= 0 && GlobalData.NumberRound >= 3)
                {
                    Instantiate(Enemy[2], transform.position, transform.rotation);

                    TimerBoss = 4f;

                }


            }
        }

    }


    public void StartRound()
    {
        if (!Game)
        {
            GlobalData.NumberRound++;
            // AllTime holds the longest TimerRound seen, so each round runs about 5 seconds longer
            // than the longest before: starting from 0, rounds last about 5, 10 and 15 seconds.
            TimerRound += AllTime + 5f;
        }
    }
}
