-- Game.Panel.UILuaMainGuildMember: the guild's page: its name, ID, notice and members; the members and
-- log buttons fetch them again, the notice button edits the notice, the quit button leaves the guild; the
-- leader's buttons open the applications, the members' management and the settings. The guild chat's sign-in is fetched.
-- The guild's levels: a row per level its rank has opened, Level0, Level1..., copies of the template row made
-- again at each opening, the published one chosen (the first while none is); the chosen one published, a try bought; the
-- mercenaries, the two rankings and the guild exp
-- donation open their panels. The gold the members donated to the player is taken.
-- The economy: a gold donation to the leader, the guild buff, the day's welfare, a red packet sent and
-- gained, a card lent as a mercenary. The boss button fights the guild's boss; the war button opens the guild war.
local UILuaMainGuildMember = {}

-- The guild boss's level chosen on the page (map TYPE 36, LevelType.LT_GuildPVE), of the levels the guild's rank
-- has opened (each rank's LEVEL_OPEN up to the guild's, NSysGuildRank): published, fought and ranked. Once a level
-- is published it is the one fought and ranked; a tap on another row shows the tip.
GUILD_BOSS_LEVEL = 0

function UILuaMainGuildMember:ShowLevels(rank, published)
    for _, row in ipairs(self.levelRows or {}) do
        row:SetActive(false)
        NLuaToUnity.DestroyGameObject(row)
    end
    self.levelRows = {}
    for r = 1, rank do
        local level = tonumber(NGlobal.SysGuildRankList:GetGuildLevelOpenByRank(r))
        if level > 0 then
            local row = NLuaToUnity.CloneGameObject(self.script.GameObjects[1])
            row.name = "Level" .. #self.levelRows
            row:SetActive(true)
            NLuaToUnity.FindGameObjectAsComponent("Name", "UILabel", row).text = tostring(level)
            NLuaToUnity.AddUiButtonClickEventHandler(row, function()
                if NGlobal.MGame.GuildPackage.GuildLevelPackage:IsPublishedToday() then
                    NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("error_code_346"))
                    return
                end
                self:ChooseLevel(level)
            end)
            self.levelRows[#self.levelRows + 1] = row
            if #self.levelRows == 1 or level == published then
                self:ChooseLevel(level)
            end
        end
    end
end

function UILuaMainGuildMember:ChooseLevel(level)
    GUILD_BOSS_LEVEL = level
    self.script:Push("BossLevel", level)
    local boss = NGlobal.MGame.GuildPackage.GuildLevelPackage:GetLevelData(level)
    if boss ~= nil then
        self.script:Push("BossPlays", boss.DailyCount)
    end
end

function UILuaMainGuildMember:OpenPanel(data)
    OpenLuaPanels.UILuaMainGuildMember = self
    NToLuaInterface.RequestGuildPage(function()
        local guild = NGlobal.MGame.GuildPackage.MyGuildInfo
        self.script:Push("GuildName", guild.Name)
        self.script:Push("GuildId", guild.Id)
        self.script:Push("GuildNote", guild.Note)
        self.script:Push("MemberCount", NGlobal.MGame.GuildPackage:GuildMemberCount())
        local levels = NGlobal.MGame.GuildPackage.GuildLevelPackage
        levels:RequestGuildLevel(function()
            self:ShowLevels(guild.GuildLv, levels.PublishLevel)
            self.script:Push("Published", levels.PublishLevel)
        end)
        NToLuaInterface.GetLeanCloudGuildInfo()
        NToLuaInterface.RequestGetBeDonate(function(gold)
            self.script:Push("BeDonated", gold)
        end)
    end)
end

function UILuaMainGuildMember:OnMembers()
    NToLuaInterface.RequestGuildMemberListToLua(function()
        self.script:Push("MemberCount", NGlobal.MGame.GuildPackage:GuildMemberCount())
    end)
end

-- The guild's log, one line an entry (its text guild_log_TYPE with the entry's first parameter).
function UILuaMainGuildMember:OnLog()
    NToLuaInterface.RequestGuildLog(function(list)
        NGlobal.MGame.GuildPackage.GuildLogList = list
        local lines = {}
        for i = 0, list.Count - 1 do
            local log = list:get_Item(i)
            lines[#lines + 1] = NManagerLanguage.TextByKeyAndValue("guild_log_" .. log.LogType, log.Param1)
        end
        self.script:Push("Log", table.concat(lines, "\n"))
    end)
end

function UILuaMainGuildMember:OnNote()
    NContainerLobby.Instance:OverLayerView("UIEditNote", nil)
end

function UILuaMainGuildMember:OnQuit()
    NToLuaInterface.RequestQuitGuild(function()
        NContainerLobby.Instance:ReturnHomePage()
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_quit"))
    end)
end

-- The donation table's first step costs gold; without enough the game's gold dialog shows and nothing is sent.
function UILuaMainGuildMember:OnDonate()
    local cost = NGlobal.GuildDonateInfoList:GetItemByStep(1).ConsumeCount
    if NGlobal.MGame.playerInfo.Gold < cost then
        NContainerLobby.Instance:GoldLack()
        return
    end
    local leader = NGlobal.MGame.GuildPackage:GetLearderByGuildMember()
    -- DonateType.DONATE_GOLD
    NToLuaInterface.RequestDonateToLua(leader.UserId, 2, function()
        self.script:Push("Gold", NGlobal.MGame.playerInfo.Gold)
        self.script:Push("LeaderDonatedGold", NGlobal.MGame.GuildPackage:GetLearderByGuildMember().DonatedGoldCount)
    end)
end

function UILuaMainGuildMember:OnBuff()
    NContainerLobby.Instance:OverLayerView("UIGuildBuff", nil)
end

function UILuaMainGuildMember:OnWelfare()
    NToLuaInterface.RequestGetGuildWelfareAwards(1, function()
        self.script:Push("Gold", NGlobal.MGame.playerInfo.Gold)
    end)
end

-- A normal diamond red packet (item 0, type 2; its sender's reward is gold), then the guild's packets, and a
-- share of the first.
function UILuaMainGuildMember:OnRedPacket()
    NToLuaInterface.RequestSendGuildRedBag(0, 2, function(rewards)
        self.script:Push("Rmb", NGlobal.MGame.playerInfo.Rmb)
        self.script:Push("Gold", NGlobal.MGame.playerInfo.Gold)
        NToLuaInterface.RequestGetOneGuildAllRedBag(function()
            self.script:Push("RedPackets", NGlobal.MGame.GuildPackage.CanGetRedBagAwardList.Count)
        end)
    end)
end

-- The guild's packets with shares left are fetched, and a share taken of the first the player has no share of (its
-- gain log) with shares left; with none such the first is asked for, and its fail code's tip shows (a packet the
-- player took a share of already, or emptied meanwhile).
function UILuaMainGuildMember:OnGainRedPacket()
    NToLuaInterface.RequestGetOneGuildAllRedBag(function()
        local guild = NGlobal.MGame.GuildPackage
        local packets = guild.CanGetRedBagAwardList
        self.script:Push("RedPackets", packets.Count)
        if packets.Count == 0 then
            return
        end
        local packet = packets:get_Item(0)
        for i = 0, packets.Count - 1 do
            local p = packets:get_Item(i)
            if not guild:IsMyselfGetAward(p.Id) and p.UsedCount < p.TotalPacketCount then
                packet = p
                break
            end
        end
        NToLuaInterface.RequestGainGuildRedBag(packet.Id, function(errorCode)
            if errorCode > 0 then
                NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_red_packet_fail_" .. errorCode))
            end
            self.script:Push("Rmb", NGlobal.MGame.playerInfo.Rmb)
        end)
    end)
