using UnityEngine;

public class NBarrageSelectItem : MonoBehaviour
{
    public UILabel label;
    
	void OnClick()
    {
        // The payload is "playerIndex;textKey". The text key must parse as an int, or 0 is shown
        // locally.
        string value = string.Format("{0};{1}", NContainerGame.Instance.selfPlayerIndex, label.textKey);
        NRequest.RequestGamePush(NGlobal.MGame.UserID, com.norbelio.common.proto.client.EGameDataType.EGDT_Barrage, value, (err, results) =>
        {
            if (err == (int)com.norbelio.common.proto.client.EErrorType.EE_SUCCESS)
            {
                int keyValue = 0;
                int.TryParse(label.textKey, out keyValue);
                NContainerGame.Instance.SetBarrageText(NContainerGame.Instance.selfPlayerIndex, keyValue);

                NContainerGame.Instance.SetBarrageBtnState();
            }
        }, com.norbelio.common.proto.client.RoomGameType.E_RoomGameArena);
        // The selector closes right away, without waiting for the server reply. Only a successful
        // reply shows the local barrage and updates the button.
        NContainerGame.Instance.SetBarrageSelect(false);
    }
}
