/*
 * Declares integer-backed enums for activity goals, actor stats, award kinds, chat, client
 * settings, error codes, talents, events and guild and guild-battle states. There is no logic
 * here, so every meaning a caller relies on lives in the numeric values. Many enums give two or
 * more names to one value, and such names are the same value at run time: they compare equal, cast
 * to the same integer, and only one of them can appear as a case label in a switch. No enum
 * carries [Flags], so each value is a single code, and casting an integer that no member lists
 * still succeeds and yields an unnamed value.
 */
namespace com.norbelio.common.proto.client
{
    /// <summary>
    /// Values are not dense: no member is 6 or 31, and nothing lies between 57 and 99, so an
    /// integer read into this type may be unnamed; Enum.IsDefined separates listed codes from gaps,
    /// and a switch over it needs a default branch for them.
    /// </summary>
    public enum ActivityType
    {
        /// <summary>
        /// NONE is 0, so a default or unset ActivityType reads as NONE.
        /// </summary>
        NONE = 0,
        LOGIN_COUNT = 1,
        LEVEL_NUM = 2,
        USER_RANK = 3,
        PLAYER_CARD_QUALITY_UP_NUM = 4,
        SPECIFY_CARD = 5,
        PLAYER_CARD_NUM = 7,
        BUY_GOLD_COUNT = 8,
        ANY_LEVEL_COUNT = 9,
        ANY_ELITE_LEVEL_COUNT = 10,
        ANY_SUPER_LEVEL_COUNT = 11,
        SKILL_CONSUME_COUNT = 12,
        GET_REWARD = 13,
        REACH_LEVEL_ID = 14,
        BUY_HEART = 15,
        BUY_RMB = 16,
        CONSUME_RMB = 17,
        VERSION_NUM = 18,
        GOAL_STAR_CARD = 19,
        TIME_LEVEL_COUNT = 20,
        HERO_TRIAL_COUNT = 21,
        SELF_COMPETITION_COUNT = 22,
        LOTTO_COUNT = 23,
        SOCIETY_DISPATCH_HERO_COUNT = 24,
        SEARCH_BOX_TREASURE_COUNT = 25,
        VIP_FREE_TICKET = 26,
        MONTH_AWARDS = 27,
        ANY_BECOME_LEVEL_COUNT = 28,
        ANY_DEMON_TOWER_COUNT = 29,
        GOAL_DEMON_TOWER_COUNT = 30,
        /// <summary>
        /// CLOISTER_COUNT is 32 and does not equal ACTIVITY_TYPE_CLOISTER_COUNT further down, which
        /// is 193, so code that checks one name will not match a value stored under the other.
        /// </summary>
        CLOISTER_COUNT = 32,
        COMPETITION_HISTORY_MAX_RANK = 33,
        MPVE_NUM = 34,
        ANY_TALENT_QUALITY_UP_NUM = 35,
        ANY_RUNE_PUT_ACTOR = 36,
        DEMON_TOWER_AT_POINT = 37,
        DEMON_TOWER_MAX_HISTORY_LAYER = 38,
        ANY_CARD_LEVEL_UP_TIME = 39,
        ANY_CARD_QUALITY_UP_TIME = 40,
        LIFE_LONG_CARD = 41,
        /// <summary>
        /// START_JUNGLING is 42, while START_JUNGING (one letter shorter) is 150, so the two
        /// spellings are different codes.
        /// </summary>
        START_JUNGLING = 42,
        COST_GOLD = 43,
        GOLD_LOTTO_TIME = 44,
        RMB_LOTTO_TIME = 45,
        DEMON_TOWER_HISTORY_TOTAL_LAYERS = 46,
        PRACTICE_COUNT = 47,
        DAILY_TALENT_TASK = 48,
        SELF_APVP_COUNT = 49,
        CLICK_SHARED_URL = 50,
        INVITEE_CREATE_ACCOUNT = 51,
        INVITEE_RANK_TO = 52,
        HOLY_WEAPON_RANK_UP = 53,
        HOLY_WEAPON_LOTTO = 54,
        HOLY_WEAPON_ONE_ACTOR_STAR_UP = 55,
        HOLY_WEAPON_STAR_UP = 56,
        HOLY_WEAPON_ACTIVITY_FINISH = 57,
        CEREMONY_OVER_NUM = 99,
        MONTH_RENEW = 100,
        TWICE_LEVEL_ID = 101,
        TWICE_ACTOR_QUALITY = 102,
        ANY_NIGHTMARE_LEVEL_COUNT = 103,
        WEEK_CARD = 105,
        /// <summary>
        /// ACTIVITY_TYPE_TWICE_LEVEL_ID is 106, not the 101 of TWICE_LEVEL_ID, and AT_TeamLevel
        /// below reuses 106, so AT_TeamLevel and ACTIVITY_TYPE_TWICE_LEVEL_ID are one value.
        /// </summary>
        ACTIVITY_TYPE_TWICE_LEVEL_ID = 106,
        /// <summary>
        /// ACTIVITY_TYPE_CONSUME_RMB is 107, CONSUME_RMB is 17 and AT_ConsumeRMB is 165: three
        /// separate values, so a test against one never matches the others.
        /// </summary>
        ACTIVITY_TYPE_CONSUME_RMB = 107,
        AT_BEMASTER = 108,
        AT_UPLEVEL = 109,
        AT_COLLECTCARD = 110,
        AT_GOLDROB = 111,
        AT_COVENANT = 112,
        AT_LEGION = 113,
        AT_INTERNSHIP = 114,
        AT_TASK = 115,
        AT_STAMINA = 116,
        AT_LUCKYADV = 117,
        AT_UESSOVERCOUNT = 118,
        AT_ARENATIMESCOST = 119,
        AT_ARENATIMES = 120,
        AT_STRIPGOLD = 121,
        AT_BecomeAdvance = 122,
        /// <summary>
        /// AT_TOWER and AT_Tower further down differ only in letter case and both hold 123, so
        /// either name parses or converts to the same value.
        /// </summary>
        AT_TOWER = 123,
        ACTIVITY_TYPE_APVP_COUNT = 124,
        ACTIVITY_TYPE_BECOME_LEVEL = 125,
        ACTIVITY_TYPE_NIGHTMARE = 126,
        ACTIVITY_TYPE_VERSION = 127,
        ACTIVITY_TYPE_LOGIN = 128,
        ACTIVITY_TYPE_OWN_CARD = 129,
        ACTIVITY_TYPE_ANY_LEVEL = 130,
        ACTIVITY_TYPE_ELITE_LEVEL = 131,
        ACTIVITY_TYPE_PATA_LEVEL_COUNT = 132,
        ACTIVITY_TYPE_TWICE_ACTOR_QUALITY = 133,
        ACTIVITY_TYPE_PATA_LEVEL_ID = 134,
        ACTIVITY_TYPE_SKILL = 135,
        ACTIVITY_TYPE_MONTH_AWARDS = 136,
        ACTIVITY_TYPE_CARDS = 137,
        ACTIVITY_TYPE_COMPETITION = 138,
        ACTIVITY_TYPE_LOTTO = 139,
        ACTIVITY_TYPE_CARD_STAR = 140,
        ACTIVITY_TYPE_RANK = 141,
        ACTIVITY_TYPE_WEEK_CARD = 142,
        ACTIVITY_TYPE_VIP_TICKET = 143,
        ACTIVITY_TYPE_MONTH_RENEW = 144,
        ACTIVITY_TYPE_BUY_GOLD = 145,
        ACTIVITY_TYPE_REACH_LEVEL = 146,
        ACTIVITY_TYPE_HERO_TRIAL = 147,
        ACTIVITY_TYPE_LIFELONG = 148,
        ACTIVITY_TYPE_PURCHASE_ONETIME = 149,
        /// <summary>
        /// START_JUNGING takes 150, the same value AT_StarJungle holds below.
        /// </summary>
        START_JUNGING = 150,
        ANY_CARD_LEVELUP = 151,
        ANY_CARD_ADVANCE_NUM = 152,
        PAGODA_LAYER = 153,
        ACTIVITY_TYPE_LEVEL = 154,
        ACTIVITY_TYPE_BUY_HEART = 155,
        ACTIVITY_TYPE_CARD_QUALITY = 156,
        ACTIVITY_TYPE_GET_REWARD = 157,
        ACTIVITY_TYPE_TALENT_POINT_ADVANCE_COUNT = 158,
        ACTIVITY_TYPE_SEARCH_BOX_TREASUER = 159,
        ACTIVITY_TYPE_SOCIETY_DISPATCH_HERO = 160,
        AT_PlayerLevel = 161,
        /// <summary>
        /// ACTIVITY_TYPE_SUPER_LEVEL is 162, which AT_CountryLevel below reuses;
        /// ANY_SUPER_LEVEL_COUNT is a separate value, 11.
        /// </summary>
        ACTIVITY_TYPE_SUPER_LEVEL = 162,
        /// <summary>
        /// From here many members reuse values set above: AT_BuyGold matches ACTIVITY_TYPE_BUY_GOLD
        /// at 145, AT_Level matches ACTIVITY_TYPE_LEVEL at 154, and AT_APVP matches
        /// ACTIVITY_TYPE_APVP_COUNT at 124. Names sharing a value cannot both be case labels in one
        /// switch, and ToString on such a value may print any one of its names.
        /// </summary>
        AT_BuyGold = 145,
        /// <summary>
        /// AT_BuyDiamond is 192, and ACTIVITY_TYPE_BUY_RMB at the end is also 192, while BUY_RMB is
        /// 16; only the first two are the same value.
        /// </summary>
        AT_BuyDiamond = 192,
        AT_ConsumeRMB = 165,
        AT_BuyHeart = 155,
        AT_Level = 154,
        AT_TeamLevel = 106,
        AT_NormalLevelCount = 130,
        AT_EliteLevelCount = 131,
        /// <summary>
        /// AT_EliteEvent (171), AT_OldClassDungeon (173), AT_Event (174) and AT_Draw (176) hold
        /// values that no earlier member holds; 172 and 175 are left unnamed.
        /// </summary>
        AT_EliteEvent = 171,
        AT_CountryLevel = 162,
        AT_OldClassDungeon = 173,
        AT_Event = 174,
        AT_SupplierSP = 135,
        AT_Draw = 176,
        AT_CollectCardCount = 137,
        AT_HeroUpgrad = 151,
        AT_CardMaxStarCount = 140,
        AT_Upgrad = 152,
        AT_QualityCardCount = 156,
        /// <summary>
        /// AT_MaxQualityCardCount is 182, distinct from AT_QualityCardCount at 156.
        /// </summary>
        AT_MaxQualityCardCount = 182,
        AT_LottoCount = 139,
        AT_Competition = 138,
        AT_APVP = 124,
        AT_Cloister = 193,
        AT_TalentAdvanceAndAddPoint = 158,
        AT_StarJungle = 150,
        AT_Tower = 123,
        /// <summary>
        /// AT_SoulPataMaxLayer, AT_StarChallenge and AT_HeroAwakenDungeon take 189 to 191, values
        /// no other member of this enum holds.
        /// </summary>
        AT_SoulPataMaxLayer = 189,
        AT_StarChallenge = 190,
        AT_HeroAwakenDungeon = 191,
        ACTIVITY_TYPE_BUY_RMB = 192,
        /// <summary>
        /// ACTIVITY_TYPE_CLOISTER_COUNT repeats AT_Cloister's 193, so those two names are one
        /// value.
        /// </summary>
        ACTIVITY_TYPE_CLOISTER_COUNT = 193,
        /// <summary>
        /// ACTIVITY_TYPE_TIME_LEVEL (194) is not the value of TIME_LEVEL_COUNT (20); FACEBOOK_TWEET
        /// at 195 is the largest value in this enum.
        /// </summary>
        ACTIVITY_TYPE_TIME_LEVEL = 194,
        FACEBOOK_TWEET = 195,
    }

