/*
 * Removes the named native banner when ADSUNLOCK is unset or zero.
 */
using UnityEngine;

public class mainmenuads : MonoBehaviour {

	void Start () {
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			admob.Admob.Instance().removeNativeBanner("Nativelarge_RIGHT");
		}
	}
	
	void Update () {
	
	}
}
