/*
 * Context-menu action that normalizes a tab strip. It sets every child click sound to the tab
 * sound and sizes each tab's active and inactive sprites to 110 wide and 46 or 56 high, depending
 * on isup. Only the first tab is selected. A UIGrid then lays the tabs out, and the strip moves to
 * one of two fixed local positions.
 */
using UnityEngine;

public class NTabOffset  : MonoBehaviour
{

    private NUIWidgetTab[] tabs;
    private UIPlaySound[] sounds;
    public bool isup = true;

    [ContextMenu("Execute")]
    private void Execute()
    {
        sounds = gameObject.GetComponentsInChildren<UIPlaySound>(true);
        tabs = gameObject.GetComponentsInChildren<NUIWidgetTab>(true);
        for(int i = 0;i<sounds.Length;i++)
        {
            sounds[i].mSoundType = UsuallySound.ClickTab;
        }
        if (isup)
        {

            for (int i = 0; i < tabs.Length; i++)
            {
                tabs[i].m_pActive.GetComponent<UISprite>().SetDimensions(110, 46);
                tabs[i].m_pInactive.GetComponent<UISprite>().SetDimensions(110, 46);

                // Only index 0 ends up active, so the first tab found in the hierarchy becomes the
                // selected one.
                tabs[i].State = (i == 0) ? true : false;

            }
        }
        else
        {
            for (int i = 0; i < tabs.Length; i++)
            {
                tabs[i].m_pActive.GetComponent<UISprite>().SetDimensions(110, 56);
                tabs[i].m_pInactive.GetComponent<UISprite>().SetDimensions(110, 56);

                tabs[i].State = (i == 0) ? true : false;
                
                
            }
        }

        // A UIGrid must sit on this same object, or the next line throws.
        UIGrid grid = gameObject.GetComponent<UIGrid>();
        grid.enabled = true;
        // Cells are 112 wide, leaving a 2-pixel gap between the 110-wide sprites; the grid is
        // enabled only for this one Reposition and switched off again afterwards.
        grid.cellWidth = 112;
        grid.Reposition();
        grid.enabled = false;

        if (isup)
        {
            gameObject.transform.localPosition = new Vector3(-234, 361, 0);
        }
        else
        {
            gameObject.transform.localPosition = new Vector3(234, -291, 0);
        }
    }


}
