using UnityEngine;

public class look_at_camp : MonoBehaviour
{

    public GameObject camp ;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt (camp.transform);
    }
    void LookAtPlayer()
    {
        transform.LookAt (camp.transform);
    }
}