    /// <summary>
    /// Starts at 1 and runs without gaps to 19, with no member at 0, so default(ActorItem) is an
    /// unnamed 0.
    /// </summary>
    public enum ActorItem
    {
        STR = 1,
        DEX = 2,
        INT = 3,
        BLOOD = 4,
        PHYSICAL_ATTACK = 5,
        MAGIC_ATTACK = 6,
        PHYSICAL_DEFENCE = 7,
        MAGIC_DEFENCE = 8,
        PHYSICAL_CRITICAL = 9,
        MAGIC_CRITICAL = 10,
        PHYSICAL_PENETRATE = 11,
        MAGIC_PENETRATE = 12,
        PHYSICAL_STEALLIFE = 13,
        MAGIC_STEALLIFE = 14,
        SPEED = 15,
        RECOVER_BLOOD = 16,
        RECOVER_ANGER = 17,
        PHYSICAL_OFF = 18,
        MAGIC_OFF = 19
    }

    /// <summary>
    /// No member is 0, so a default BecomeSubType is unnamed; EMEGENT (1) and BST_EMERGENT (3) are
    /// distinct values despite the near-identical spelling.
    /// </summary>
    public enum BecomeSubType
    {
        EMEGENT = 1,
        NOT_EMEGENT = 2,
        BST_EMERGENT = 3,
        POWER_DUNGEON = 4,
    }

    /// <summary>
    /// BT_MONSTER and BT_BOSS reuse 1 and 2, so they equal BT_SIMPLE and BT_FIERCE; BTT_Boss (3),
    /// BT_BOSS (2) and BossType_Boss (6) are three different values, so matching one Boss-named
    /// member does not catch the others.
    /// </summary>
    public enum BossType
    {
        /// <summary>
        /// BT_NONE is 0, so an unset BossType reads as BT_NONE.
        /// </summary>
        BT_NONE = 0,
        BT_SIMPLE = 1,
        BT_FIERCE = 2,
        BTT_Boss = 3,
        BT_MONSTER = 1,
        BT_BOSS = 2,
        BossType_Boss = 6,
        BossType_penglai = 7,
    }

    public enum ChapterStarAwardType
    {
        NONE_GRADE = 0,
        FIRST_GRADE = 1,
        SECOND_GRADE = 2,
        THIRD_GRADE = 3,
        /// <summary>
        /// CST_First is 4 and CST_Third is 5, not the 1 and 3 of FIRST_GRADE and THIRD_GRADE, so
        /// the two naming sets do not compare equal.
        /// </summary>
        CST_First = 4,
        CST_Third = 5,
    }

