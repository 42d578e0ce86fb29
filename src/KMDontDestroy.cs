/*
 * Keeps a single object alive across scene loads. The first instance adds child objects holding
 * the third-party SDK manager, the ad manager and the ad listener, and any later copy is destroyed
 * at once in Awake.
 */
using UnityEngine;

public class KMDontDestroy : MonoBehaviour {	
	
	public static KMDontDestroy instance;
	void Awake(){		
		if (instance == null) {
			InitAllComponents();
			instance = this;
			GameObject.DontDestroyOnLoad(this.gameObject);
		}else{
			GameObject.DestroyImmediate(this.gameObject);
		}		
	}
	
	void InitAllComponents(){		
		KM3rdSDKManager km3rdSDKManager = KMTools.AddChild<KM3rdSDKManager>(gameObject);
		km3rdSDKManager.name = "KM3rdSDKManager";
				
		KMADManager kmADManager = KMTools.AddChild<KMADManager>(gameObject);		
	    kmADManager.name = "KMADManager";
		
		KMADListener kmADListener = KMTools.AddChild<KMADListener>(gameObject);		
	    kmADListener.name = "KMADListener";
	}
}
