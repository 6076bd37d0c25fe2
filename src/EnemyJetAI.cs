/*
 * Steers an enemy jet inside a rectangle of local coordinates by picking a random manoeuvre at
 * intervals and easing its attitude toward that manoeuvre. Start records the starting angles and
 * calls delay every FixedTime seconds; delay schedules Decision after a random extra wait, and
 * Decision clears the direction flags and sets one. Update reads that flag each frame, moves and
 * banks the jet, then clamps it to the bounds. Decision also starts roll animations after certain
 * previous picks, and reset clears them.
 */
using UnityEngine;

public class EnemyJetAI : MonoBehaviour {

	/// <summary>
	/// Working copy of the local Euler angles; the branches ease its components and Update writes
	/// it back every frame, so the jet holds its last attitude when no flag is set.
	/// </summary>
	private Vector3 Erot;
	/// <summary>
	/// At most one of these is true at a time, since Decision clears all eight before setting one;
	/// Update tests them in a fixed order.
	/// </summary>
	bool R,L,U,D,RD,RU,LD,LU;
	/// <summary>
	/// Local bounds for x and y; movement on an axis only happens while that coordinate lies within
	/// its pair, and Update clamps afterwards.
	/// </summary>
	public float UpperY, LowerY, UpperX, LowerX;
	public Animator jet;
    public float FixedTime;
    public float RandomTime;
	void Start () {
        Erot = transform.localEulerAngles;
        // Starts at once and repeats every FixedTime seconds; each tick only schedules a Decision
        // rather than deciding itself.
        InvokeRepeating("delay", 0, FixedTime);
    }

