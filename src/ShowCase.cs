using UnityEngine;

public class ShowCase : MonoBehaviour {
		
		bool freeView;
		public GameObject Nextb;
		public GameObject Previousb;
		public GameObject Play;
		Vector3 rot;

		// Use this for initialization
		void Start () {
	
		}
		
		// Update is called once per frame
		void Update () {

		// Applied every frame, starting with freeView false. Free view hides the navigation buttons
		// and turns on camRot.
		if (freeView==false) {
			
				Nextb.SetActive(true);
				Previousb.SetActive(true);
				Play.SetActive(true);
				Camera.main.GetComponent<camRot>().enabled=false;
		}


		
		else if(freeView==true){
				Nextb.SetActive(false);
				Previousb.SetActive(false);
				Play.SetActive(false);
				Camera.main.GetComponent<camRot>().enabled=true;
		}
		}

		public void changeView(){
				freeView=!freeView;
		}
}
