/*
 * Holds a battle's level and wave; Awake makes the latest instance reachable through self.
 */
using UnityEngine;

public class GameCtrl : MonoBehaviour {

	public static GameCtrl self;

	public int level;
	public int wave;

	void Awake(){
		self = this;
	}
}
