/*
 * Shows a speech bubble over a boss or pawn monster, picking a random localized line for the speak
 * type and the monster's ID. SetSpeakLabel sizes and layers the bubble by actor kind, chooses the
 * left or right bubble from the actor's side of the world, places it above the actor and schedules
 * Finish to hide it after 4 seconds. While needupdate is set, Update keeps the bubble pinned to
 * the actor each frame. Init clears the tracked actor, so Start and OnDestroy stop that tracking.
 */
using UnityEngine;

public class NMonsterSpeakItem : MonoBehaviour
{
    public GameObject m_leftDailog;//left
    public GameObject m_rightDailog;//right
    public UISprite m_leftSprite;
    public UISprite m_rightSprite;
    public UILabel m_leftLabel;//left
    public UILabel m_rightLable;//right

    private bool m_updatePos;
    private NSysMonster m_sysMonster = null;
    private NActor m_Actor = null;
    private int m_yoffset = 0;

    void Start()
    {
        Init();
    }

    //-------------------------------------
    public void Init()
    {
        m_updatePos = false;
        m_sysMonster = null;
        m_Actor = null;
        m_yoffset = 0;
    }
    //-------------------------------------
    public void OnDestroy()
    {
        Init();
    }
    //-------------------------------------
    public void SetSpeakLabel(ESpeakType speakType,NActor actor, bool needupdate)
    {
        if (actor == null)
        {
            return;
        }

        m_Actor = actor;
        // Bosses get full-size bubbles 200 units up, pawns 0.75 scale and 100 up; labels sit one
        // depth above their sprite so text draws over the bubble. Other actor types keep the
        // previous scale, offset and depths.
        if (m_Actor is NActorBoss)
        {
            m_leftDailog.transform.localScale = Vector3.one;
            m_rightDailog.transform.localScale = Vector3.one;
            m_yoffset = 200;

            m_leftSprite.depth = 19;
            m_rightSprite.depth = 19;
            m_leftLabel.depth = 20;
            m_rightLable.depth = 20;
        }
        else if (m_Actor is NActorPawn)
        {
            m_leftDailog.transform.localScale = new Vector3(0.75f,0.75f);
            m_rightDailog.transform.localScale = new Vector3(0.75f,0.75f);
            m_yoffset = 100;

            m_leftSprite.depth = 17;
            m_rightSprite.depth = 17;
            m_leftLabel.depth = 18;
            m_rightLable.depth = 18;
        }

        // The early returns below leave the scale and depth changes already applied, with no text
        // set and no Finish scheduled.
        NMonsterInfo monsterInfo = m_Actor.ActorInfo as NMonsterInfo;
        if (monsterInfo == null)
        {
            return;
        }
        m_sysMonster = NGlobal.SysMonsterList[monsterInfo.ID];
        if (m_sysMonster == null)
        {
            return;
        }

        m_updatePos = needupdate;

        // An actor left of world x = 0 gets the right-side bubble, otherwise the left one.
        if (m_Actor.transform.position.x < 0)
        {
            m_rightDailog.SetActive(true);
            m_rightDailog.animation.Play("MonsterSpeakRight");
            m_leftDailog.SetActive(false);
        }
        else
        {
            m_rightDailog.SetActive(false);
            m_leftDailog.SetActive(true);
            m_leftDailog.animation.Play("MonsterSpeakLeft");
        }

        Vector3 pos = NContainerGame.Instance.WorldToNGUIPoint(m_Actor.transform.position);
        this.gameObject.transform.position = pos;
        this.gameObject.transform.localPosition += new Vector3(0, m_yoffset, 0);

        string key = string.Empty;
        string typekey = string.Empty;
        if (speakType.Equals(ESpeakType.ESpeak_BossDead))
        {
            typekey = "sysMonster_deadDialog_";
        }
        else if (speakType.Equals(ESpeakType.ESpeak_Waiting))
        {
            typekey = "sysMonster_waitingDialog_";
        }
        else if (speakType.Equals(ESpeakType.Espeak_BossUltimateSkill))
        {
            typekey = "sysMonster_bossSkillDialog_";
        }
        else if (speakType.Equals(ESpeakType.Espeak_MonsterSkill))
        {
            typekey = "sysMonster_monsterSkillDialog_";
        }

        typekey += string.Format("{0}_", monsterInfo.ID);

        if (typekey != string.Empty)
        {
            // Random.Range with ints excludes the maximum, so the suffix is 1, 2 or 3; e.g. a
            // waiting line for monster 1005 looks up "sysMonster_waitingDialog_1005_2".
            string indexkey = Random.Range(1, 4).ToString();
            key = string.Format("{0}{1}", typekey, indexkey);
            string value = NManagerLanguage.TextByKeyAndValue(key);
            m_leftLabel.text = value;
            m_rightLable.text = value;
        }

        Invoke("Finish", 4);
    }
    //-------------------------------------
    void Update()
    {
        if (!m_updatePos || m_Actor == null)
        {
            return;
        }

        // Same placement as in SetSpeakLabel, so both must change together.
        Vector3 pos = NContainerGame.Instance.WorldToNGUIPoint(m_Actor.transform.position);
        this.gameObject.transform.position = pos;
        this.gameObject.transform.localPosition += new Vector3(0, (float)m_yoffset, 0);
    }

    //-------------------------------------
    void Finish()
    {
        m_rightDailog.SetActive(false);
        m_leftDailog.SetActive(false);
    }
}
