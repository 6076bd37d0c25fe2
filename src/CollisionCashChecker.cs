using UnityEngine;

public class CollisionCashChecker : MonoBehaviour
{
    public int Amount;
    bool chk;
    void Start()
    {

    }


    void Update()
    {
        

    }

    void OnCollisionEnter(Collision collision)
    {
        // chk limits the payout to the first EnemyJet hit on this object, and cash counts from 0
        // if unset.
        if(collision.gameObject.tag == "EnemyJet" && !chk)
        {
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) + Amount);
            chk = true;
        }
    }
}
