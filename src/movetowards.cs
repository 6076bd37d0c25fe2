using UnityEngine;

public class movetowards : MonoBehaviour
{

    public Transform Target;

    // Start is called before the first frame update
    void Start()
    {
        Target = GameObject.FindGameObjectWithTag("MissionComplete").transform;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, Target.position, Time.deltaTime * 15);

    }
}
