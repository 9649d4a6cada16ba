/*
 * On a tree event, reads the items stored under "_cashShopData" and passes them to the shop table.
 */
using com.norbelio.common.proto.client;

public class NRefrenseShopData : NTreeLeaf
{   
    public NShopTabelData m_tableData;
   
    protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);
        ShopItems items = this.Value<ShopItems>("_cashShopData");
        m_tableData.ModifyShopItems(items);
    }  
}
