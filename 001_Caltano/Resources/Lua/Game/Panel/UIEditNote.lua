-- Game.Panel.UIEditNote: the guild's new notice; the guild page shows it once the server has it.
local UIEditNote = {}

function UIEditNote:OpenPanel(data)
    OpenLuaPanels.UIEditNote = self
end

function UIEditNote:OnSave()
    local note = self.script:Value("_loginName")
    if note == nil or note == "" then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_note_empty"))
        return
    end
    NToLuaInterface.RequestEditNote(note, function(newNote)
        NContainerLobby.Instance:BackView()
        local page = OpenLuaPanels.UILuaMainGuildMember
        if page ~= nil then
            page.script:Push("GuildNote", newNote)
        end
    end)
end

return UIEditNote
