/*
 * Shows one purchasable product in the VIP shop and starts its purchase. SetVipBuyItem looks the
 * product up by id, keeps the id for Buy, and picks one of two layouts. A card product (monthly,
 * lifelong or weekly) gets a texture, a card name image and the price on the price labels. Any
 * other product gets a diamond sprite and the price on the button. It then fills the descriptions
 * and places the diamond line above the description. Buy refreshes the VIP panel and activities
 * through the tree root when the purchase callback runs.
 */
using com.norbelio.common.proto.client;
using System.Collections;
using UnityEngine;

public class NVipBuyItem : MonoBehaviour
{
    public NTreeRoot m_treeRoot;

    public GameObject cornerObj;

    public UITexture m_texture;

    public UISprite m_spriteDiamondIcon;

    public UILabel m_labelName;

    public UILabel m_labelDesc;

    public UILabel m_labelDesc2;

    public UILabel m_labelButton;

    public UIButton m_buyButton;

    public UISprite m_descBg;

    public UITexture m_spriteProductCardName;

    public UILabel[] m_labelProductPrice;

    private string m_productId = string.Empty;

    public void SetVipBuyItem(string productId)
    {
        NProductInfo nProductInfo = NGlobal.ProductList.ProductInfoByProductId(productId);
        this.m_productId = productId;
        string cornerResourceName = nProductInfo.CornerResourceName;
        // The corner badge appears only for a product that has a corner name and has never been
        // bought, and each label under it shows that name.
        if (!string.IsNullOrEmpty(cornerResourceName) && NGlobal.MGame.ProductPackage.ProductBuyCount(productId) == 0)
        {
            this.cornerObj.SetActive(true);
            UILabel[] componentsInChildren = this.cornerObj.GetComponentsInChildren<UILabel>();
            for (int i = 0; i < componentsInChildren.Length; i++)
            {
                UILabel uILabel = componentsInChildren[i];
                uILabel.text = cornerResourceName;
            }
        }
        else
        {
            this.cornerObj.SetActive(false);
        }
        string formatPriceByProductId = NGlobal.MGame.ProductPackage.GetFormatPriceByProductId(productId);
        this.m_labelButton.text = formatPriceByProductId;
        if (nProductInfo.MonthlyCard || nProductInfo.LifeLongCard || nProductInfo.WeeklyCard)
        {
            this.m_labelButton.text = string.Empty;
            this.m_spriteDiamondIcon.gameObject.SetActive(false);
            this.m_texture.gameObject.SetActive(true);
            for (int j = 0; j < this.m_labelProductPrice.Length; j++)
            {
                this.m_labelProductPrice[j].text = formatPriceByProductId;
            }
            // If several card flags are set, the later checks win, so weekly overrides lifelong,
            // which overrides monthly.
            if (nProductInfo.MonthlyCard)
            {
                this.m_spriteProductCardName.mainTexture = (NManagerResources2.LoadOverseasOne("UITexture/Activity/Acbg26.png", true) as Texture);
            }
            if (nProductInfo.LifeLongCard)
            {
                this.m_spriteProductCardName.mainTexture = (NManagerResources2.LoadOverseasOne("UITexture/Activity/Acbg27.png", true) as Texture);
            }
            if (nProductInfo.WeeklyCard)
            {
                this.m_spriteProductCardName.mainTexture = (NManagerResources2.LoadOverseasOne("UITexture/Activity/Acbg49.png", true) as Texture);
            }
            this.m_texture.mainTexture = NManagerResources2.Load<Texture>(nProductInfo.IconResourceName);
        }
        else
        {
            this.m_texture.gameObject.SetActive(false);
            this.m_spriteDiamondIcon.gameObject.SetActive(true);
            this.m_spriteDiamondIcon.spriteName = nProductInfo.IconResourceName;
        }
        this.m_labelName.text = nProductInfo.Desc1;
        NDataProductPackage productPackage = NGlobal.MGame.ProductPackage;
        // An active monthly card shows the first two entries of the remaining-time list through
        // text 265; an inactive one falls back to Desc2.
        if (nProductInfo.MonthlyCard && productPackage.MonthlyCardEffect())
        {
            ArrayList monthlyLeftTimes = productPackage.GetMonthlyLeftTimes();
            this.m_labelDesc.text = NManagerLanguage.TextByKeyAndValue(265, new object[]
            {
                monthlyLeftTimes[0],
                monthlyLeftTimes[1]
            });
        }
        else if (nProductInfo.MonthlyCard)
        {
            this.m_labelDesc.text = nProductInfo.Desc2;
        }
        if (!nProductInfo.MonthlyCard)
        {
            if (nProductInfo.LifeLongCard || nProductInfo.WeeklyCard)
            {
                this.m_labelDesc.text = nProductInfo.Desc2;
            }
            else if (productPackage.ProductBuyCount(this.m_productId) < nProductInfo.LimitTimes)
            {
                this.m_labelDesc.text = nProductInfo.Desc2;
                this.m_labelDesc.text += NManagerLanguage.TextByKeyAndValue(267, new object[0]);
            }
            else
            {
                this.m_labelDesc.text = string.Empty;
            }
        }
        if (!NGlobal.MGame.ClientConfigState(ClientConfigType.HideDiamond))
        {
            this.m_labelDesc2.text = NManagerLanguage.TextByKeyAndValue(1958, new object[]
            {
                nProductInfo.Diamond.ToString()
            });
        }
        else
        {
            this.m_labelDesc2.text = string.Empty;
        }
        // The diamond line takes the description's y, moved up 24 units when the description has
        // text; for example, a description at y = -10 puts it at 14. With no description the
        // background is hidden and the line takes the description's place.
        float x = this.m_labelDesc2.transform.localPosition.x;
        float num = this.m_labelDesc.transform.localPosition.y;
        if (string.IsNullOrEmpty(this.m_labelDesc.text))
        {
            this.m_descBg.alpha = 0f;
        }
        else
        {
            num += 24f;
            this.m_descBg.alpha = 1f;
        }
        this.m_labelDesc2.transform.localPosition = new Vector3(x, num, 0f);
        if (nProductInfo.MonthlyCard || nProductInfo.LifeLongCard || nProductInfo.WeeklyCard)
        {
            this.m_buyButton.normalSprite = "c3cj14";
        }
        else
        {
            this.m_buyButton.normalSprite = "c3cj14_1";
        }
    }

    public void Buy()
    {
        // The callback pushes both refresh events to the tree root, and logs a recharge event only
        // while the VIP welfare view is running.
        NGlobal.MGame.ProductPackage.Buy(this.m_productId, delegate
        {
            this.m_treeRoot.Push("_refreshVipPanel", null);
            this.m_treeRoot.Push("_refreshActvity", null);
            if (NContainerLobby.Instance.IsRunView("UILuaVipWelfare"))
            {
                NToLuaInterface.LogEvent("VipWelfare_Recharge_Succeed");
            }
        });
    }
}
