/// <summary>
/// Hero variant of the tooltip: looks up the hero by "tipObjectId", pushes its icon and name plus a
/// language text found through a derived key, then defers to the base.
/// </summary>
public class NEventItemInfoTrial : NEventHeroInfoTrial
{
    public override void Data(NIntent data)
    {
        int tipObjectId = data.Value<int>("tipObjectId");
        NHeroInfo heroInfo = NGlobal.HeroInfoList[tipObjectId];
        data.Push("tipIcon", NManagerGame.LoadHeroIcon(heroInfo.UIIcon));
        data.Push("tipName", heroInfo.Name);

        int discriprionId = DiscriprionId(tipObjectId);
        data.Push("tipDesc",NManagerLanguage.TextByKeyAndValue(discriprionId));

        base.Data(data);
    }

    /// <summary>
    /// Builds the key by putting the digit 2 in front of the id, e.g. 1005 becomes "21005" and then
    /// 21005.
    /// </summary>
    public int DiscriprionId(int num)
    {
        string id = num.ToString();
        id = "2" + id;
        return int.Parse(id);
    }
}
