/*
 * An empty behaviour that booting adds as a child of the boot object.
 */
using UnityEngine;

public class KM3rdSDKManager : MonoBehaviour {
}
