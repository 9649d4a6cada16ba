/*
 * Tags a child as a pop-up button for ReSortButtons to place.
 */
using UnityEngine;

public class NUIFortPopButton : MonoBehaviour {

    public int ButtonOrder = 0;
}
