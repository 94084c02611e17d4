/*
 * Copies the inspector layer name and order onto this object's Renderer at start.
 */
using UnityEngine;

public class AssignSortingLayer : MonoBehaviour {
	public int SortingOrder;
	public string LayerName = "Default";
	
	void Start () {
		gameObject.GetComponent<Renderer> ().sortingLayerName = LayerName;
		gameObject.GetComponent<Renderer> ().sortingOrder = SortingOrder;
	}
	
}
