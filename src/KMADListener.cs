/*
 * An empty behaviour that booting adds as the boot object's third child.
 */
using UnityEngine;

public class KMADListener : MonoBehaviour {
}
