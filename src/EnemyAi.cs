/*
 * Moves an enemy along its local x axis each frame, turning it when it enters named trigger
 * markers for the current level, and shows its health on a slider. Health is set in Start from the
 * round and the Boss tag, regenerates slowly in Update, and drops when Bullet-tagged objects hit
 * it; at zero it pays 5 money and destroys the Enemy object. Frost hits slow it for 0.8 seconds
 * through TimerFrost, which Update counts down. Reaching the CreateZone costs the player 10 health
 * instead of paying out.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyAi : MonoBehaviour
{
    /// <summary>
    /// Distance per frame along local x, not per second. Update overwrites it with 0.03 whenever no
    /// frost is active, and a frost hit sets 0.01.
    /// </summary>
    public float SpeedMove = 0.3f;
    public float HealthEnemy;
    /// <summary>
    /// This object, not gameObject, is what gets destroyed on death, after 70 seconds, or on
    /// reaching CreateZone.
    /// </summary>
    public GameObject Enemy;
    /// <summary>
    /// Its maxValue is set in Start to the starting health, and Update uses that maxValue as the
    /// health cap from round 3.
    /// </summary>
    public Slider HealthTitle;
    /// <summary>
    /// Seconds of slow left; at or below zero the enemy moves at normal speed and is drawn white.
    /// </summary>
    public float TimerFrost;
    // Use this for initialization
    void Start()
    {

        // Clamps a negative starting value to 0; any value of 0 or less means no slow from the
        // first frame.
        if (TimerFrost <= 0)
        {
            TimerFrost = 0;
        }
        // Enemies still alive 70 seconds after spawning are removed without paying money or
        // costing the player health.
        Destroy(Enemy, 70f);
        // Health comes from the round read at spawn: 250 before round 3, 400 from round 3. The
        // slider's maxValue is set alongside so the bar starts full.
        if (GlobalData.NumberRound < 3)
        {
            HealthEnemy = 250;
            HealthTitle.maxValue = 250;
        }
        else if (GlobalData.NumberRound >= 3)
        {
            HealthEnemy = 400;
            HealthTitle.maxValue = 400;
        }
        // Checked after the round so a Boss-tagged enemy gets 1000 in any round.
        if (gameObject.tag == "Boss")
        {

            HealthEnemy = 1000f;
            HealthTitle.maxValue = 1000;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Regeneration is per frame, not per second: at 60 frames per second an enemy heals 6 per
        // second, at 30 it heals 3.
        HealthEnemy += 0.1f;

        // Caps regeneration. Before round 3 the cap is a fixed 250; from round 3 it is the
        // slider's maxValue, 400 or 1000 for a Boss. The round is read every frame, so the cap
        // follows a round change while the enemy is alive.
        if (GlobalData.NumberRound < 3 && (HealthEnemy >= 250))
        {
            HealthEnemy = 250;
        }

        else if (GlobalData.NumberRound >= 3 && (HealthEnemy >= HealthTitle.maxValue))
        {
            HealthEnemy = HealthTitle.maxValue;
        }

        // With no frost active this branch runs every frame, so from the first frame the speed is
        // 0.03 whatever SpeedMove started at; after a frost hit the 0.8 seconds must count down
        // before colour and speed are restored.
        TimerFrost -= Time.deltaTime;
        if (TimerFrost <= 0)
        {
            GetComponent<SpriteRenderer>().color = Color.white;
            SpeedMove = 0.03f;

        }
        // The slider shows health after regeneration and capping, before this frame's death check.
        HealthTitle.value = HealthEnemy;
        // Translate defaults to the enemy's local axes, so the z rotation set by the markers
        // decides direction: 0 moves along world +x, 90 along +y, 180 along -x and 270 along -y.
        transform.Translate(new Vector2(SpeedMove, 0));
        // Each kill pays 5 money, whatever the enemy's type or health.
        if (HealthEnemy <= 0)
        {
            GlobalData.Money += 5;
            Destroy(Enemy);
        }

    }
    /// <summary>
    /// Turn markers are matched by exact GameObject name inside the block for
    /// GlobalData.ThisNumberLevel, so one marker name means different headings on different levels,
    /// and a level outside 1 to 7 never turns. For a sprite rotated only about z, rotation.x and
    /// rotation.y are 0, so each match sets an absolute heading of z degrees; entering a marker
    /// twice gives the same heading, not a further turn.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {



        // Level 1 markers Rot1 to Rot11 set 270, 180, 270, 0, 90, 180, 90, 0, 270, 0 and 90
        // degrees.
        if (GlobalData.ThisNumberLevel == 1)
        {

            if (other.name == "Rot1")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }

            if (other.name == "Rot2")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, +180f);

            }

            if (other.name == "Rot3")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
            if (other.name == "Rot4")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot5")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }

            if (other.name == "Rot6")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot7")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot8")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot9")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
            if (other.name == "Rot10")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot11")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
        }


        // Level 2 markers Rot1 to Rot9 set 270, 0, 270, 180, 270, 0, 90, 180 and 90 degrees.
        if (GlobalData.ThisNumberLevel == 2)
        {
            if (other.name == "Rot1")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }

            if (other.name == "Rot2")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }

            if (other.name == "Rot3")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
            if (other.name == "Rot4")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot5")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }

            if (other.name == "Rot6")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot7")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot8")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot9")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
        }


        // Level 3 markers Rot1 to Rot10 set 90, 180, 90, 0, 270, 180, 270, 0, 90 and 0 degrees.
        if (GlobalData.ThisNumberLevel == 3)
        {
            if (other.name == "Rot1")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }

            if (other.name == "Rot2")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }

            if (other.name == "Rot3")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot4")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot5")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }

            if (other.name == "Rot6")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot7")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
            if (other.name == "Rot8")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot9")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot10")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
        }
        // Level 4 has 18 markers: Rot1 to Rot18 set 90, 0, 270, 0, 90, 0, 90, 180, 270, 180, 90,
        // 180, 270, 180, 90, 0, 90 and 180 degrees.
        if (GlobalData.ThisNumberLevel == 4)
        {
            if (other.name == "Rot1")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }

            if (other.name == "Rot2")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }

            if (other.name == "Rot3")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, +270f);

            }
            if (other.name == "Rot4")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot5")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }

            if (other.name == "Rot6")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot7")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot8")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot9")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
            if (other.name == "Rot10")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot11")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot12")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot13")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
            if (other.name == "Rot14")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot15")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot16")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot17")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot18")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }

        }
        // Level 5 markers Rot1 to Rot8 cycle through 0, 90, 180 and 270 degrees twice.
        if (GlobalData.ThisNumberLevel == 5)
        {
            if (other.name == "Rot1")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }

            if (other.name == "Rot2")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, +90f);

            }

            if (other.name == "Rot3")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot4")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
            if (other.name == "Rot5")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }

            if (other.name == "Rot6")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot7")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot8")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
        }

        // Level 6 markers Rot1 to Rot17 set 0, 90, 180, 90, 0, 90, 0, 270, 0, 90, 180, 270, 0, 90,
        // 0, 90 and 90 degrees.
        if (GlobalData.ThisNumberLevel == 6)
        {
            if (other.name == "Rot1")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }

            if (other.name == "Rot2")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, +90f);

            }

            if (other.name == "Rot3")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot4")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot5")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }

            if (other.name == "Rot6")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot7")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot8")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
            if (other.name == "Rot9")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot10")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot11")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }
            if (other.name == "Rot12")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
            if (other.name == "Rot13")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot14")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot15")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot16")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot17")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }

        }

        // Level 7 markers Rot1 to Rot8 cycle through 180, 90, 0 and 270 degrees twice.
        if (GlobalData.ThisNumberLevel == 7)
        {
            if (other.name == "Rot1")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }

            if (other.name == "Rot2")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, +90f);

            }

            if (other.name == "Rot3")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot4")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
            if (other.name == "Rot5")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);

            }

            if (other.name == "Rot6")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);

            }
            if (other.name == "Rot7")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);

            }
            if (other.name == "Rot8")
            {
                transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);

            }
        }



        // A frost hit resets the slow to 0.8 seconds rather than adding to it, turns the sprite
        // blue, drops speed to 0.01 and destroys the bullet.
        if (other.tag == "FrostBullet")
        {
            TimerFrost = 0.8f;
            if (TimerFrost > 0)
            {
                GetComponent<SpriteRenderer>().color = Color.blue;
                SpeedMove = 0.01f;
            }
            Destroy(other.gameObject);
        }
        // Each Bullet hit takes 15 and destroys the bullet, so, ignoring regeneration, a
        // 250-health enemy needs 17 hits, a 400-health one 27 and a 1000-health Boss 67.
        if (other.tag == "Bullet")
        {
            HealthEnemy -= 15;
            Destroy(other.gameObject);
        }

        // An enemy reaching CreateZone costs the player 10 health and leaves without paying money;
        // ten such leaks take health from 100 to 0, which InterFace treats as a loss.
        if (other.tag == "CreateZone")
        {
            GlobalData.MyHealth -= 10;
            Destroy(Enemy);
        }



    }
}
