/*
 * Holds a public price that Start sets to zero; Update does nothing.
 */
using UnityEngine; 


public class AmmoUsedCost : MonoBehaviour
{

    public int AmmoUsedPrice;

    void Start()
    {
        AmmoUsedPrice = 0;
    }



    void Update()
    {

    }



}