    /// <summary>
    /// Eight names cover only three values: each WORLD or World name is 1, each SYSTEM or System
    /// name is 2, and each GUILD or Guild name is 3, so code may compare against any name of a
    /// value interchangeably.
    /// </summary>
    public enum ChatRoomType
    {
        ChatMsgType_WORLD = 1,
        ChatMsgType_SYSTEM = 2,
        ChatMsgType_GUILD = 3,
        ChatRoomTypeGuildRoom = 3,
        ChatRoomTypeSystem = 2,
        ChatRoomTypeWorld = 1,
        CRT_Guild = 3,
        CRTGuild = 3,
    }

    /// <summary>
    /// ChatTypePublic, CT_Guild and CTGuild are all 3, so a value of 3 cannot show which of the
    /// three names was meant.
    /// </summary>
    public enum ChatType
    {
        ChatType_User = 1,
        ChatType_Room = 2,
        ChatTypePublic = 3,
        CT_Guild = 3,
        CTGuild = 3,
    }

    /// <summary>
    /// Values run from 1 to 13 with no gaps and none at 0.
    /// </summary>
    public enum ClientConfigType
    {
        APP_REVIEW = 1,
        IAP = 2,
        HideDiamond = 3,
        CCT_ChangeTips = 4,
        HIDE_SUPER_TASK = 5,
        CT_Display_Vip_Function = 6,
        CCT_BAN_MATCH = 7,
        HERO_PUSH = 8,
        Test = 9,
        IS_RECRUIT = 10,
        GST_CONFIG_NOGUEST_MESSAGE = 11,
        ClientConfigType_TianWang = 12,
        SERVER_CONFIG_VIP = 13,
    }

    /// <summary>
    /// Three success names exist, but only CloisterError_SUCCESS is 0; E_CLOISTER_SUCCESS is 4 and
    /// CLOISTER_SUCCESS is 7. Likewise, the RMB_LESS names are 2, 5 and 8. A check for one of these
    /// does not match the others, and a test of value == 0 finds only the first success name.
    /// </summary>
    public enum CloisterErrorEnum
    {
        CloisterError_SUCCESS = 0,
        CloisterError_TIME_LESS = 1,
        CloisterError_RMB_LESS = 2,
        CloisterError_VIP_LESS = 3,
        E_CLOISTER_SUCCESS = 4,
        E_CLOISTER_RMB_LESS = 5,
        E_CLOISTER_NO_RESET_CARD = 6,
        CLOISTER_SUCCESS = 7,
        RMB_LESS = 8,
        NO_RESET_CALL = 9,
    }

    /// <summary>
    /// Many names share values: RMB, Rmb and rmb are 1, GOLD and Gold are 2, ITEM and Item are 10,
    /// POWER and Power are 12, and EXP and Exp are 14. Other gold-named members hold values of
    /// their own, for example COMMON_AWARD_TYPE_GOLD 105, CAT_GOLD 123, AT_GOLD 164 and PLAYER_GOLD
    /// 178, so a test written against one of these names does not match the others.
    /// </summary>
    public enum CommonAwardType
    {
        /// <summary>
        /// NONE_TYPE and None are both 0, which is also the value of a default CommonAwardType.
        /// </summary>
        NONE_TYPE = 0,
        RMB = 1,
        GOLD = 2,
        ARENA_CURRENCY = 3,
        REMOTE_CURRENCY = 4,
        GUILD_CURRENCY = 5,
        BECOME_CURRENCY = 6,
        DEMON_TOWER_CURRENCY = 7,
        APVP_CURRENCY = 8,
        GHOST_CURRENCY = 9,
        ITEM = 10,
        ACTOR = 11,
        POWER = 12,
        COURAGE_CURRENCY = 13,
        EXP = 14,
        /// <summary>
        /// Values jump from 14 to 100 here, so 15 to 99 have no name.
        /// </summary>
        ACTOR_GHOST = 100,
        CAT_ITEM = 101,
        VIP_EXP = 102,
        CAT_Stuff = 103,
        CAT_Card = 104,
        /// <summary>
        /// CAT_Item repeats CAT_ITEM's 101, while CAT_CAT_ITEM (118) and CommonAwardType_ITEM (119)
        /// are separate values and ITEM is 10.
        /// </summary>
        CAT_Item = 101,
        COMMON_AWARD_TYPE_GOLD = 105,
        COMMON_AWARD_TYPE_RMB = 106,
        COMMON_AWARD_TYPE_COMING = 107,
        COMMON_AWARD_TYPE_RUNECOIN = 108,
        COMMON_AWARD_TYPE_HERO = 109,
        COMMON_AWARD_TYPE_SP = 110,
        COMMON_AWARD_TYPE_SOUL = 111,
        COMMON_AWARD_TYPE_WARRIORATTACK = 112,
        COMMON_AWARD_TYPE_BECOME_DUST = 113,
        COMMON_AWARD_TYPE_REPUTATION = 114,
        COMMON_AWARD_TYPE_LINEARPRACTICEKEY = 115,
        COMMON_AWARD_TYPE_JUNGLE = 116,
        /// <summary>
        /// Gold and Rmb are the same values as GOLD and RMB above, not new codes.
        /// </summary>
        Gold = 2,
        Rmb = 1,
        /// <summary>
        /// Stuff takes 117, the value stuff repeats below; COMMON_AWARD_TYPE_STUFF and
        /// CommonAwardType_Stuff are 150 and CAT_Stuff is 103, so several unequal values carry
        /// Stuff names.
        /// </summary>
        Stuff = 117,
        CAT_CAT_ITEM = 118,
        CommonAwardType_ITEM = 119,
        CommonAwardType_ACTOR = 120,
        CommonAwardType_COIN = 121,
        CommonAwardType_MONEY = 122,
        CAT_GOLD = 123,
        CAT_RMB = 124,
        CAT_CONTESTSTONE = 125,
        CAT_BECOMESTONE = 126,
        CAT_GODSTONE = 127,
        CAT_DEMON_TOWER_STONE = 128,
        CAT_ANTISACRASTONE = 129,
        CAT_GUILD_MONEY = 130,
        CAT_GHOST_STONE = 131,
        /// <summary>
        /// CAT_Diamond is 132, while DIAMOND and Diamond are 136.
        /// </summary>
        CAT_Diamond = 132,
        /// <summary>
        /// CAT_Gold repeats CAT_GOLD's 123.
        /// </summary>
        CAT_Gold = 123,
        CommonAwardTypeExp = 133,
        CAT_UNDER = 134,
        CARD = 135,
        DIAMOND = 136,
        AwardCompetitionGold = 137,
        AwardBecomeGold = 138,
        AwardGoodGold = 139,
        AwardGold = 140,
        AwardRmb = 141,
        AwardDemonTowerGold = 142,
        AwardApvpGold = 143,
        AwardGuildGold = 144,
        AwardGhostGold = 145,
        /// <summary>
        /// stuff and card differ from Stuff and CARD only in letter case and hold the same values,
        /// 117 and 135; rmb matches RMB at 1.
        /// </summary>
        stuff = 117,
        card = 135,
        coin = 146,
        rmb = 1,
        /// <summary>
        /// rmb_bind is 147, a value of its own, not 1 like rmb.
        /// </summary>
        rmb_bind = 147,
        COAT_YUAN_BAO = 148,
        COAT_GOLD = 149,
        COMMON_AWARD_TYPE_STUFF = 150,
        COMMON_AWARD_TYPE_JOKER = 151,
        ItemType = 152,
        COMMON_AWARD_GOLD = 153,
        COMMON_AWARD_STUFFINFO = 154,
        COMMON_AWARD_GOD = 155,
        /// <summary>
        /// CommonAwardType_Gold and CommonAwardType_RMB reuse 105 and 106, the values of
        /// COMMON_AWARD_TYPE_GOLD and COMMON_AWARD_TYPE_RMB.
        /// </summary>
        CommonAwardType_Gold = 105,
        CommonAwardType_GodGold = 156,
        CommonAwardType_Stuff = 150,
        CommonAwardType_CompetitionGold = 157,
        CommonAwardType_BecomeGold = 158,
        CommonAwardType_RMB = 106,
        CommonAwardType_MonstersGold = 159,
        CommonAwardType_ComGhosty = 160,
        CommonAwardType_GvgGold = 161,
        CommonAwardType_GhostGold = 162,
        ELEMENT = 163,
        Item = 10,
        /// <summary>
        /// These AT_ members belong to CommonAwardType and share nothing with ActivityType's AT_
        /// members: here AT_APVP is 170, while there it is 124. The enums are different types, so a
        /// value must be cast through int to compare across them, and the numbers then mean
        /// different things.
        /// </summary>
        AT_GOLD = 164,
        AT_RMB = 165,
        AT_PVPCURRENCY = 166,
        AT_GIRL_GOLD = 167,
        AT_GODGOLD = 168,
        AT_MAGICTOWERGOLD = 169,
        AT_APVP = 170,
        AT_GUILD = 171,
        AT_GHOST_PIECE = 172,
        /// <summary>
        /// ARENA_CREDIT is 173; 174 has no name in this enum, and Heart follows at 175.
        /// </summary>
        ARENA_CREDIT = 173,
        None = 0,
        Diamond = 136,
        Power = 12,
        Heart = 175,
        Exp = 14,
        Guild = 176,
        Honner = 177,
        PLAYER_GOLD = 178,
        GOD_GOLD = 179,
        CARD_STUFF = 180,
        /// <summary>
        /// CommonAwardType_Actor repeats CommonAwardType_ACTOR's 120, while ACTOR itself is 11.
        /// </summary>
        CommonAwardType_Actor = 120,
        /// <summary>
        /// CommonAwardType_Gem, at 181, is the largest value in this enum.
        /// </summary>
        CommonAwardType_Gem = 181,
    }

