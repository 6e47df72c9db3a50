/*
 * Cycles six numbers between two lists: each frame moves the active list's first item to the
 * other, logging each move and the frame time.
 */
using UnityEngine;
using System.Collections;

public class TestArray : MonoBehaviour {
	
	private ArrayList arrayA;
	private ArrayList arrayTrash;
	private int index;
	
	// Use this for initialization
	void Start () {
		arrayA = new ArrayList();
		arrayA.Add(1);
		arrayA.Add(2);
		arrayA.Add(3);
		arrayA.Add(4);
		arrayA.Add(5);
		arrayA.Add(6);
		arrayTrash = new ArrayList();
	}
	
	// Update is called once per frame
	void Update () {
		// On the seventh frame the trash list holds 1 to 6 in order, so swapping the lists
		// restarts the same sequence.
		if(arrayA.Count == 0)
		{
			index++;
			Debug.Log("array habis, ganti ke trash yang ke " + index);
			ArrayList temp = arrayA;
			arrayA = arrayTrash;
			arrayTrash = temp;
		}
		object target = arrayA[0];
		Debug.Log("a:" + target + " array count:" + arrayA.Count);
		arrayA.Remove(target);
		arrayTrash.Add(target);
		
		Debug.Log("delta time:" + Time.deltaTime);
	}
}
