/*
 * Clicking this object asks the shared view container to destroy a view.
 */
using UnityEngine;

public class NDestroyView : MonoBehaviour 
{
	void OnClick()
	{
		NViewContainerBase.Instance.DestroyView ();
	}
}