    /// <summary>
    /// Starts at 0, so a default DonateType is DONATE_GET.
    /// </summary>
    public enum DonateType
    {
        DONATE_GET = 0,
        DONATE_FREE = 1,
        DONATE_GOLD = 2,
        DONATE_RMB = 3,
        DONATE_GUILDCURRENCY = 4
    }

    /// <summary>
    /// Values run from 1 to 5 with none at 0, so a default value is unnamed.
    /// </summary>
    public enum DoubleEventSubType
    {
        DOUBLE_PRACTICE_ELPHYSIC_ITEM = 1,
        DOUBLE_PRACTICE_ELMAGIC_ITEM = 2,
        DOUBLE_PRACTICE_ELGOLD_ITEM = 3,
        DOUBLE_PRACTICE_ELEXP_ITEM = 4,
        DOUBLE_PVE_ITEM = 5
    }

    public enum EClassType
    {
        // tank
        Tank,
        // 战士
        Warrior,
        // 射手
        Shooter,
        Sorceress,
        /// <summary>
        /// Null takes 4 from its position, not 0, so default(EClassType) is Tank.
        /// </summary>
        Null,
        /// <summary>
        /// Tank through Null fill 0 to 4 by position, and the explicit values go on from 5, so no
        /// two members share a value; inserting a member before Null would move Null to 5 and make
        /// it equal to ECT_Remote.
        /// </summary>
        ECT_Remote = 5,
        ECT_Melee = 6,
        ECT_Assist = 7,
        ECT_Magic = 8,
        ECT_Undefined = 9,
    }

    public enum EDeviceType
    {
        /// <summary>
        /// None, IOS and Android take 0, 1 and 2 by position.
        /// </summary>
        None,
        IOS,
        Android,
        DeviceType_Pc = 3,
        /// <summary>
        /// iOS and EDT_IOS are pinned to 1, the positional value of IOS, so all three are one
        /// value; a member inserted before IOS would move IOS to 2 while these two stayed at 1.
        /// </summary>
        iOS = 1,
        EDT_IOS = 1,
    }

    /// <summary>
    /// Two numbering sets sit side by side: the E-prefixed codes below 10 and the EGDT_ codes in
    /// the 200s are different values, for example EAim is 1 and EGDT_Aim is 208, and EBarrage is 7
    /// while EGDT_Barrage is 211, so a switch on one set does not match the other.
    /// </summary>
    public enum EGameDataType
    {
        ESyncData = 0,
        EAim = 1,
        EAttack = 2,
        /// <summary>
        /// No member is 3, so EExit follows EAttack at 4.
        /// </summary>
        EExit = 4,
        EQuit = 5,
        EOther = 6,
        EBarrage = 7,
        EUIUseSkill = 8,
        EStepActor = 9,
        ESyncOwnedCard = 100,
        ESyncEnterGame = 101,
        EMPVPWait = 200,
        EMPVPConfirmCard = 201,
        EGDT_MultiMPVEClientRoomInfo = 202,
        EGDT_MutiMPVELevelStart = 203,
        /// <summary>
        /// EGT_Battle repeats the 203 of EGDT_MutiMPVELevelStart, and nothing is 204 or 205.
        /// </summary>
        EGT_Battle = 203,
        EGDT_UseSkill = 206,
        EGDT_SyncData = 207,
        EGDT_Aim = 208,
        EGDT_Attack = 209,
        EGDT_StepActor = 210,
        EGDT_Barrage = 211,
        /// <summary>
        /// GameBarrage repeats EGDT_Barrage's 211.
        /// </summary>
        GameBarrage = 211,
        WAIT_OVER = 212,
        CONFIRM_CARD = 213,
    }

    public enum ETalentAddType
    {
        TALENT_SCSU = 1,
        TALENT_SCCU = 2
    }

    /// <summary>
    /// Values run from 0 to 6 without gaps, so PATTACK is the default.
    /// </summary>
    public enum ETalentAttrOffsetType
    {
        PATTACK = 0,
        MATTACK = 1,
        PDEFENCE = 2,
        MDEFENCE = 3,
        PCRITICAL = 4,
        MCRITICAL = 5,
        HP = 6
    }

    /// <summary>
    /// Values 1 to 6 and 20 to 33 are named, while 7 to 19 are unnamed.
    /// </summary>
    public enum ETalentAttrType
    {
        TALENT_A_TANK_ATTACK = 1,
        TALENT_A_WARRIOR_ATTACK = 2,
        TALENT_A_RANGE_ATTACK = 3,
        TALENT_D_TANK_DEFEND = 4,
        TALENT_D_WARRIOR_DEFEND = 5,
        TALENT_D_RANGE_DEFEND = 6,
        TALENT_A_TANK_TO_WARRIOR_DAMAGE = 20,
        TALENT_A_RANGE_TO_TANK_DAMAGE = 21,
        TALENT_A_WARRIOR_TO_RANGE_DAMAGE = 22,
        TALENT_A_GOD_ROAD_DAMAGE = 23,
        TALENT_A_CLOISTER_DAMAGE = 24,
        TALENT_A_COMPETITION_DAMAGE = 25,
        TALENT_A_ALL_CAREER_DAMAGE = 26,
        TALENT_D_TANK_TO_WARRIOR_DAMAGE = 27,
        TALENT_D_RANGE_TO_TANK_DAMAGE = 28,
        TALENT_D_WARRIOR_TO_RANGE_DAMAGE = 29,
        TALENT_D_GOD_ROAD_DAMAGE = 30,
        TALENT_D_CLOISTER_DAMAGE = 31,
        TALENT_D_COMPETITION_DAMAGE = 32,
        TALENT_D_ALL_CAREER_DAMAGE = 33
    }

