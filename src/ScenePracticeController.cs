/*
 * Toggles a three-part menu animation. Start disables the three animators and sets "open" to
 * false. Each call to setting enables them and flips one shared "open" flag on all three.
 */
using UnityEngine;
public class ScenePracticeController : MonoBehaviour {
    public Animator menu1, menu2, menu3, anim, anim2, anim3;

    bool open = false;

    void Start () {
	anim.enabled = false;
	anim2.enabled = false;
	anim3.enabled = false;
	anim.SetBool("open",false);
	anim2.SetBool("open",false);
	anim3.SetBool("open",false);
	}
	
void Update () {
	}
	public void setting(){
	anim.enabled = true;
	anim2.enabled = true;
	anim3.enabled = true;
        print("dfkdhfkhdkhf");
	open = !open;
	anim.SetBool("open",open);
	anim2.SetBool("open",open);
	anim3.SetBool("open",open);
	}
}
