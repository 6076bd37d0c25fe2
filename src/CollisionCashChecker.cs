using UnityEngine;

public class CollisionCashChecker : MonoBehaviour
{
    public int Amount;
    bool paid;
    void Start()
    {

    }


    void Update()
    {
        

    }

    void OnCollisionEnter(Collision collision)
    {
        // paid limits the payout to the first EnemyJet hit on this object, and cash counts from 0
        // if unset.
        if(collision.gameObject.tag == "EnemyJet" && !paid)
        {
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) + Amount);
            paid = true;
        }
    }
}