    public enum ETalentSubType
    {
        /// <summary>
        /// TALENT_NONE is 0 and so is the default.
        /// </summary>
        TALENT_NONE = 0,
        /// <summary>
        /// The four aliases below are defined from TALENT_ATTACK and TALENT_DEFEND rather than from
        /// literals, so changing either literal moves its aliases with it.
        /// </summary>
        TALENT_ATTACK = 1,
        TALENT_DEFEND = 2,
        // The game's other names of the two talent kinds: the static table's sub type (ATTACK, DEFENCE)
        // and a player talent's (ETST_*) are compared as one kind.
        ETST_Attack = TALENT_ATTACK,
        ETST_Defence = TALENT_DEFEND,
        ATTACK = TALENT_ATTACK,
        DEFENCE = TALENT_DEFEND,
    }

    /// <summary>
    /// SUCCESS is 0, so an unset or default EquipItemResult reads as SUCCESS.
    /// </summary>
    public enum EquipItemResult
    {
        SUCCESS = 0,
        EQUIPED_ITEM = 1,
        NOT_HAVE_ITEM = 2,
        ITEM_NOT_MATCH = 3,
        LEVEL_LIMIT = 4
    }

    /// <summary>
    /// No code is 0, so default(ErrorCode) has no name. Codes are sparse, from 1 to 110122 with
    /// wide gaps, and grouped by number (guild codes from 346 to 391, competition codes from 400 to
    /// 410, guild battle codes from 1120 to 1170). New codes must avoid every listed value, because
    /// a repeated value is allowed and would silently equal the existing member.
    /// </summary>
    public enum ErrorCode
    {
        SERVER_ERROR = 1,
        RMB_NOT_ENOUGH = 2,
        GOLD_NOT_ENOUGH = 3,
        /// <summary>
        /// No code is 4.
        /// </summary>
        HEART_NOT_ENOUGH = 5,
        MOP_UP_NOT_ENOUGH = 6,
        PAY_FAILED = 7,
        ITEM_NOT_ENOUGH = 8,
        MAX_LEVEL = 9,
        NOT_BUY_MORE = 10,
        GAME_LEVEL_OVER_LIMIT_NUM = 11,
        ELITE_LEVEL_STILL_HAVE_ONE = 12,
        ELITE_LEVEL_OVER_BUY_NUM = 13,
        NOT_ELITE_LEVEL = 14,
        ACTOR_MAX_STAR = 15,
        ACTOR_MAX_RANK = 16,
        SHOP_ITEM_WRONG = 17,
        SHOP_BUY_NUM_IS_MAX = 18,
        NOT_THREE_STAR_PASS_LEVEL = 19,
        PRACTICE_DAILY_COUNT_EXHAUST = 20,
        LEVEL_RANK_LIMITED = 21,
        BINDING_ACCOUNT_FAILED_BOUND = 22,
        BINDING_ACCOUNT_FAILED_NOEXIT = 23,
        BINDING_ACCOUNT_FAILED_DELETED = 24,
        BINDING_ACCOUNT_FAILED_NOTGUEST = 25,
        ITEM_ID_NOT_EXIST = 26,
        CLIENT_REQUEST_PARAM_ERROR = 27,
        NOT_REACH_SEVEN_STAR = 28,
        /// <summary>
        /// Codes 29 to 49 are unnamed; PARAMETER_NOT_CORRECT and CLIENT_REQ_PARAMS_ERROR (52) are
        /// separate from CLIENT_REQUEST_PARAM_ERROR (27).
        /// </summary>
        PARAMETER_NOT_CORRECT = 50,
        SYSCONFIG_NOT_CORRECT = 51,
        CLIENT_REQ_PARAMS_ERROR = 52,
        HACKER_ERROR = 55,
        BUY_GOLD_NUM_MAX = 60,
        DEMON_TOWER_GOLD_NOT_ENOUGH = 61,
        APVP_GOLD_NOT_ENOUGH = 62,
        GHOST_GOLD_NOT_ENOUGH = 63,
        TEAM_ACTOR_NULL = 70,
        INVITE_GET_GIFT_NOT_REACH = 100,
        LJ_VERIFY_ERROR = 200,
        XDLOGIN_EXT_EMPTY = 201,
        XDLOGIN_EXT_NOT_RIGHT = 202,
        GUESTLOGIN_TOKEN_EMPTY = 203,
        APVP_NOT_OPEN = 299,
        NOT_GET_LOCK = 300,
        ACTIVATION_CODE_ERROR = 301,
        ACTIVATION_HAVE_ACHIEVED = 302,
        ACTIVATION_OVER_TIME = 303,
        ACTIVATION_CODE_NOT_HAVE_REWARD = 304,
        GUILD_LEVEL_HAD_PUBLISH = 346,
        GUILD_LEVEL_NOT_PUBLISH = 347,
        GUILD_LEVEL_DAILY_COUNT_EXHAUST = 348,
        GUILDGOLD_NOT_ENOUGH = 349,
        GUILD_NOT_HAVE_RIGHT = 350,
        GUILD_NOT_EXIST = 351,
        GUILD_OVER_MAXNUM = 352,
        GUILD_NAME_OVER_LENGTH = 353,
        GUILD_DONATE_LESS_RANK = 354,
        GUILD_DONATE_OVER_TIME = 355,
        GUILD_UPDATE_ROLE_OVER_TIME = 356,
        GUILD_ISSELF = 357,
        GUILD_QUIT_NOTHAVE_GUILD = 358,
        GUILD_REMOVE_MEM_DIFFGUILD = 360,
        GUILD_NAME_REPEAT = 361,
        GUILD_USER_LIMIT_APPLY = 362,
        GUILD_LIMIT_APPLY = 363,
        GUILD_APPLY_OVER_1_TIME = 364,
        GUILD_USER_LIMIT_THIS_GUILD_APPLY = 365,
        GUILD_BE_DONATE_OVER_TIME = 366,
        GUILD_CANNOT_SEND_MAIL = 367,
        GUILD_SEND_MERCENARY_MORE_THAN_2 = 368,
        GUILD_CANNOT_DISMISS = 369,
        MERCENARY_CANNOT_EMPLOY = 370,
        MERCENARY_RANK_LIMIT = 371,
        GUILD_SEARCH_NOT_EXIST = 372,
        GUILD_CREATE_BUT_USER_IN_ORTHER = 373,
        GUILD_APPLYOPER_BUT_USER_IN_ORTHER = 374,
        LEADER_APPLYOPER_BUT_USER_IN_ORTHER = 375,
        LEADER_APPLYOPER_BUT_USER_IN_THIS = 376,
        GUILD_MEMBER_NOT_EXIST = 377,
        GUILD_DONATE_BUFF_OVER_DAILY_EXP_LIMIT = 378,
        GUILD_DONATE_BUFF_REWARD_HAS_GOT = 379,
        GUILD_DONATE_BUFF_REWARD_CANNOT_GET = 380,
        GUILD_DONATE_BUFF_NOT_CHOOSE = 381,
        GUILD_DONATE_BUFF_USE_ITEM_ILLEGAL = 382,
        GUILD_CANNOT_DONATE_BUFF = 383,
        GUILD_DONATE_BUFF_OVER_GUILD_LIMIT = 384,
        GUILD_DONATE_EXP_OVER_TIME_LIMIT = 388,
        GUILD_USER_HAS_GAIN_WELFARE_STEP = 389,
        GUILD_USER_CANNOT_GAIN_WELFARE_STEP = 390,
        GUILD_LEADER_CAN_NOT_QUIT = 391,
        COMPETITION_OVER_FREE_TIME = 400,
        COMPETITION_NOT_COOL_DOWN = 401,
        COMPETITION_NOT_RIGHT_TOKEN = 402,
        COMPETITION_IN_FREE_TIME = 403,
        COMPETITION_ERROR = 404,
        COMPETITION_HAVE_BEEN_NUMONE = 405,
        COMPETITION_USER_BE_LOCK = 406,
        COMPETITION_COMPETITOR_BE_LOCK = 407,
        COMPETITION_COMPETITOR_BE_PROTECTED = 408,
        COMPETITION_GOLD_NOT_ENOUGH = 409,
        COMPETITION_START_RANK_CHANGE = 410,
        SHOP_FRESH_NUM_OVER = 451,
        LOTTO_NOT_FREE = 452,
        VIP_SHOP_NOT_OPEN = 453,
        VIP_SHOP_OVER_TIME = 454,
        BECOME_NOT_HAVE_THIS = 500,
        BECOME_NOT_IN_RIGHT_TIME = 501,
        BECOME_DAILY_COUNT_EXHAUST = 502,
        BECOME_DAILY_COUNT_NOT_EXHAUST = 503,
        BECOME_DAILY_COUNT_BUY_EXHAUST = 504,
        BECOME_GOLD_NOT_ENOUGH = 505,
        DEMON_TOWER_NOT_RIGHT = 507,
        DEMON_TOWER_LEVEL_NOT_OVER = 508,
        NOT_ENOUGH_ACTOR = 509,
        GOD_ROAD_CANT_SKIP = 565,
        GOD_ROAD_RESET_NUM_NOT_ENOUGH = 566,
        GOD_ROAD_ON_ONE_LEVEL_NOT_OVER = 567,
        GOD_ROAD_ON_ONE_LEVEL_NOT_REWARD = 568,
        GOD_GOLD_NOT_ENOUGH = 569,
        GOD_ROAD_HAVE_GET_BOX_REWARD = 570,
        PRACTICE_TYPE_NOT_RIGHT = 571,
        VIP_LESS = 600,
        VIP_GIFT_PACKS_BUY_ALREADY = 601,
        CLOISTER_STATE_LOCK = 610,
        CLOISTER_STATE_PASS_NEED_RESET = 611,
        CLOISTER_CHAPTER_NOT_HAVE = 612,
        CLOISTER_ACTOR_FREEZE = 613,
        RUNE_CHECK_UP_HAVE_CHECKED = 614,
        RUNE_PUT_ACTOR_LOCKED = 615,
        RUNE_LEVEL_UP_SLOT_NULL = 616,
        RUNE_PUT_ACTOR_NOT_SAME_SUBTYPE = 617,
        RUNE_PUT_ACTOR_NOT_SAME_QUALITY = 618,
        RUNE_PUT_ACTOR_NOT_SAME_ERROR = 619,
        RUNE_PUT_ACTOR_COVER_STAR_LESS = 620,
        RUNE_PUT_ACTOR_LEVEL_LESS = 621,
        RUNE_PUT_ACTOR_QUALITY_LESS = 622,
        RUNE_PUT_ACTOR_FETTER_QUALITY_LESS = 623,
        RUNE_PUT_ACTOR_FETTER_ACTOR_LESS = 624,
        RUNE_ERROR = 625,
        RUNE_LEVEL_UP_SLOT_ERROR = 626,
        RUNE_LEVEL_UP_SLOT_NOT_HAVE_ITEM = 627,
        RUNE_QUICK_LEVEL_UP_NOT_OPEN = 628,
        RUNE_MAX_RANK_CAN_NOT_LEVEL_UP = 629,
        CLOISTER_CHAPTER_ERROR = 631,
        CLOISTER_ERROR = 632,
        CLOISTER_MAX_RESET_TIME = 633,
        CLOISTER_ACTOR_MAX_TIME = 634,
        USER_RANK_LESS = 650,
        QUICK_EQUIP_UNLOCK = 660,
        QUICK_EQUIP_SHOULD_NOT_USE = 661,
        QUICK_BUY_ILLEGAL_ITEM = 662,
        TALENT_NODE_UNLOCK = 680,
        TALENT_MATERAL_LESS = 681,
        TALENT_ADVANCED_RANK_LESS = 682,
        TALENT_ADVANCED_PRE_LESS = 683,
        TALENT_ADD_POINT_PRE_LESS = 684,
        TALENT_QUICK_ADD_UNLOCK = 685,
        DUPLICATE_REQUEST = 700,
        AWARD_HAD_REWARD = 710,
        AWARD_NOT_FIND = 711,
        JUNGLING_NOT_FIND = 720,
        JUNGLING_NOT_FIND_PLAYER_JUNGLING = 721,
        JUNGLING_NOT_STARTED = 722,
        JUNGLING_NOT_END = 723,
        JUNGLING_HAD_REWARDED = 724,
        JUNGLING_NOT_REWARDED = 725,
        JUNGLING_PLAYER_TEAM_NOT_FIND = 726,
        JUNGLING_PLAYER_TEAM_NOT_CORRECT = 727,
        LIMIT_TIME_ACTIVITY_NOT_EXIST = 730,
        LIMIT_TIME_ACTIVITY_CAN_NOT_FREE = 731,
        LIMIT_TIME_ACTIVITY_CAN_NOT_GET_STEP_REWARD = 732,
        LIMIT_TIME_ACTIVITY_STEP_REWARD_HAS_GAIN = 733,
        EVENT_NOT_IN_RIGHT_TIME = 750,
        EVENT_SOLD_EMPTY = 751,
        EVENT_BUY_TIME_LESS = 752,
        EVENT_NOT_UP_TO_THE_STANDARD = 753,
        EVENT_HAVE_GET_REWARD = 754,
        ROOM_NOT_EXIST = 800,
        ROOM_EXIST = 801,
        ROOM_SIZE_FULL = 802,
        ROOM_STARTED = 803,
        ROOM_NO_MEMBER = 804,
        ROOM_NOT_OWNER = 805,
        ROOM_NOT_FOUND_FOR_PUSH = 806,
        ROOM_BLACKINFO_FIND = 807,
        ROOM_GAME_STARTED = 808,
        ROOM_LIST_SIZE_FULL = 809,
        GAME_NO_USER_ID = 850,
        GAME_NO_USER_INFO = 851,
        GAME_NOT_START = 852,
        MPVP_NOT_ENOUGH_CARDS = 853,
        MPVP_NOT_FIND_CARD = 854,
        ZONE_ID_ERROR = 990,
        NICK_NAME_EMPTY = 993,
        ILLEGAL_REQUEST = 994,
        VERSION_ERROR = 995,
        PLAYER_ANIMAL_COUNT = 996,
        LOGIN_FAIL = 997,
        DEVICE_TYPE_NOT_CORRECT = 998,
        DEVICE_TOKEN_NOT_CORRECT = 999,
        NOT_HAVE_IDLE_INFO_CONNECTION = 1000,
        NOT_HAVE_IDLE_LOGIN_CONNECTION = 1001,
        USER_FORBIDDEN = 1100,
        GUEST_FAILED = 1101,
        DATA_FAILED = 1102,
        CHAT_CONVERSATION_NOT_EXIST = 1110,
        GUILD_BATTLE_SIGN_UP_NOT_HAVE_RIGHT = 1120,
        GUILD_BATTLE_SIGN_UP_HAS_ALREADY_DONE = 1121,
        GUILD_BATTLE_SIGN_UP_AT_ILLEGAL_TIME = 1122,
        GUILD_BATTLE_SIGN_UP_DONOT_HAVE_ACTIVE = 1123,
        GUILD_BATTLE_SET_ARMY_HERO_COUNT_ERROR = 1124,
        GUILD_BATTLE_GET_PLAYER_SCORE_FAILD = 1125,
        GUILD_BATTLE_HAS_ALREADY_SET_ARMY = 1126,
        GUILD_BATTLE_CANNOT_SET_ARMY = 1127,
        GUILD_BATTLE_USER_CANNOT_ENTER_BATTLE_NOT_IN_GUILE = 1128,
        GUILD_BATTLE_USER_CANNOT_ENTER_BATTLE_GUILD_NOT_SIGN_UP = 1129,
        GUILD_BATTLE_USER_CANNOT_ENTER_BATTLE_JOIN_TIME_TOO_SHORT = 1130,
        GUILD_BATTLE_CREATE_TIME_NOT_ENOUTH = 1131,
        GUILD_BATTLE_LEVEL_NOT_ENOUGH = 1132,
        GUILD_BATTLE_ARRANGE_ARMY_CANNOT_OVER_LIMIT = 1133,
        GUILD_BATTLE_NOT_ARRANGE_ARMY_CANNOT_OPERATE = 1134,
        GUILD_BATTLE_CANNOT_MOVE_NOT_IN_POINT = 1135,
        GUILD_BATTLE_CANNOT_MOVE_ENEMY_POINT_TO_ANAMY_POINT = 1136,
        GUILD_BATTLE_CANNOT_GET_BATTLE_ID = 1137,
        GUILD_BATTLE_CANNOT_GET_USER_INFO = 1138,
        GUILD_BATTLE_CANNOT_GET_USER_POSITION = 1139,
        GUILD_BATTLE_CANNOT_GET_POINT_INFO = 1140,
        GUILD_BATTLE_CANNOT_MOVE_TWO_POINT_NOT_CONNECT = 1141,
        GUILD_BATTLE_CANNOT_FIND_GUILD_LEADER = 1142,
        GUILD_BATTLE_CANNOT_USE_SPEEND_UP_ITEM_PLAYER_NOT_MOVE = 1143,
        GUILD_BATTLE_CANNOT_USE_SPEEND_UP_ITEM_COUNT_NOT_ENOUGH = 1144,
        GUILD_BATTLE_CANNOT_USE_SPEEND_UP_ITEM_ID_ILLEGAL = 1145,
        GUILD_BATTLE_CANNOT_ARRANGE_IS_ENEMY_POINT = 1146,
        GUILD_BATTLE_CANNOT_ARRANGE_OVER_MAX_ARMY_COUNT = 1147,
        GUILD_BATTLE_CANNOT_ARRANGE_ARMY_NOT_AVAILABLE = 1148,
        GUILD_BATTLE_CANNOT_ARRANGE_NOT_LEGAL_POINT = 1149,
        GUILD_BATTLE_CANNOT_ARRANGE_ARMY_ILLEGAL = 1150,
        GUILD_BATTLE_CANNOT_FIGHT_POINT_ILLEGAL = 1151,
        GUILD_BATTLE_CANNOT_FIGHT_NOT_IN_POINT = 1152,
        GUILD_BATTLE_CANNOT_FIGHT_ENEMY_ARMY_NOT_EXIST = 1153,
        GUILD_BATTLE_CANNOT_FIND_EVENT_ID = 1154,
        GUILD_BATTLE_CANNOT_EXECUTE_OPERATION = 1155,
        GUILD_BATTLE_USER_CANNOT_ENTER_BATTLE_USER_RANK_LIMIT = 1156,
        GUILD_BATTLE_USER_CANNOT_ENTER_BATTLE_HERO_COUNT_LIMIT = 1157,
        GUILD_BATTLE_USER_CANNOT_RECALL_USER_NOT_IN_POINT = 1158,
        GUILD_BATTLE_USER_CANNOT_RECALL_ARMY_NOT_EXIST = 1159,
        GUILD_BATTLE_USER_CANNOT_ENTER_BATTLE_NOT_IN_TIME = 1160,
        GUILD_BATTLE_SEASON_INFO_NOT_EXIST = 1161,
        GUILD_BATTLE_USER_CANNOT_ENTER_BATTLE_YOUR_GUILD_FINISH = 1162,
        GUILD_BATTLE_NOW_TIME_IS_NOT_IN_SEASON = 1163,
        GUILD_BATTLE_CANNOT_MOVE_TO_ENEMY_BORN_POINT = 1164,
        GUILD_BATTLE_CANNOT_SET_ARMY_CARD_NOT_EXIST = 1165,
        GUILD_BATTLE_CANNOT_MOVE_ALL_ARMY_GARRISON = 1166,
        GUILD_BATTLE_CANNOT_REQUEST_SUPPORT_NOT_IN_POINT = 1167,
        GUILD_BATTLE_CANNOT_REQUEST_SUPPORT_NOT_IN_ARMY_POINT = 1168,
        GUILD_BATTLE_CANNOT_REQUEST_SUPPORT_INTERVAL_LIMIT = 1169,
        GUILD_BATTLE_OPERATE_ONE_ARMY_TOO_FAST = 1170,
        /// <summary>
        /// BUY_HEART_NOT_BUY_MORE (2001) is a different code from NOT_BUY_MORE (10) and
        /// HEART_NOT_ENOUGH (5).
        /// </summary>
        BUY_HEART_NOT_BUY_MORE = 2001,
        BUY_COURAGE_POINT_NOT_BUY_MORE = 2002,
        /// <summary>
        /// These four codes sit at 99997 to 100000, far above the rest of the list before the
        /// WEAPON_ codes.
        /// </summary>
        MAINTENACE_COMPELETED = 99997,
        DATECHANGE = 99998,
        NOT_HAVE_LAST_RESPONSE = 99999,
        SERVER_MAINTENACE = 100000,
        /// <summary>
        /// From here codes are 110000 and up; they still fit the enum's default int underlying type
        /// with room to spare.
        /// </summary>
        WEAPON_LEVEL_CANNOT_BIG_THAN_USER_LEVEL = 110000,
        WEAPON_LEVEL_CANNOT_BIG_THAN_NEXT_QUALITY_LEVEL = 110001,
        WEAPON_UNDEFINED_TYPE = 110002,
        WEAPON_ADD_EXP_NOT_ENOUGH = 110003,
        WEAPON_MAX_QUALITY_RANK = 110004,
        WEAPON_MAX_RANK = 110005,
        WEAPON_LEVEL_RANK_LIMITED = 110006,
        CHEST_HAVE_ACCEPTED_GROWTH_PLAN = 110010,
        FOUNDATION_HAVE_NOT_ENOUGH = 110100,
        MONTH_PACKET_CANNOT_GAIN_NO_COUNT = 110110,
        MONTH_PACKET_CANNOT_GAIN_TODAY_HAS_GAIN = 110111,
        FACEBOOK_SHARE_ACTIVITY_CANNOT_GAIN_REWARD_NOT_SHARE = 110120,
        FACEBOOK_SHARE_ACTIVITY_CANNOT_GAIN_REWARD_HAS_GAIN = 110121,
        WEEK_CARD_CAN_NOT_RECEIVE = 110122
    }

