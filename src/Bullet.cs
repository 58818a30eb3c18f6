/*
 * A short-lived projectile: it is destroyed after 0.4 seconds and homes on the nearest
 * Enemy-tagged object once within 3 units. Update calls FindClosestEnemy every frame, which
 * rewrites the Enemy field that Update then reads.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public GameObject Enemy;
    // Use this for initialization
    void Start()
    {
        Destroy(gameObject, 0.4f);


        Enemy = GameObject.FindGameObjectWithTag("Enemy");
    }

    // Update is called once per frame
    void Update()
    {
        FindClosestEnemy();

        if (Enemy == null)
        {
            return;
        }

        float distance = Vector3.Distance(Enemy.transform.position, transform.position);

        if (distance <= 3f)
        {
            // Moves a fifth of the remaining offset each frame on the bullet's local axes: 2 units
            // away leaves 1.6, then 1.28.
            transform.Translate(new Vector2((Enemy.transform.position.x - transform.position.x) * 0.2f, (Enemy.transform.position.y - transform.position.y) * 0.2f));
        }


    }
    void OnTriggerEnter2D(Collider2D other)
    {


        if (other.tag == "Enemy")
        {

        }

    }
    GameObject FindClosestEnemy()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Enemy");
        Enemy = null;
        float distance = Mathf.Infinity;
        foreach (GameObject go in gos)
        {
            Vector2 diff = go.transform.position - transform.position;
            // Squared distance keeps the same order as real distance without a square root.
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                Enemy = go;
                distance = curDistance;
            }
        }
        return Enemy;
    }

}
