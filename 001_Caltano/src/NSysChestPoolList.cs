/*
 * Groups chest-pool rows by Type during Load, so each type's rows can be fetched in table order.
 */
using System.Collections;
using System.Collections.Generic;

public class NSysChestPoolList : NData <NSysChestPool>
{
	// 根据type进行缓存
	private Dictionary<int, ArrayList> m_cacheTypeMap = new Dictionary<int, ArrayList> ();

	public override void Load (string sCSVString)
    {
		m_bID = true;
		base.Load (sCSVString);
		for (int i = 0; i < ElementList.Count; i++) {
			NSysChestPool chestPool = ElementList [i];
			if (!m_cacheTypeMap.ContainsKey (chestPool.Type)) {
				ArrayList items = new ArrayList ();
				items.Add (chestPool);
				m_cacheTypeMap.Add (chestPool.Type, items);
			} else {
				m_cacheTypeMap [chestPool.Type].Add (chestPool);
			}
		}
	}
	
	/// <summary>
	/// Returns the cached list itself, not a copy. An unknown type logs a warning and returns null,
	/// so callers must check for null.
	/// </summary>
	public ArrayList GetChestPoolItemsByType (int type)
    {
		if (m_cacheTypeMap.ContainsKey (type)) {
			return m_cacheTypeMap [type];
		}
		NDebug.LogWarning ("GetChestPoolItemsByType == null, type : {0}", type);
		return null;
	}

}
