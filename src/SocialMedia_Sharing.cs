/*
 * Opens Android's share chooser with a plain-text message. The subject is this GameObject's name
 * and the body is AppstoreLink. ShareOnAllAppsInstalled builds an ACTION_SEND Intent through
 * Unity's Java bridge and starts it from Unity's current activity. The AndroidJavaClass and
 * AndroidJavaObject calls work only in an Android player.
 */
using UnityEngine;

public class SocialMedia_Sharing : MonoBehaviour {

public string AppstoreLink;
public string Name;
	// Use this for initialization
	void Start () {
		
	}

	string ReplaceSpace(string val)
	{
	 return val.Replace(" " , "%20");
	}


	public void ShareOnAllAppsInstalled()
	{

		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		// The action and extra keys are read from Intent's static fields rather than written as
		// literal strings.
		intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));

			intentObject.Call<AndroidJavaObject>("setType","text/plain");
			// this.name is the GameObject's name, not the public Name field.
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_SUBJECT"),this.name);

			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"),AppstoreLink);
		
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		// Starting the Intent from the Unity player activity lets the system show the list of apps
		// that accept text.
		currentActivity.Call("startActivity",intentObject);
		
	}
}