    public enum EventSubType
    {
        EventSubType_DAY_PURCHASE = 1,
        EventSubType_DAY_DISCOUNT = 2,
        EventSubType_TIME_DISCOUNT = 3,
        EventSubType_ITEM_EXCHANGE = 4,
        EventSubType_AD = 5,
        EventSubType_WEEK_PURCHASE_GETREWARDS = 6,
        EventSubType_PURCHASE_GETHERO = 7,
        EventSubType_DOUBLE_EVENT = 8,
        EventSubType_MonthPacket = 9,
        EventSubType_FacebookShare = 10
    }

    public enum EventType
    {
        FIRST_LOGIN = 1,
        OPEN_EVENT = 2,
        COMPETITION_EVENT = 3,
        DOUBLE_REWARD_EVENT = 4,
        BECOME_NOTICE = 5,
        /// <summary>
        /// No event type is 6.
        /// </summary>
        FIRST_CHARGE = 7,
        MONTHLY_CARD = 8,
        ACTOR_COLLECT = 9,
        AD_NOTICE = 10,
        DAILY_RECHARGE = 11,
        DAILY_RECHARGE_EX = 12
    }

    public enum ExtraRewardType
    {
        EXTRA_BECOME = 1,
        EXTRA_ROOM_GAME_FOUR = 2,
        EXTRA_ROOM_OWNER_REWARD = 3,
        /// <summary>
        /// EXTRA_ROOM_GAME_THREE is 4 and EXTRA_ROOM_GAME_TWO is 5, so the numeric order of the
        /// ROOM_GAME codes does not follow the number in their names; compare against the named
        /// members, not by arithmetic on them.
        /// </summary>
        EXTRA_ROOM_GAME_THREE = 4,
        EXTRA_ROOM_GAME_TWO = 5
    }

