// Stand-in for the game server's profile and settings rules: nickname, avatar and frame, the settings
// mask, gift codes and the first-use push prompts seen, of the one in-memory player.
using System;
using System.Collections.Generic;
using System.IO;
using com.norbelio.common.proto.client;

public partial class Player
{
    private string m_icon = "1001";
    private string m_iconKuang = string.Empty;
    private int m_nickNameCount = 0;
    private int m_settingValue = -1;
    // A rename costs what the client checks the player holds before it asks.
    private const int RenameRmb = 100;
    // The gift codes this server knows; each is redeemed once, for its diamonds.
    private static readonly Dictionary<string, int> s_giftCodes = new Dictionary<string, int> { { "WELCOME001", 50 } };
    private readonly HashSet<string> m_redeemedCodes = new HashSet<string>();
    private string[] m_bannedWords;

    /// <summary>
    /// The client's banned words (Text/filterkey.bytes: ','-separated words on each line).
    /// </summary>
    private void ReadBannedWords(string dataDir)
    {
        List<string> words = new List<string>();
        string path = Path.Combine(dataDir, "Resources/Text/filterkey.bytes");
        if (File.Exists(path))
        {
            foreach (string word in File.ReadAllText(path).Replace("\r", "").Replace('\n', ',').Split(','))
            {
                if (word.Length > 0) words.Add(word);
            }
        }
        m_bannedWords = words.ToArray();
    }

    /// <summary>
    /// Renames the player: an empty name is refused with MIN, one holding a banned word with STRING;
    /// else the rename costs RenameRmb diamonds.
    /// </summary>
    public UpdateNickNameResponse UpdateNickName(string name, string dataDir)
    {
        lock (m_lock)
        {
            if (m_bannedWords == null) ReadBannedWords(dataDir);
            UpdateNickNameResponse.Builder builder = UpdateNickNameResponse.CreateBuilder();
            UpdateNickNameErrorCode error = UpdateNickNameErrorCode.UPDATE_NICK_NAME_ERRORCODE_SUCCESS;
            if (string.IsNullOrEmpty(name))
            {
                error = UpdateNickNameErrorCode.UPDATE_NICK_NAME_ERRORCODE_MIN;
            }
            foreach (string word in m_bannedWords)
            {
                if (name != null && name.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    error = UpdateNickNameErrorCode.UPDATE_NICK_NAME_ERRORCODE_STRING;
                }
            }
            if (error == UpdateNickNameErrorCode.UPDATE_NICK_NAME_ERRORCODE_SUCCESS)
            {
                m_nickName = name;
                m_nickNameCount++;
                m_rmb -= Math.Min(m_rmb, RenameRmb);
            }
            Console.WriteLine("GameServer: UpdateNickName '" + name + "' -> " + error + ", name " + m_nickName);
            builder.ErrorCode = error;
            builder.NickName = m_nickName;
            builder.PlayerINfo = PlayerInfo();
            return builder.Build();
        }
    }

    /// <summary>
    /// Sets the picture and frame; a frame the player has not earned is refused (result false): c2bgk2 needs
    /// VIP 1, c2bgk3 VIP 11, c2bgk4 the ladder's first place (best rank 1).
    /// </summary>
    public UpdateUserIconResponse UpdateUserIcon(UpdateUserIconRequest request)
    {
        lock (m_lock)
        {
            string kuang = request.IconKuang;
            bool earned = kuang == "c2bgk2" ? m_vipLevel >= 1 : kuang == "c2bgk3" ? m_vipLevel >= 11
                : kuang == "c2bgk4" ? m_bestRanking == 1 : true;
            if (earned)
            {
                m_icon = request.Icon;
                m_iconKuang = kuang;
            }
            Console.WriteLine("GameServer: UpdateUserIcon icon=" + request.Icon + " kuang=" + kuang
                + (earned ? "" : " refused: vip=" + m_vipLevel + " best ladder rank=" + m_bestRanking));
            return UpdateUserIconResponse.CreateBuilder().SetResult(earned).Build();
        }
    }

