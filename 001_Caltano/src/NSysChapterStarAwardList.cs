/// <summary>
/// A chapter star award table whose only query scans the rows linearly for a chapter, type and
/// grade combination.
/// </summary>
public class NSysChapterStarAwardList : NData<NSysChapterStarAward>
{
	public override string GetFileName ()
	{
		return string.Empty;
	}

	public override string GetElementTagName ()
	{
		return "ROW";
	}

	public override void Load (string sStr)
	{
		// 设置GetElementID函数返回Element中的ID标签
		m_bID = true;
		// 调用基类继续把表的元素解析出来
		base.Load (sStr);
	}

	/// <summary>
	/// Returns the first row in table order that matches all three values, or null when none does.
	/// </summary>
	public NSysChapterStarAward GetSingleChapterStarAward (int chapter, int _type, int grade)
	{
		NSysChapterStarAward gsca = null;
		for (int i=0; i< ElementList.Count; i++) {
			NSysChapterStarAward sca = ElementList [i];
			if (sca.Chapter.Equals (chapter)) {
				if (sca.type.Equals (_type)) {
					if (sca.Grade.Equals (grade)) {
						gsca = sca;
						break;
					}
				}
			}
		}
		return gsca;
	}

}