    public enum GuildApplyType
    {
        /// <summary>
        /// FORBIDDEN_JOIN is 0, so an unset GuildApplyType is FORBIDDEN_JOIN.
        /// </summary>
        FORBIDDEN_JOIN = 0,
        ALL_JOIN = 1,
        NOTIFY_JOIN = 2
    }

    /// <summary>
    /// DEATH (1) and EGBAS_DEAD (4) are different values; no two members share a value, and none is
    /// 0.
    /// </summary>
    public enum GuildBattleArmyState
    {
        DEATH = 1,
        IDLE = 2,
        GARRISON = 3,
        EGBAS_DEAD = 4,
        EGBAS_FIGHT = 5,
        EGBAS_INPOINT = 6,
        COMMON = 7,
    }

    public enum GuildBattleChatMsgTypeEnum
    {
        GuildBattleChatMsgTypeEnum_Guild = 1,
        GuildBattleChatMsgTypeEnum_Battle = 2,
        /// <summary>
        /// GuildRoom and BattleRoom repeat 1 and 2, so this enum holds only two values.
        /// </summary>
        GuildRoom = 1,
        BattleRoom = 2,
    }

    /// <summary>
    /// Two sets of names use different values, 1 to 7 and 8 to 14, and their order differs at the
    /// end: adding 7 to a first-set value maps Move (1) to Guild_Battle_Event_Move (8), but maps
    /// Recall (6) to Guild_Battle_Event_Game_Finish (13).
    /// </summary>
    public enum GuildBattleEventType
    {
        GuildBattleEventType_Move = 1,
        GuildBattleEventType_UseSpeedUpItem = 2,
        GuildBattleEventType_Fight = 3,
        GuildBattleEventType_Arrange = 4,
        GuildBattleEventType_NewPlayerEnter = 5,
        GuildBattleEventType_Recall = 6,
        GuildBattleEventType_Finish = 7,
        Guild_Battle_Event_Move = 8,
        Guild_Battle_Event_Use_SpeedUp_Item = 9,
        Guild_Battle_Event_Fight = 10,
        Guild_Battle_Event_Arrange = 11,
        Guild_Battle_Event_New_Player_Enter = 12,
        Guild_Battle_Event_Game_Finish = 13,
        Guild_Battle_Event_Recall = 14,
    }