    // The channel (Facebook) accounts bound to this player; a login with one of them is this player's.
    private readonly HashSet<string> m_boundAccounts = new HashSet<string>();

    /// <summary>
    /// Whether the channel account can be bound: it is free, or already this player's. Else the name
    /// of the player it belongs to.
    /// </summary>
    public CheckBindingAccountResponse CheckBindingAccount(CheckBindingAccountRequest request)
    {
        Player owner = AccountOwner(request.XdId);
        bool canBind = !string.IsNullOrEmpty(request.XdId) && (owner == null || owner == this);
        string name = owner != null ? owner.m_nickName : string.Empty;
        Console.WriteLine("GameServer: CheckBindingAccount account=" + request.XdId + " guest=" + request.GuestId + " canBind=" + canBind);
        return CheckBindingAccountResponse.CreateBuilder().SetCanBind(canBind).SetName(name).Build();
    }

    /// <summary>
    /// Binds a free channel account to this player (BindingFBAccount, and the channel's BindingAccount):
    /// a later login with it logs in this player.
    /// </summary>
    public bool BindAccount(string rpc, string account)
    {
        Player owner = AccountOwner(account);
        bool result = !string.IsNullOrEmpty(account) && (owner == null || owner == this);
        if (result)
        {
            lock (m_lock) m_boundAccounts.Add(account);
            if (m_world != null) lock (m_world) m_world.PlayersByName[account] = this;
        }
        Console.WriteLine("GameServer: " + rpc + " account=" + account + " result=" + result + ", name " + m_nickName);
        return result;
    }

    private Player AccountOwner(string account)
    {
        Player owner = null;
        if (m_world != null && account != null) lock (m_world) m_world.PlayersByName.TryGetValue(account, out owner);
        return owner;
    }

    /// <summary>
    /// The name a login goes under: a bound account's login keeps the player's name.
    /// </summary>
    public string LoginName(string login)
    {
        lock (m_lock) return login != null && m_boundAccounts.Contains(login) ? m_nickName : login;
    }

    public void Setting(int value)
    {
        lock (m_lock)
        {
            m_settingValue = value;
            Console.WriteLine("GameServer: Setting " + value + " (0x" + value.ToString("X") + ")");
        }
    }

    /// <summary>
    /// A known code not yet redeemed gives its diamonds; any other answers false.
    /// </summary>
    public ActivationCodeResponse ActivationCode(string code)
    {
        lock (m_lock)
        {
            int rmb;
            bool ok = code != null && s_giftCodes.TryGetValue(code, out rmb) && m_redeemedCodes.Add(code);
            if (ok)
            {
                m_rmb += s_giftCodes[code];
            }
            Console.WriteLine("GameServer: ActivationCode '" + code + "' -> " + (ok ? "redeemed" : "refused"));
            return ActivationCodeResponse.CreateBuilder().SetResult(ok).Build();
        }
    }

    /// <summary>
    /// The player's data as the server holds it (after a gift code, its diamonds), with the god road's.
    /// </summary>
    public GetPlayerInfoResponse GetPlayerInfo()
    {
        lock (m_lock)
        {
            Console.WriteLine("GameServer: GetPlayerInfo rmb=" + m_rmb);
            return GetPlayerInfoResponse.CreateBuilder().SetPlayerInfoError(0).SetPlayerInfo(PlayerInfo()).SetGodroad(GodRoad(false)).Build();
        }
    }

    // The first-use push prompts the player has been shown (bit i: EFirstPushState i), as SetPushState
    // last sent them; the login data gives them back.
    private string m_pushTags = string.Empty;

    public void SetPushState(string tags)
    {
        lock (m_lock)
        {
            m_pushTags = tags;
            Console.WriteLine("GameServer: SetPushState '" + tags + "'");
        }
    }
}
