
/// <summary>
/// Opens a rules panel: parses _commonStateType's string form to an int (0 if unparsable), casts it
/// to EUIPanelRuleState, and pushes the matching localized rule text to _ruleLabel, or an empty
/// string for any unlisted state.
/// </summary>
public class NUICommonRule : NViewBase
{

	public NUICommonRule() { }

	public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);
		var commonStateType = data.Value<object>("_commonStateType");
		int index = 0;
		int.TryParse(commonStateType.ToString(), out index);
		var stateType = (EUIPanelRuleState)index;
		var ruleString = string.Empty;
		if (stateType.Equals(EUIPanelRuleState.DemonTower_Panel))
		{
			ruleString = NManagerLanguage.TextByKeyAndValue(589);
		}
		else if (stateType.Equals(EUIPanelRuleState.Cloister_Panel))
		{
			ruleString = NManagerLanguage.TextByKeyAndValue("cloister_instruction");
		}
		else if (stateType.Equals(EUIPanelRuleState.SupperHeroLotto_Panel))
		{
			ruleString = NManagerLanguage.TextByKeyAndValue("supper_rule_string");
		}
		Push("_ruleLabel", ruleString);
	}

}