    /// <summary>
    /// Values run from 1 to 3 with none at 0, so a default state has no name.
    /// </summary>
    public enum GuildBattlePointState
    {
        GuildBattlePointState_Neutral = 1,
        GuildBattlePointState_Mine = 2,
        GuildBattlePointState_Their = 3
    }

    /// <summary>
    /// Values run from 1 to 14 without gaps.
    /// </summary>
    public enum GuildLogType
    {
        Publish_Level = 1,
        Notice = 2,
        Icon = 3,
        IconKuan = 4,
        Name = 5,
        AddElder = 6,
        RemoveElder = 7,
        ChangeLeader = 8,
        Quit = 9,
        Join = 10,
        RemoveMem = 11,
        SystemChangeLeader = 12,
        SendRedBox = 13,
        PublishLevelAuto = 14
    }

    /// <summary>
    /// LEADER is 0 and so is the default; values run to 7 without gaps.
    /// </summary>
    public enum GuildManageType
    {
        LEADER = 0,
        APPLY = 1,
        MEMBER_MANAGE = 2,
        CHANGE_NOTE = 3,
        SETTING = 4,
        ALL_MAIL = 5,
        DISMISS_GUILD = 6,
        PUBLISH_GUILD_LEVEL = 7
    }

    /// <summary>
    /// Eleven names cover four values: ALL_MER is 1, GMI_TYPE_NORMAL is 4, five names share 2 and
    /// four share 3, so any 2-valued name, for example GODROAD_MER or GodTower, compares equal to
    /// the others.
    /// </summary>
    public enum GuildMercenaryIndex
    {
        ALL_MER = 1,
        GODROAD_MER = 2,
        DEMONTOWER_MER = 3,
        GMI_TYPE_NORMAL = 4,
        GMI_TYPE_PVE_DEMONTOWER = 3,
        GMI_TYPE_GODROAD = 2,
        DemonTower = 3,
        GodTower = 2,
        GM_GODROAD = 2,
        GUILD_MERCENARY_EMON = 3,
        GUILD_MERCENARY_GOD = 2,
    }

    /// <summary>
    /// Normal is 0 and the default, and values rise in listed order up to GuildRoleArchduke at 3,
    /// so an ordering test on the integer follows that order.
    /// </summary>
    public enum GuildRole
    {
        Normal = 0,
        Elder = 1,
        Leader = 2,
        GuildRoleArchduke = 3,
    }

    /// <summary>
    /// No member is 0, so a default ItemExchangeType is unnamed.
    /// </summary>
    public enum ItemExchangeType
    {
        HOLY_WEAPON_EXCHANGE = 1,
        GUILD_BATTLE_EXCHANGE = 2
    }
}
