using System.Linq;
using com.norbelio.common.proto.client;
using Xunit;

public class ProtocolTests
{
    private static LevelStartResponse MakeResponse()
    {
        return LevelStartResponse.CreateBuilder()
            .AddOwnedCardInfo(OwnedCardInfo.CreateBuilder().SetId(11).SetUserId(1L << 40).SetActorId(301).SetLevel(-2)
                .SetFightNum(FightNum.CreateBuilder().SetAllFightingNum(9000)).AddTalentInfos(4).AddTalentInfos(500).SetOwnerName("Ann"))
            .AddOwnedCardInfo(OwnedCardInfo.CreateBuilder().SetId(12).SetCanJoinGuildBoss(true))
            .AddMonsterDrop("m1")
            .AddBossDrop("b1")
            .AddBossDrop("b2")
            .SetSyncHeart(SyncHeart.CreateBuilder().SetHeart(5).SetHeartFullTime(1700000000000L))
            .Build();
    }

    [Fact]
    public void LevelStartResponseSurvivesTheWire()
    {
        LevelStartResponse parsed = LevelStartResponse.ParseFrom(MakeResponse().ToByteArray());

        Assert.Equal(2, parsed.OwnedCardInfoCount);
        OwnedCardInfo first = parsed.GetOwnedCardInfo(0);
        Assert.Equal(11, first.Id);
        Assert.Equal(1L << 40, first.UserId);
        Assert.Equal(301, first.ActorId);
        Assert.Equal(-2, first.Level);
        Assert.Equal(9000, first.FightNum.AllFightingNum);
        Assert.Equal(new[] { 4, 500 }, first.TalentInfosList.ToArray());
        Assert.Equal("Ann", first.OwnerName);
        Assert.False(first.HasExp);
        Assert.True(parsed.GetOwnedCardInfo(1).CanJoinGuildBoss);
        Assert.Equal(new[] { "m1" }, parsed.MonsterDropList.ToArray());
        Assert.Equal(new[] { "b1", "b2" }, parsed.BossDropList.ToArray());
        Assert.Equal(5, parsed.SyncHeart.Heart);
        Assert.Equal(1700000000000L, parsed.SyncHeart.HeartFullTime);
        Assert.Equal(MakeResponse(), parsed);
    }

    [Fact]
    public void UnknownFieldsAreSkipped()
    {
        // Field 7 (varint) and field 8 (length-delimited) are not LevelStartResponse fields; a
        // newer server may send them, and the fields after them must still be read.
        byte[] unknown = { 7 << 3, 0x96, 0x01, 8 << 3 | 2, 3, (byte)'x', (byte)'y', (byte)'z' };
        byte[] known = MakeResponse().ToByteArray();

        LevelStartResponse parsed = LevelStartResponse.ParseFrom(unknown.Concat(known).ToArray());

        Assert.Equal(MakeResponse(), parsed);
    }
}