end

-- The first of the player's cards goes to the guild as a mercenary.
function UILuaMainGuildMember:OnMercenary()
    local cards = NGlobal.MGame.CardInfoPackage
    NToLuaInterface.RequestSendMercenary(cards:GetOwnedCardInfo(cards:GetFirstCardId()).Id, function()
        self.script:Push("Mercenaries", NGlobal.MGame.GuildPackage.MyMercenary.Count)
    end)
end

-- The chosen level with the guild-boss team (PlayerTeamIndex.PTIndex_GuildPve): the hero selection opens.
function UILuaMainGuildMember:OnBoss()
    NGlobal.MGame.SelectLevelType = 36
    NGlobal.MGame.SelectLevelID = GUILD_BOSS_LEVEL
    NToLuaInterface.RequestPlayerTeam(9, false)
end

function UILuaMainGuildMember:OnWar()
    NContainerLobby.Instance:OverLayerView("UIGuildWarPanel", nil)
end

-- The guild's levels: the chosen level published for the day (the levels fetched first), one more try bought.
function UILuaMainGuildMember:OnPublish()
    local levels = NGlobal.MGame.GuildPackage.GuildLevelPackage
    levels:RequestGuildLevel(function()
        levels:RequestPublish(GUILD_BOSS_LEVEL, function(published)
            self.script:Push("Published", levels.PublishLevel)
        end)
    end)
end

function UILuaMainGuildMember:OnBuyLevel()
    local levels = NGlobal.MGame.GuildPackage.GuildLevelPackage
    if not levels:IsPublishedToday() then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_level_not_publish"))
        return
    end
    levels:RequestBuyLevelCount(function(bought)
        if not bought then
            NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_level_buy_max"))
            return
        end
        self.script:Push("LevelBuys", levels:GetLevelData(levels.PublishLevel).DailyBuyCount)
        self.script:Push("Rmb", NGlobal.MGame.playerInfo.Rmb)
    end)
end

function UILuaMainGuildMember:OnDonateExp()
    NContainerLobby.Instance:OverLayerView("UIGuildDonationExp", nil)
end

function UILuaMainGuildMember:OnMercenaries()
    NContainerLobby.Instance:OverLayerView("UIGuildMercenary", nil)
end

function UILuaMainGuildMember:OnRedPacketRanking()
    NContainerLobby.Instance:OverLayerView("UIGainRedBagRankingList", nil)
end

function UILuaMainGuildMember:OnOutputRanking()
    NContainerLobby.Instance:OverLayerView("UIOutputRankingList", nil)
end

function UILuaMainGuildMember:OnApplyList()
    NContainerLobby.Instance:OverLayerView("UILuaApplyGuid", nil)
end

function UILuaMainGuildMember:OnManage()
    NContainerLobby.Instance:OverLayerView("UILuaMemberManager", nil)
end

function UILuaMainGuildMember:OnSettings()
    NContainerLobby.Instance:OverLayerView("UILuaGuildManager", nil)
end

return UILuaMainGuildMember