    // Update is called once per frame
    void Update () {
		if(L)
		{
            // LerpAngle with t = Time.deltaTime closes that fraction of the remaining gap each
            // frame and handles wrap-around; at 60 fps it moves about 1/60 of the way toward a 60
            // degree roll per frame.
            Erot.z = Mathf.LerpAngle(Erot.z, 60, Time.deltaTime);
            Erot.y = Mathf.LerpAngle(Erot.y, -20, Time.deltaTime);
 
            // Sideways movement runs only while x is within the inclusive bounds; the clamp at the
            // end of Update puts x exactly on a bound, which still passes these tests, so the jet
            // can keep moving.
            if (transform.localPosition.x >= LowerX)
            {
                if (transform.localPosition.x <= UpperX)
                {
                    // Translate moves along the jet's own rotated axes, so a banked jet would also
                    // drift vertically; saving y and restoring it after the step keeps this a
                    // purely sideways move.
                    float tY = transform.localPosition.y;
                    transform.Translate(Vector3.left * Time.deltaTime * 50);
                    transform.localPosition = new Vector3(transform.localPosition.x, tY, transform.localPosition.z);
                }

            }

        }
		else if(R)
		{
            Erot.z = Mathf.LerpAngle(Erot.z, -60, Time.deltaTime);
            Erot.y = Mathf.LerpAngle(Erot.y, 20, Time.deltaTime);
 
             if(transform.localPosition.x >= LowerX)
            {
                if (transform.localPosition.x <= UpperX)
                {
                    float tY = transform.localPosition.y;
                    transform.Translate(Vector3.right * Time.deltaTime * 50);
                    transform.localPosition = new Vector3(transform.localPosition.x, tY, transform.localPosition.z);
                }
            }
   
        }
		else if(U)
		{
            Erot.x = Mathf.LerpAngle(Erot.x, -20, Time.deltaTime);
  
            if (transform.localPosition.y >= LowerY)
            {
                if (transform.localPosition.y <= UpperY)
                {
                    float tx = transform.localPosition.x;
                    // Vertical speed is 25 units per second, half the sideways 50; x is restored
                    // after the step for the same reason y is in the sideways branches.
                    transform.Translate(Vector3.up * Time.deltaTime * 25);
                    transform.localPosition = new Vector3(tx, transform.localPosition.y, transform.localPosition.z);

                }
            }
           
        }
		else if(D)
		{
            Erot.x = Mathf.LerpAngle(Erot.x, 20, Time.deltaTime);
   
            if (transform.localPosition.y >= LowerY)
            {
                if (transform.localPosition.y <= UpperY)
                {
                    float tx = transform.localPosition.x;
                    transform.Translate(Vector3.down * Time.deltaTime * 25);
                    transform.localPosition = new Vector3(tx, transform.localPosition.y, transform.localPosition.z);
                }
            }
            
        }
		else if(RU)
		{
            // Diagonal branches combine a bank with a pitch, then run the sideways and vertical
            // steps in turn, each with its own bound check.
            Erot.z = Mathf.LerpAngle(Erot.z, -60, Time.deltaTime);
            Erot.y = Mathf.LerpAngle(Erot.y, 20, Time.deltaTime);
            Erot.x = Mathf.LerpAngle(Erot.x, -20, Time.deltaTime);

            if (transform.localPosition.x >= LowerX)
            {
                if (transform.localPosition.x <= UpperX)
                {
                    float tY = transform.localPosition.y;
                    transform.Translate(Vector3.right * Time.deltaTime * 50);
                    transform.localPosition = new Vector3(transform.localPosition.x, tY, transform.localPosition.z);
                }
            }
           
            if (transform.localPosition.y >= LowerY)
            {
                if (transform.localPosition.y <= UpperY)
                {
                    float tx = transform.localPosition.x;
                    transform.Translate(Vector3.up * Time.deltaTime * 25);
                    transform.localPosition = new Vector3(tx, transform.localPosition.y, transform.localPosition.z);
                }
            }
            
        }
		else if(RD)
		{
            Erot.z = Mathf.LerpAngle(Erot.z, -60, Time.deltaTime);
            Erot.y = Mathf.LerpAngle(Erot.y, 20, Time.deltaTime);
            Erot.x = Mathf.LerpAngle(Erot.x, 20, Time.deltaTime);

            if (transform.localPosition.x >= LowerX)
            {
                if (transform.localPosition.x <= UpperX)
                {
                    float tY = transform.localPosition.y;
                    transform.Translate(Vector3.right * Time.deltaTime * 50);
                    transform.localPosition = new Vector3(transform.localPosition.x, tY, transform.localPosition.z);
                }

            }
            
            if (transform.localPosition.y >= LowerY)
            {
                if (transform.localPosition.y <= UpperY)
                {
                    float tx = transform.localPosition.x;
                    transform.Translate(Vector3.down * Time.deltaTime * 25);
                    transform.localPosition = new Vector3(tx, transform.localPosition.y, transform.localPosition.z);
                }
            }
   
        }
		else if(LU)
		{
            Erot.z = Mathf.LerpAngle(Erot.z, 60, Time.deltaTime);
            Erot.y = Mathf.LerpAngle(Erot.y, -20, Time.deltaTime);
            Erot.x = Mathf.LerpAngle(Erot.x, -20, Time.deltaTime);

            if (transform.localPosition.x >= LowerX)
            {
                if (transform.localPosition.x <= UpperX)
                {
                    float tY = transform.localPosition.y;
                    transform.Translate(Vector3.left * Time.deltaTime * 50);
                    transform.localPosition = new Vector3(transform.localPosition.x, tY, transform.localPosition.z);
                }
            }
            
            if (transform.localPosition.y >= LowerY)
            {
                if (transform.localPosition.y <= UpperY)
                {
                    float tx = transform.localPosition.x;
                    transform.Translate(Vector3.up * Time.deltaTime * 25);
                    transform.localPosition = new Vector3(tx, transform.localPosition.y, transform.localPosition.z);
                }
            }
            
        }
		else if(LD)
		{
            Erot.z = Mathf.LerpAngle(Erot.z, 60, Time.deltaTime);
            Erot.y = Mathf.LerpAngle(Erot.y, -20, Time.deltaTime);
            Erot.x = Mathf.LerpAngle(Erot.x, 20, Time.deltaTime);

            if (transform.localPosition.x >= LowerX)
            {
                if (transform.localPosition.x <= UpperX)
                {
                    float tY = transform.localPosition.y;
                    transform.Translate(Vector3.left * Time.deltaTime * 50);
                    transform.localPosition = new Vector3(transform.localPosition.x, tY, transform.localPosition.z);
                }

            }
            
            if (transform.localPosition.y >= LowerY)
            {
                if (transform.localPosition.y <= UpperY)
                {
                    float tx = transform.localPosition.x;
                    transform.Translate(Vector3.down * Time.deltaTime * 25);
                    transform.localPosition = new Vector3(tx, transform.localPosition.y, transform.localPosition.z);
                }
            }
            
        }
        // Applied after movement, so this frame's Translate used the previous frame's rotation.
        transform.localEulerAngles = Erot;
       
        // X is clamped exactly onto the bound; for example x = -0.3 with LowerX = 0 becomes 0.
        if (transform.localPosition.x <= LowerX)
            transform.localPosition = new Vector3(LowerX, transform.localPosition.y, transform.localPosition.z);
        if (transform.localPosition.x >= UpperX)
            transform.localPosition = new Vector3(UpperX, transform.localPosition.y, transform.localPosition.z);

        // Zeroing z discards the forward or backward drift that Translate along rotated axes
        // introduces, keeping the jet on its parent's z = 0 plane.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0);
        // Y is pulled 0.1 inside the bound rather than onto it, so with LowerY = 0 a jet at -0.2
        // is set to 0.1.
        if (transform.localPosition.y <= LowerY)
            transform.localPosition = new Vector3(transform.localPosition.x, LowerY+0.1f, transform.localPosition.z);
        else if(transform.localPosition.y >= UpperY)
            transform.localPosition = new Vector3(transform.localPosition.x, UpperY-0.1f, transform.localPosition.z);
    
    }
    /// <summary>
    /// Previous value of r from Decision; it starts at 0, so the first R or RU pick triggers a
    /// roll.
    /// </summary>
    int lastMove;
	void Decision()
	{
		// Integer Random.Range excludes the upper limit, so r is 0 to 7: 1 maps to R, 2, 5 and 6
		// to RU, 3 to U, and 0, 4 and 7 to LU.
		int r = Random.Range(0,8);
		// Clearing every flag first keeps Update's else-if chain from acting on a stale direction.
		R=L=U=D=RD=RU=LU=LD=false;
		if(r == 1)//R
		{
            print("....1");
            R =true;
            // A roll plays when turning right after a pick of 2, 7 or 0; the LU branches use 1, 5
            // or 6 and the MultirolingN parameter instead.
            if (lastMove == 2 || lastMove == 7 || lastMove == 0)
            {
                // reset clears this parameter 0.78 seconds later, so a later Decision can trigger
                // the roll again.
                jet.SetBool("Multiroling", true);
                if (jet.GetBool("Multiroling"))
                    Invoke("reset", 0.78f);
            }
		}
		else if(r == 2)//RU
		{
            print("....2");
            RU =true;
            if (lastMove == 2 || lastMove == 7 || lastMove == 0)
            {
                jet.SetBool("Multiroling", true);
                if (jet.GetBool("Multiroling"))
                    Invoke("reset", 0.78f);
            }
		}
		else if(r == 3)//U
		{
            print("....3");
            U =true;
		}
		else if(r == 4)//LU
		{
            print("....4");
            LU =true;
            if (lastMove == 1 || lastMove == 5 || lastMove == 6)
            {
                jet.SetBool("MultirolingN", true);
                if (jet.GetBool("MultirolingN"))
                    Invoke("reset", 0.78f);
            }
        }
		else if(r == 5)//RU
		{
            print("....5");
            RU =true;
            if (lastMove == 2 || lastMove == 7 || lastMove == 0)
            {
                jet.SetBool("Multiroling", true);
                if (jet.GetBool("Multiroling"))
                    Invoke("reset", 0.78f);
            }
            
        }
		else if(r == 6)//RU
		{
            print("....6");
            RU =true;
            if (lastMove == 2 || lastMove == 7 || lastMove == 0)
            {
                jet.SetBool("Multiroling", true);
                if (jet.GetBool("Multiroling"))
                    Invoke("reset", 0.78f);
            }
           
        }
        else if (r == 7)//LU
        {
            print("....7");
            LU = true;
            if (lastMove == 1 || lastMove == 5 || lastMove == 6)
            {
                jet.SetBool("MultirolingN", true);
                if (jet.GetBool("MultirolingN"))
                    Invoke("reset", 0.78f);
            }

        }
        else if (r == 0)//LU
        {
            print("....0");
            LU = true;
            if (lastMove == 1 || lastMove == 5 || lastMove == 6)
            {
                jet.SetBool("MultirolingN", true);
                if (jet.GetBool("MultirolingN"))
                    Invoke("reset", 0.78f);
            }

        }
        // Stored after the checks above, so those compare against the previous pick, not this one.
        lastMove = r;
      
    }
    void delay()
    {
        // Float Random.Range includes both ends, so the decision lands 0 to RandomTime seconds
        // after each tick; if RandomTime exceeds FixedTime, several decisions can be pending at
        // once.
        Invoke("Decision", Random.Range(0, RandomTime));
     
    }
    void reset()
    {
        // Both roll parameters are cleared together, whichever one was set.
        jet.SetBool("Multiroling", false);
        jet.SetBool("MultirolingN", false);
        Invoke("stopFlares", 2.8f);
    }
    void stopFlares()
    {
    }
}
