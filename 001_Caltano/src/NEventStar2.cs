/*
 * Shows the first 'number' star objects, hides the rest, and relays out the grid.
 */
using UnityEngine;

[RequireComponent(typeof(UIGrid))]
public class NEventStar2 : MonoBehaviour
{

	public UIGrid m_grid;
	public GameObject[] m_stars;

	private int m_number;

	public void Event(int number) {
		m_number = number;
		// An out-of-range number is logged but still applied: a negative number hides every star,
		// and a larger one shows them all.
		if(m_number < 0 || m_number > m_stars.Length) {
			NDebug.LogError("EventStar2 number : {0} error!", m_number);
		}
		for(int i = 0; i < m_stars.Length; i++) {
			if(i < m_number) {
				m_stars[i].SetActive(true);
			} else {
				m_stars[i].SetActive(false);
			}
		}
		// Relays out the grid after the star objects are shown or hidden.
		m_grid.Reposition();
	}
}
